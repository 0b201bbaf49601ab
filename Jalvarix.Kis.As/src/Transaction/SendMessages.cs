/*
 * A transaction that sends messages through a database-level SendMessages, capped by MaxErrors. In
 * CleanUp it reports the sent count and each non-empty error text on the context.
 */
using Knt = Jalvarix.Lanvotor;
using KanAs = Jalvarix.Lanvotor.KanAs;
using System;
using Jalvarix.Lanvotor.KanDb;
using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.Kis.As.Transaction
{
	/// <summary>
	/// Summary description for SendMessages.
	/// </summary>
	public class SendMessages: KanAs.AppDbTransaction
	{
		/// <summary>
		/// Defaults to 1. MaxErrors must be set before Create runs, since Create copies it into
		/// PocetChybMax only once.
		/// </summary>
		private int maxErrors = 1;
		private Jalvarix.Kis.Db.SendMessages sendMessages;
		public SendMessages(KanAs.AppContext appContext) : base(appContext)
		{
		}

		public int MaxErrors 
		{
			set{maxErrors = value;}
		}

		protected override void Create()
		{
			base.Create();
			sendMessages =  new  Jalvarix.Kis.Db.SendMessages(this.DbTransaction);
			sendMessages.PocetChybMax = maxErrors;
		}
		
		protected override void CleanUp()
		{
			if (sendMessages.CountMessages>0)
			{
				// With 3 messages sent, the text ends in "3"; nothing is reported for 0.
				this.Context.AbortInfo("Byl odeslán následující počet zpráv: " +  Convert.ToString(sendMessages.CountMessages));
			}
			if (sendMessages.ErrorMessages!=null)
			{
				foreach (string entry in sendMessages.ErrorMessages)
				{
					if (entry!=String.Empty  &&  entry !=null) 
					this.Context.AbortWarning(entry);
				}
			}
			base.CleanUp();
		}
	}
}
