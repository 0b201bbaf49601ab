/*
 * Database manager that records each abort as an event row before passing it on to the base. Abort
 * sets isEventTran while InsertEvent runs, so an abort raised during that logging is not logged
 * again. InsertEvent opens a separate context, fills the AbortEvent parameters from the
 * AppInformation, runs it and closes the context in a finally block. The constructors take a
 * server and database, a Jet file path, or a configuration section.
 */
using System;
using System.Net;
using System.Configuration;
using Jalvarix.Lanvotor.Tools;
using Jalvarix.Lanvotor.KanAs;
using Jalvarix.KisLok.As.Transaction;

namespace Jalvarix.KisLok.As
{
    public class KisLokManager : AppDbManager
    {
        /// <summary>
        /// True only while InsertEvent runs; any Abort call made in that window skips logging.
        /// </summary>
        private bool isEventTran;

        public KisLokManager(string server, string database) : base(server, database)
        {
        }

        /// <summary>
        /// A file path gets an empty second argument and the Jet provider.
        /// </summary>
        public KisLokManager(string mdbFileName) : base(mdbFileName, "")
        {
          this.Provider = Providers.Jet;
        }
        /// <summary>
        /// Connection settings come from the configuration section "kis/appConnectionString".
        /// </summary>
        public KisLokManager() : base(ConfigurationManager.GetSection("kis/appConnectionString"))
        {
        }

        public KisLokContext NewKisLokContext()
        {
            return new KisLokContext(this);
        }

        public override void Open()
        {
            base.Open();
        }

        public override void Close()
        {
            base.Close();
        }

        public override void Abort(AppInformation info)
        {
            // If logging itself triggers Abort, the nested call sees the flag set and goes
            // straight to base.Abort, so the logging does not recurse.
            if (!this.isEventTran)
            {
                // Reset in finally, so a failed InsertEvent does not stop later aborts from being
                // logged.
                this.isEventTran = true;
                try
                {
                    this.InsertEvent(info);
                }
                finally
                {
                    this.isEventTran = false;
                }
            }
            // If InsertEvent throws, the exception leaves Abort before this line and the base
            // abort does not run.
            base.Abort(info);
        }

        public override object InitializeLifetimeService()
        {
            // Returning null from InitializeLifetimeService gives the object an unlimited remoting
            // lease.
            return null;
        }

        protected void InsertEvent(AppInformation info)
        {
            // A fresh context exists only for this insert and is closed in the finally block
            // below.
            AppDbContext context = new AppDbContext(this);
            context.Open();
            AbortEvent abortEvent = new AbortEvent(context);
            // Information maps to "Informace" and Warning to "Upozornění". Every other info type
            // maps to "Chyba".
            if (info.InfoType == AppInformationTypes.InfoUseInformation)
            {
                abortEvent.AppParams.Set("TypEvent", "Informace");
            }
            else if (info.InfoType == AppInformationTypes.InfoUseWarning)
            {
                abortEvent.AppParams.Set("TypEvent", "Upozornění");
            }
            else
            {
                abortEvent.AppParams.Set("TypEvent", "Chyba");
            }
            // The class is taken from the first one present: process, object type name, context,
            // then the manager itself.
            if (info.InfoProcess != null)
                abortEvent.AppParams.Set("ClassEvent", info.InfoProcess.ToString());
            else if (info.InfoObject != null)
                abortEvent.AppParams.Set("ClassEvent", info.InfoObject.TypeName);
            else if (info.InfoContext != null)
                abortEvent.AppParams.Set("ClassEvent", info.InfoContext.ToString());
            else
                abortEvent.AppParams.Set("ClassEvent", this.ToString());
            abortEvent.AppParams.Set("TextEvent", info.Message.ToString());
            if (info.InfoContext != null)
            {
                // Empty names become placeholders. A null name does not equal string.Empty, so it
                // is passed on as is.
                if (info.InfoContext.User.Name != string.Empty)
                    abortEvent.AppParams.Set("UserName", info.InfoContext.User.Name);
                else
                    abortEvent.AppParams.Set("UserName", "Neznámý");
                if (info.InfoContext.Machine.Name != string.Empty)
                    abortEvent.AppParams.Set("MachineName", info.InfoContext.Machine.Name);
                else
                    abortEvent.AppParams.Set("MachineName", "Neznámá");
            }
            else
            {
                // With no context, the event is attributed to the server and to this host's
                // address.
                abortEvent.AppParams.Set("UserName", "Server");
                abortEvent.AppParams.Set("MachineName", this.GetIPAddress());
            }
            try
            {
                abortEvent.ExecuteWait();
            }
            finally
            {
                // The context is closed even when ExecuteWait throws.
                context.Close();
            }
        }

        private string GetIPAddress()
        {
            string ipAddress = "";
            string hostName = Dns.GetHostName();
            IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
            // The loop stops at the first address in the list, of whatever address family. An
            // empty list returns an empty string.
            foreach (IPAddress address in hostEntry.AddressList)
            {
                ipAddress = address.ToString();
                if (ipAddress != string.Empty)
                    break;
            }
            return ipAddress;
        }
    }
}
