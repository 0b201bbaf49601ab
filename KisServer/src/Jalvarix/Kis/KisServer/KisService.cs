using System;
using System.ServiceProcess;
using System.Timers;
using System.Xml;
using System.Configuration;

using Jalvarix.Lanvotor.GSM;
using Jalvarix.Lanvotor.Tools;
using Jalvarix.Kis.As;
using Jalvarix.Lanvotor.KanAs;
using Jalvarix.Kis.As.Transaction;


namespace Jalvarix.Kis.KisServer
{
	/// <summary>
	/// Windows service that, on every timer tick, re-initializes the modem, checks the dial-up
	/// link, then sends and reads messages.
	/// </summary>
	public class KisService : System.ServiceProcess.ServiceBase
	{
		private System.Timers.Timer timerKis;
		private System.ComponentModel.Container components = null;
	

		private GSMModul gsm;
		private KisServiceConfig kisConfig;
		private bool isLocked = false;
		
		public KisService()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Turned off because start and stop are logged by WriteLog, which can also write to
			// the database.
			AutoLog = false;
		}

		// The main entry point for the process
		static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;
	
			ServicesToRun = new System.ServiceProcess.ServiceBase[] { new KisService() };

			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.timerKis = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.timerKis)).BeginInit();
			// 
			// timerKis
			// 

			this.timerKis.Interval = 10000;
			this.timerKis.Enabled = false;
			this.timerKis.Elapsed += new ElapsedEventHandler(this.timerKisElapsed);
			// 
			// KisService
			// 
			this.ServiceName = "KisGsmServer";
			((System.ComponentModel.ISupportInitialize)(this.timerKis)).EndInit();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Start this service.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			bool exitFromStart = true;
			WriteLog("Probíhá start služby KisGsmServer !", true, false);

			try
			{
				this.gsm = new GSMModul();
				this.gsm.Init();

				// Returns null when the "kis/kisServerConfig" section is absent or yields another
				// type; both cases abort the start.
				this.kisConfig = ConfigurationManager.GetSection("kis/kisServerConfig") as KisServiceConfig;
				if (this.kisConfig == null)
				{
					throw new Exception("Nebyla nalezena konfigurace KisGsmServeru v konfiguračním souboru !(sectionGroup name=kis, name=kisServerConfig)");
				}

				// Config is in seconds; 60 gives 60000 ms. Zero or a negative value makes the
				// timer setter throw, so the start fails.
				this.timerKis.Interval = this.kisConfig.SendingTimeInMSec;
				this.timerKis.Enabled = true;

				WriteLog("KisGsmServer je spuštěn ! (časování " + this.kisConfig.SendingTime.ToString() + " sec)", true, true);
				exitFromStart = false;
			}
			catch (Exception ex)
			{
				WriteLog(ex.Message, true, true);
				WriteLog("KisGsmServer se nepodařilo spustit !", true, true);
				exitFromStart = false;
				// Rethrowing makes the service control manager report a failed start instead of
				// running with no timer.
				throw ex;
			}
			finally
			{
				if (exitFromStart)
				{
					WriteLog("Předčasný konec startu služby KisGsmServer !", true, false);
				}
			}
		}
 
		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			try
			{
				this.timerKis.Enabled = false;

				this.gsm.DialUpHangUp();

				WriteLog("KisGsmServer je zastaven !", true, true);
			}
			catch (Exception ex)
			{
				WriteLog(ex.Message, true, true);
				WriteLog("KisGsmServer je zastaven s chybou !", true, true);
			}
		}


		private void timerKisElapsed(object sender, ElapsedEventArgs e)
		{
			// Elapsed is raised on pool threads, so a tick can arrive while a slow run is still
			// busy; such ticks are skipped. The flag is checked and set under a lock, so two ticks
			// cannot both pass.
			lock (this.timerKis)
			{
				if (this.isLocked)
				{
					return;
				}
				this.isLocked = true;
			}

			try
			{
				this.gsm.Init();
				this.gsm.CheckDialUp();

				Messages();
			}
			catch (Exception ex)
			{
				// Tick failures are logged to the database only, and the next tick tries again.
				WriteLog(ex.Message, false, true);
			}
			finally
			{
				this.isLocked = false;
			}
		}

		/// <summary>
		/// Send and read run in separate try blocks, so a failed send still lets incoming messages
		/// be read.
		/// </summary>
		private void Messages()
		{
			KisManager manager = new KisManager();
			manager.Open();

			KisContext context = new KisContext(manager);
			context.Open();

			try
			{
				SendMessages sendMessages = context.CreateObject(KisContext.typeSendMessages) as SendMessages;
				if (sendMessages == null)
				{
					throw new Exception("Nepodařilo se spustit transakci: " + KisContext.typeSendMessages);
				}
				sendMessages.MaxErrors = this.kisConfig.MaxErrors;
				sendMessages.ExecuteWait();
			}
			catch (Exception ex)
			{
				// The manager has put a failed run into the database already; the event log gets
				// every failure, one that could not be created too.
				WriteLog(ex.Message, true, false);
			}

			try
			{
				ReadMessages readMessages = context.CreateObject(KisContext.typeReadMessages) as ReadMessages;
				if (readMessages == null)
				{
					throw new Exception("Nepodařilo se spustit transakci: " + KisContext.typeReadMessages);
				}
				readMessages.ExecuteWait();
			}
			catch (Exception ex)
			{
				WriteLog(ex.Message, true, false);
			}

			context.Close();
		}

		/// <summary>
		/// A failed database write falls back to an Error entry with event id 2; normal entries use
		/// id 1.
		/// </summary>
		private void WriteLog(string message, bool toSystem, bool toDb)
		{				
			if (toSystem)
			{
				EventLog.WriteEntry(message ,System.Diagnostics.EventLogEntryType.Information, 1);
			}

			try
			{
				if (toDb)
				{
					KisManager manager = new KisManager();
					manager.Open();
					try
					{
						manager.AbortInfo(message);
					}
					finally
					{
						manager.Close();
					}
				}
			}
			catch (Exception ex)
			{
				EventLog.WriteEntry(ex.Message ,System.Diagnostics.EventLogEntryType.Error, 2);
			}
		}
	}


	public class KisServiceConfig
	{
		public int SendingTimeInMSec
		{
			// Multiplication is unchecked, so values above 2147483 seconds overflow.
			get { return this.sendingTime * 1000; }
		}

		public int SendingTime
		{
			get { return this.sendingTime; }
			set { this.sendingTime = value; }
		}

		public int MaxErrors
		{
			get { return this.maxErrors; }
			set { this.maxErrors = value; }
		}

		private int sendingTime = 60;
		private int maxErrors = 1;
	}

	public class KisServiceConfigConfigurationSectionHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object input, XmlNode node)
		{
			KisServiceConfig config = new KisServiceConfig();

			// A missing attribute keeps its field default; non-numeric text throws while OnStart
			// reads the section.
			string sendingTime = Xml.SafeAttributeValue(node, "sendingTime");
			if (sendingTime != string.Empty)
			{
				config.SendingTime = Convert.ToInt32(sendingTime);
			}
			string maxErrors = Xml.SafeAttributeValue(node, "maxErrors");
			if (maxErrors != string.Empty)
			{
				config.MaxErrors = Convert.ToInt32(maxErrors);
			}

			return config;
		}
	}
}
