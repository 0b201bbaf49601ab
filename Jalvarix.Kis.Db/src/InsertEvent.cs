/*
 * Writes one row to the KanEvent table describing an event with its type, class, text, user and
 * machine. Properties that are not set keep their defaults ('Chyba', 'Neznámý', 'Neznámá'), and
 * the text stays null. Action gets the next key from its own MaxPk, fills a typed row stamped with
 * DateTime.Now and passes the table to ExecuteInsertNoPk.
 */
using System;

using Jalvarix.Lanvotor.KanCore;
using Jalvarix.Lanvotor.KanDb;

namespace Jalvarix.Kis.Db
{
	public class InsertEvent : KisDbCommand
	{
		private string typ			= "Chyba";
		private string classEvent	= "Neznámý";
		private string text			= null;
		private string user			= "Neznámý";
		private string machine		= "Neznámá";

		private MaxPk	maxPk	 = null;

		public InsertEvent(DbTransaction transaction) : base(transaction)
		{
			maxPk = new MaxPk(transaction);
		}

		public string TypEvent
		{
			get { return typ; }
			set { typ = value; }
		}

		public string ClassEvent
		{
			get { return classEvent; }
			set { classEvent = value; }
		}

		public string TextEvent
		{
			get { return text; }
			set 
			{ 
				text = value;

				// Text longer than 250 characters is cut to 250; null is kept as it is.
				if (text != null && text.Length > 250)
				{
					text = text.Substring(0, 250);
				}
			}
		}

		public string UserName
		{
			get { return user; }
			set { user = value; }
		}

		public string MachineName
		{
			get { return machine; }
			set { machine = value; }
		}


		public override void Action()
		{	
			WIDB.KanEventDataTable	kanEventTbl		= new WIDB.KanEventDataTable();
			WIDB.KanEventRow			kanEvent		= kanEventTbl.NewKanEventRow();

			maxPk.Table = kanEventTbl;
			maxPk.Execute();

			int nKanEvent = maxPk.MaxValue;	
			
			// The next key is the current maximum plus one: 42 after 41, or 1 when the table is
			// empty.
			nKanEvent = nKanEvent + 1;

			kanEvent[kanEventTbl.nKanEventColumn]	= nKanEvent;
			kanEvent[kanEventTbl.DatEventColumn]	= DateTime.Now;
			kanEvent[kanEventTbl.TypEventColumn]	= typ;
			kanEvent[kanEventTbl.ClassEventColumn]	= classEvent;
			kanEvent[kanEventTbl.TextEventColumn]	= text;
			kanEvent[kanEventTbl.UserNameColumn]    = user;
			kanEvent[kanEventTbl.MachineNameColumn] = machine;

			kanEventTbl.AddKanEventRow(kanEvent);
			ExecuteInsertNoPk(kanEventTbl);

			// The row is removed again after the insert, so the local table is left empty.
			kanEventTbl.Rows.Remove(kanEvent);

			this.AddStep();
		}
	}
}
