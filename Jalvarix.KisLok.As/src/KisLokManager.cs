using System;
using System.Net;
using System.Configuration;
using Jalvarix.Lanvotor.Tools;
using Jalvarix.Lanvotor.KanAs;
using AppContext = Jalvarix.Lanvotor.KanAs.AppContext;
using Jalvarix.KisLok.As.Transaction;

namespace Jalvarix.KisLok.As
{
    public class KisLokManager : AppDbManager
    {
        /// <summary>
        /// Reentrancy guard: inserting the event can itself abort, and without this flag Abort
        /// would recurse endlessly.
        /// </summary>
        private bool isEventTran;

        public KisLokManager(string server, string database) : base(server, database)
        {
        }

        public KisLokManager(string mdbFileName) : base(mdbFileName, "")
        {
          this.Provider = Providers.Jet;
        }
        /// <summary>
        /// Connection settings come from the kis/appConnectionString configuration section.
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

        /// <summary>
        /// Every abort is logged to the database before the base handling runs.
        /// </summary>
        public override void Abort(AppInformation info)
        {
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
            base.Abort(info);
        }

        public override object InitializeLifetimeService()
        {
            // Null lease keeps this remoted object alive for the life of the process.
            return (object)null;
        }

        protected void InsertEvent(AppInformation info)
        {
            // A separate context so the event is written in its own transaction, independent of
            // the failing one.
            AppDbContext appContext = new AppDbContext((AppDbManager)this);
            ((AppContext)appContext).Open();
            AbortEvent appThread = new AbortEvent((AppContext)appContext);
            if (info.InfoType == AppInformationTypes.Info)
            {
                ((AppObject)appThread).AppParams.Set("TypEvent", (object) "Informace");
            }
            else if (info.InfoType == AppInformationTypes.Warning)
            {
                ((AppObject)appThread).AppParams.Set("TypEvent", (object) "Upozornění");
            }
            else
            {
                ((AppObject)appThread).AppParams.Set("TypEvent", (object) "Chyba");
            }
            // Source priority: process, then object type name, then context, else this manager.
            if (info.InfoProcess != null)
                ((AppObject)appThread).AppParams.Set("ClassEvent", (object)info.InfoProcess.ToString());
            else if (info.InfoObject != null)
                ((AppObject)appThread).AppParams.Set("ClassEvent", (object)info.InfoObject.TypeName);
            else if (info.InfoContext != null)
                ((AppObject)appThread).AppParams.Set("ClassEvent", (object)info.InfoContext.ToString());
            else
                ((AppObject)appThread).AppParams.Set("ClassEvent", (object)this.ToString());
            ((AppObject)appThread).AppParams.Set("TextEvent", (object)info.Message.ToString());
            // Without a context the event is attributed to the server and this host's address.
            if (info.InfoContext != null)
            {
                // Empty names are replaced so the user and machine columns are never left blank.
                if (info.InfoContext.User.Name != string.Empty)
                    ((AppObject)appThread).AppParams.Set("UserName", (object)info.InfoContext.User.Name);
                else
                    ((AppObject)appThread).AppParams.Set("UserName", (object)"Neznámý");
                if (info.InfoContext.Machine.Name != string.Empty)
                    ((AppObject)appThread).AppParams.Set("MachineName", (object)info.InfoContext.Machine.Name);
                else
                    ((AppObject)appThread).AppParams.Set("MachineName", (object)"Neznámá");
            }
            else
            {
                ((AppObject)appThread).AppParams.Set("UserName", (object)"Server");
                ((AppObject)appThread).AppParams.Set("MachineName", (object)this.GetIPAddress());
            }
            try
            {
                ((AppThread)appThread).ExecuteWait();
            }
            finally
            {
                ((AppContext)appContext).Close();
            }
        }

        private string GetIPAddress()
        {
            // Returns the first non-empty address text, or "" if the host has no addresses.
            string ipAddress = "";
            string hostName = Dns.GetHostName();
            IPHostEntry hostEntry = Dns.GetHostEntry(hostName);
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
