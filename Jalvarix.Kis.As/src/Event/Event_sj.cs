/*
 * Defines the list of server events: a table object whose reader selects six columns from the
 * event table and whose grid shows the same six columns at fixed widths. KisContext.CreateObject
 * builds it for the typeEvent_sj name, and GetNewTypeName returns that name.
 */
using System;

using Knt = Jalvarix.Lanvotor;
using KanDb = Jalvarix.Lanvotor.KanDb;
using KanAs = Jalvarix.Lanvotor.KanAs;

using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.Kis.As.Event
{
	/// <summary>
	/// Summary description for Event_sj.
	/// </summary>
	/// 
	public class Event_sj : KanAs.AppDbTable
	{

		/// <summary>
		/// Supplies the columns used by both the reader and the grid controls, so both refer to one
		/// table instance.
		/// </summary>
		protected KanEventDataTable events=new KanEventDataTable();
		
		public Event_sj(KanAs.AppContext appContext) : base(appContext)
		{
			ObjectName  = "Seznam událostí serveru";
		}

		public override string GetNewTypeName()
		{
			return KisContext.typeEvent_sj;
		}		
		
		protected override void PrepareReader()
		{
			KanDb.SQLSelect sel = DbReader.SQLSelect;
			
			sel.From.BaseTable = events;
			
			sel.List.Add(events.TypEventColumn);
			sel.List.Add(events.DatEventColumn);
			sel.List.Add(events.TextEventColumn);
			sel.List.Add(events.UserNameColumn);
			sel.List.Add(events.MachineNameColumn);
			sel.List.Add(events.ClassEventColumn);
			
			// Rows come ordered by nKanEvent from highest to lowest; that column is sorted on but
			// not selected.
			sel.OrderBy.AddDESC(events.nKanEventColumn);
			
		}

		protected override void PrepareColumns()
		{
			// The last argument is the column width; the six widths 70+120+300+100+100+140 add up
			// to 830.
			Columns.Add(new KanAs.AppTableColumn("Typ",
				new KanAs.ControlText(this,"TypEvent",events.TypEventColumn),70));
			
			Columns.Add(new KanAs.AppTableColumn("Datum",
				new KanAs.ControlText(this,"DatEvent",events.DatEventColumn),120));
			
			Columns.Add(new KanAs.AppTableColumn("Text",
				new KanAs.ControlText(this,"TextEvent",events.TextEventColumn),300));

			Columns.Add(new KanAs.AppTableColumn("Uživatel",
				new KanAs.ControlText(this,"UserName",events.UserNameColumn),100));

			Columns.Add(new KanAs.AppTableColumn("IP",
				new KanAs.ControlText(this,"MachineName",events.MachineNameColumn),100));

			Columns.Add(new KanAs.AppTableColumn("Třída",
				new KanAs.ControlText(this,"ClassEvent",events.ClassEventColumn),140));
            
		}

	}
}
