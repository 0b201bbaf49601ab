/*
 * A transaction whose Create binds a database-level DeleteEvent to its DbTransaction; KisContext
 * builds it for the typeDeleteEvent name.
 */
using Jalvarix.Kis.Db;
using System;
using KanAs = Jalvarix.Lanvotor.KanAs;
namespace Jalvarix.Kis.As.Transaction
{
	/// <summary>
	/// Summary description for DeleteEvent.
	/// </summary>
	public class DeleteEvent : KanAs.AppDbTransaction
	{
		private Jalvarix.Kis.Db.DeleteEvent deleteEvent;

		public DeleteEvent(KanAs.AppContext appContext) : base(appContext)
		{
		}

		protected override void Create()
		{
			base.Create();
			deleteEvent = new Jalvarix.Kis.Db.DeleteEvent(DbTransaction);
		}
	}
}
