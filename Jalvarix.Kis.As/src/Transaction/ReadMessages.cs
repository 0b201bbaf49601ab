/*
 * A transaction that reads messages through a database-level ReadMessages. In CleanUp, before the
 * base clean-up, it reports the received count as information and each non-empty error text as a
 * warning.
 */
using System;

using Knt = Jalvarix.Lanvotor;
using KanAs = Jalvarix.Lanvotor.KanAs;
using KanDb = Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.KanDb;
using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.Kis.As.Transaction
{
	/// <summary>
	/// Summary description for ReadMessages.
	/// </summary>
	public class ReadMessages: KanAs.AppDbTransaction
	{
		private Jalvarix.Kis.Db.ReadMessages readMessages;
		public ReadMessages(KanAs.AppContext appContext) : base(appContext)
		{
		}
		
		protected override void Create()
		{
			base.Create();
			readMessages =  new  Jalvarix.Kis.Db.ReadMessages(this.DbTransaction);
		}

		protected override void CleanUp()
		{
			if (readMessages.CountMessages>0)
			{
				this.Context.AbortInfo("Byl přijat následující počet zpráv: " +  Convert.ToString(readMessages.CountMessages));
			}
			if (readMessages.ErrorMessages!=null)
			{
				foreach (string entry in readMessages.ErrorMessages)
				{
					// Skips null entries as well as empty ones: for null, the first test passes
					// and the second fails.
					if (entry!=String.Empty  &&  entry !=null) 
					this.Context.AbortWarning(entry);
				}
			}
			base.CleanUp();
		}
	}
}
