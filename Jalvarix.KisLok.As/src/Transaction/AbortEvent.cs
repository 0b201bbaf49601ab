/*
 * Transaction that writes one event row. Create builds an InsertEvent bound to this transaction's
 * DbTransaction, and Prepare then copies the five string parameters set by
 * KisLokManager.InsertEvent onto it. Prepare uses the insertEvent field, so Create must have run
 * before it.
 */
using System;
using Jalvarix.Lanvotor.KanAs;
using AppContext = Jalvarix.Lanvotor.KanAs.AppContext;
using Jalvarix.Kis.Db;

namespace Jalvarix.KisLok.As.Transaction
{
    internal class AbortEvent : AppDbTransaction
    {
        private InsertEvent insertEvent;

        public AbortEvent(AppContext appContext)
          : base(appContext)
        {
        }

        protected override void Create()
        {
            base.Create();
            // Binding to DbTransaction makes the insert part of this transaction.
            this.insertEvent = new InsertEvent(this.DbTransaction);
        }

        protected override void Prepare()
        {
            base.Prepare();
            // An empty parameter is skipped, which leaves that InsertEvent property at the value
            // it already holds.
            if (this.AppParams.GetString("TypEvent") != string.Empty)
                this.insertEvent.TypEvent = this.AppParams.GetString("TypEvent");
            if (this.AppParams.GetString("ClassEvent") != string.Empty)
                this.insertEvent.ClassEvent = this.AppParams.GetString("ClassEvent");
            if (this.AppParams.GetString("TextEvent") != string.Empty)
                this.insertEvent.TextEvent = this.AppParams.GetString("TextEvent");
            if (this.AppParams.GetString("UserName") != string.Empty)
                this.insertEvent.UserName = this.AppParams.GetString("UserName");
            if (this.AppParams.GetString("MachineName") != string.Empty)
                this.insertEvent.MachineName = this.AppParams.GetString("MachineName");
        }
    }
}
