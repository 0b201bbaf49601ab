/*
 * Transaction that builds a GpsReader on its own database transaction when created, and at cleanup
 * passes the count of messages the reader reports to the context's AbortInfo.
 */
using System;
using Jalvarix.Lanvotor.KanAs;
using AppContext = Jalvarix.Lanvotor.KanAs.AppContext;
using Jalvarix.Kis.Db;

namespace Jalvarix.KisLok.As.Transaction
{
    public class ReadGps : AppDbTransaction
    {
        private GpsReader gpsReader;

        public ReadGps(AppContext appContext)
          : base(appContext)
        {
        }

        protected override void Create()
        {
            base.Create();
            // The reader gets this transaction's DbTransaction, which it reads once base.Create
            // has run.
            this.gpsReader = new GpsReader(this.DbTransaction);
        }

        /// <summary>
        /// Reports the message count before base cleanup; zero messages produce no report.
        /// </summary>
        protected override void CleanUp()
        {
            if (this.gpsReader.CountMessages > 0)
                this.Context.AbortInfo("Byl přijat následující počet GPS zpráv: " + this.gpsReader.CountMessages.ToString());
            // Base cleanup runs only after the message count has been read.
            base.CleanUp();
        }
    }
}
