using KanAs = Jalvarix.Lanvotor.KanAs;
using Knt = Jalvarix.Lanvotor.Tools;
using System;
using System.Configuration;
using System.Net;

namespace Jalvarix.Kis.As
{
	/// <summary>
	/// Summary description for KisManager.
	/// </summary>
	public class KisManager: KanAs.AppDbManager
	{

		public KisManager(string server, string database): base (server, database)
		{
		}
		
		/// <summary>
		/// A file name alone selects the Jet OLE DB provider; the second base argument is passed
		/// empty.
		/// </summary>
		public KisManager(string mdbFileName): base(mdbFileName,"")
		{
			this.Provider = Knt.Providers.Jet;
		}

		/// <summary>
		/// Zajišťuje načtení parametrů z konfiguračního souboru, sekce "kis/appConnectionString".
		/// appConnectionString
		/// </summary>
		public KisManager():base(ConfigurationManager.GetSection("kis/appConnectionString"))
		{
			
		}

		public KisContext NewKisContext()
		{
			return new KisContext(this);
		}

		public override void Open()
		{
			base.Open ();
		}
		

		public override void Close()
		{

			base.Close();

		}

		/// <summary>
		/// Guards against recursion: an abort raised while the event is being logged would
		/// otherwise call InsertEvent again without end.
		/// </summary>
		private bool isEventTran;
		public override void Abort(KanAs.AppInformation info)
		{
			if (this.isEventTran == false)
			{
				// Reset in finally, so a failed InsertEvent does not stop later events from being
				// logged; its error then reaches the caller in place of base.Abort.
				isEventTran = true;
				try
				{
					InsertEvent(info);
				}
				finally
				{
					isEventTran = false;
				}
			}
			// Runs once the event is logged, or at once when an event is already being logged.
			base.Abort (info);
		}

		public override object InitializeLifetimeService()
		{
			// Returning null keeps this remoted object alive for as long as the process runs,
			// instead of expiring under a lease.
			return null;
		}
		
		protected void InsertEvent(KanAs.AppInformation info)
		{
			// A separate context is used, so the log row is written in its own transaction apart
			// from the one that failed.
			KanAs.AppDbContext context = new KanAs.AppDbContext(this);
			context.Open();
			
			Jalvarix.Kis.As.Transaction.AbortEvent abortEvent=new Jalvarix.Kis.As.Transaction.AbortEvent(context);
	// Typ události
			if (info.InfoType == KanAs.AppInformationTypes.InfoUseInformation)
			{
				abortEvent.AppParams.Set("TypEvent","Informace");
			}
			else if (info.InfoType == KanAs.AppInformationTypes.InfoUseWarning)
			{
				abortEvent.AppParams.Set("TypEvent","Upozornění");
			}
			else
			{
				// Any type that is not information or warning is logged as an error.
				abortEvent.AppParams.Set("TypEvent","Chyba");
			}
	// Class události
			if (info.InfoProcess != null)
			{
				abortEvent.AppParams.Set("ClassEvent",info.InfoProcess.ToString());
			}
			else if (info.InfoObject!=null)
			{
				abortEvent.AppParams.Set("ClassEvent",info.InfoObject.TypeName);
			}
			else if (info.InfoContext!=null)
			{
				abortEvent.AppParams.Set("ClassEvent",info.InfoContext.ToString());
			}
			else 
			{
				abortEvent.AppParams.Set("ClassEvent",this.ToString());
			}
	// Text události
			abortEvent.AppParams.Set("TextEvent",info.Message.ToString());
	// Uživatel
			if (info.InfoContext!=null)
			{
				// User and Machine must not be null; only empty names are replaced with
				// placeholders.
				if (info.InfoContext.User.Name != String.Empty)
				{
					abortEvent.AppParams.Set("UserName",info.InfoContext.User.Name);
				}
				else 
				{
					abortEvent.AppParams.Set("UserName","Neznámý");
				}
				if (info.InfoContext.Machine.Name != String.Empty)
				{
					abortEvent.AppParams.Set("MachineName",info.InfoContext.Machine.Name);
				}
				else
				{
					abortEvent.AppParams.Set("MachineName","Neznámá");
				}

			}
			else
			{
				// Events with no context come from the server itself, so the host address stands
				// in for the machine.
				abortEvent.AppParams.Set("UserName","Server");
				abortEvent.AppParams.Set("MachineName",GetIPAddress());
			}
			// Runs synchronously, so the row is written before base.Abort continues.
			try
			{
				abortEvent.ExecuteWait();
			}
			finally
			{
				context.Close();
			}
		}

		/// <summary>
		/// Vrací IP adresu serveru, na kterém je tato akce spuštěna.
		/// </summary>
		/// <returns></returns>
		private string GetIPAddress()
		{
			// Returns an empty string if the host has no addresses.
			string strIP = "";
			string strHostName = System.Net.Dns.GetHostName();
			IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
			// Takes the first address, which may be IPv6 or loopback depending on the resolver
			// order.
			foreach (IPAddress ipadd in ipEntry.AddressList)
			{
				strIP = ipadd.ToString();
				if (strIP!=string.Empty) break;
			}
			return strIP;
		}

	}
}
