/*
 * Action only hands a new KanEvent typed table to the inherited ExecuteDeleteAll and adds no step
 * of its own.
 */
using System;

using Jalvarix.Lanvotor.KanCore;
using Jalvarix.Lanvotor.KanDb;

namespace Jalvarix.Kis.Db
{
	public class DeleteEvent : KisDbCommand
	{
		public DeleteEvent(DbTransaction transaction) : base(transaction)
		{

		}

		public override void Action()
		{	
			ExecuteDeleteAll(new WIDB.KanEventDataTable());
		}
	}
}
