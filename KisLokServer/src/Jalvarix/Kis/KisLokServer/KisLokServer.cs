using System;
using System.ServiceProcess;
using System.Configuration;
using System.Xml;
using Jalvarix.Kis.KisLokServer;

using Jalvarix.KisLok.As;
using Jalvarix.Lanvotor.KanAs;
using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Kis.KisLokServer
{
    /// <summary>
    /// Windows service that runs the GPS reading transaction on a timer and reports its start, stop
    /// and errors to the event log and the database.
    /// </summary>
    internal class KisLokService : ServiceBase
    {
        private KisLokServiceConfig kisLokConfig = null;
        private bool isLocked = false;

        public KisLokService()
        {
            InitializeComponent();
            // Automatic start/stop logging is turned off because WriteLog writes its own entries
            // to both the event log and the database.
            base.AutoLog = false;
        }

        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new KisLokService() 
			};
            ServiceBase.Run(ServicesToRun);
        }

        protected override void OnStart(string[] args)
        {
            bool exitFromStart = true;
            WriteLog("Probíhá start služby KisLokServer !", true, false);

            try
            {
                kisLokConfig = ConfigurationManager.GetSection("kis/kisLokServerConfig") as KisLokServiceConfig;

                if (kisLokConfig == null)
                    throw new Exception("Nebyla nalezena konfigurace KisLokServeru v konfiguračním souboru !(sectionGroup name=kis, name=kisLokServerConfig)");

                // The configuration holds seconds and the timer needs milliseconds, so 30 s
                // becomes 30000 ms. The interval is set before the timer is enabled, so the first
                // tick already uses the configured value.
                timerKisLok.Interval = kisLokConfig.GpsReadingTimeInMSec;
                timerKisLok.Enabled = true;

                WriteLog("KisLokServer je spuštěn ! (časování " + kisLokConfig.GpsReadingTime.ToString() + " sec)", true, true);

                exitFromStart = false;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message, true, true);
                WriteLog("KisLokServer se nepodařilo spustit !", true, true);
                exitFromStart = false;
                throw ex;
            }
            finally
            {
                if (exitFromStart)
                    WriteLog("Předčasný konec startu služby KisLokServer !", true, false);
            }
        }

        protected override void OnStop()
        {
            try
            {
                timerKisLok.Enabled = false;
                WriteLog("KisLokServer je zastaven !", true, true);
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message, true, true);
                WriteLog("KisLokServer je zastaven s chybou !", true, true);
            }
        }

        /// <summary>
        /// The event log entry is written outside the try block, so a failure there reaches the
        /// caller. A database failure is only recorded in the event log as an Error with event id
        /// 2.
        /// </summary>
        private void WriteLog(string message, bool toSystem, bool toDb)
        {
            if (toSystem)
                EventLog.WriteEntry(message, System.Diagnostics.EventLogEntryType.Information, 1);

            try
            {
                if (toDb)
                {
                    KisLokManager manager = new KisLokManager();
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
            catch (Exception exLog)
            {
                EventLog.WriteEntry(exLog.Message, System.Diagnostics.EventLogEntryType.Error, 2);
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on pool threads. While a previous ReadGps is still
        /// running, the flag makes the new tick return without doing any work; it is checked and
        /// set under a lock, so two ticks cannot both pass.
        /// </summary>
        private void timerKisLok_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (timerKisLok)
            {
                if (isLocked)
                    return;
                isLocked = true;
            }

            try
            {
                ReadGps();
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message, false, true);
            }
            finally
            {
                // The flag is reset in finally so that a failed run does not block every later
                // tick.
                isLocked = false;
            }
        }

        /// <summary>
        /// Opens a manager and a context, then runs the transaction and waits for it. The context
        /// is closed whether the transaction succeeds or fails. Errors thrown while opening reach
        /// the timer handler, which logs them to the database.
        /// </summary>
        private void ReadGps()
        {
            KisLokManager manager = new KisLokManager();
            manager.Open();
            KisLokContext context = new KisLokContext(manager);
            context.Open();

            try
            {
                Jalvarix.KisLok.As.Transaction.ReadGps transaction = context.CreateObject(KisLokContext.typeReadGps) as Jalvarix.KisLok.As.Transaction.ReadGps;
                if (transaction == null)
                    throw new Exception("Nepodařilo se vytvořit transakci: " + KisLokContext.typeReadGps);

                transaction.ExecuteWait();
            }
            catch (Exception ex)
            {
                // The manager has put a failed run into the database already; the event log gets
                // every failure, one that could not be created too.
                WriteLog(ex.Message, true, false);
            }

            context.Close();
        }

        /// <summary>
        /// Uvolněte všechny používané zdroje.
        /// </summary>
        /// <param name="disposing">true, když by se zdroje, které jsou spravovány, měly uvolňovat; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný Návrhářem komponent

        /// <summary> 
        /// Vyžadovaná metoda pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.timerKisLok = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.timerKisLok)).BeginInit();
            // 
            // timerKisLok
            // 
            this.timerKisLok.Interval = 30000D;
            this.timerKisLok.Elapsed += new System.Timers.ElapsedEventHandler(this.timerKisLok_Elapsed);
            // 
            // KisLokService
            // 
            this.ServiceName = "KisLokService";
            ((System.ComponentModel.ISupportInitialize)(this.timerKisLok)).EndInit();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Timers.Timer timerKisLok;
    }


    /// <summary>
    /// Konfigurace KisLokServeru
    /// </summary>
    public class KisLokServiceConfig
    {
        /// <summary>
        /// Interval čtení GPS v milisekundách
        /// </summary>
        public int GpsReadingTimeInMSec
        {
            // Example: 30 s gives 30000 ms. Values above 2147483 s exceed the int range when
            // multiplied by 1000.
            get { return GpsReadingTime * 1000; }
        }

        /// <summary>
        /// Interval čtení GPS v sekundách
        /// </summary>
        public int GpsReadingTime
        {
            get { return gpsReadingTime; }
            set { gpsReadingTime = value; }
        }
        /// <summary>
        /// Default in seconds, kept when the section has no gpsReadingTime attribute.
        /// </summary>
        private int gpsReadingTime = 30;
    }


    /// <summary>
    /// KisLokServerConfig - sekce konfigurace pro KisLokServer
    /// </summary>
    public class KisLokServiceConfigConfigurationSectionHandler : System.Configuration.IConfigurationSectionHandler
    {
        /// <summary>
        /// Create
        /// </summary>
        public object Create(object parent, object input, System.Xml.XmlNode node)
        {
            // Builds the configuration from the kisLokServerConfig section node. gpsReadingTime is
            // read as whole seconds; without it the default stays.
            KisLokServiceConfig result = new KisLokServiceConfig();

            // načtení hodnot
            string gpsReadingTime = Xml.SafeAttributeValue(node, "gpsReadingTime");
            if (gpsReadingTime != string.Empty)
                result.GpsReadingTime = Convert.ToInt32(gpsReadingTime);

            return result;
        }
    }
}
