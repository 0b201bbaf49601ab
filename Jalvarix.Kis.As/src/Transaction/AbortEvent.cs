/*
 * A transaction that writes one event row. Create binds an InsertEvent to the database
 * transaction. Prepare copies the TypEvent, ClassEvent, TextEvent, UserName and MachineName
 * parameters, which KisManager.InsertEvent sets, onto it.
 */
using Knt = Jalvarix.Lanvotor;
using KanDb = Jalvarix.Lanvotor.KanDb;
using KanAs = Jalvarix.Lanvotor.KanAs;
using System;
using static Jalvarix.Kis.Db.WIDB;
using Jalvarix.Kis.Db;

namespace Jalvarix.Kis.As.Transaction
{
	/// <summary>
	/// Summary description for AbortEvent.
	/// </summary>
	internal class AbortEvent: KanAs.AppDbTransaction
	{
		private InsertEvent insertEvent;
		
		public AbortEvent(KanAs.AppContext appContext) : base(appContext)
		{
		}

		protected override void Create()
		{
			base.Create();
			insertEvent = new InsertEvent(DbTransaction);
		}

		protected override void Prepare()
		{
			base.Prepare ();
			// Empty parameter values are skipped, leaving that InsertEvent property at whatever it
			// already holds.
			if (AppParams.GetString("TypEvent")!=String.Empty) 
				insertEvent.TypEvent = AppParams.GetString("TypEvent");
			if (AppParams.GetString("ClassEvent")!=String.Empty) 
				insertEvent.ClassEvent = AppParams.GetString("ClassEvent");
			if (AppParams.GetString("TextEvent")!=String.Empty) 
				insertEvent.TextEvent = AppParams.GetString("TextEvent");
			if (AppParams.GetString("UserName")!=String.Empty) 
				insertEvent.UserName = AppParams.GetString("UserName");
			if (AppParams.GetString("MachineName")!=String.Empty) 
				insertEvent.MachineName = AppParams.GetString("MachineName");

		}



	}
}
