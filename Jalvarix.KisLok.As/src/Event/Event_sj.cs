/*
 * Lists server events for display. It selects type, date, text, user, machine and class from one
 * event table, newest first, and shows each as a text column with a set width.
 * KisLokContext.CreateObject builds this object when it is asked for the type name that
 * GetNewTypeName returns.
 */
using System;
using Jalvarix.Lanvotor.KanAs;
using AppContext = Jalvarix.Lanvotor.KanAs.AppContext;
using Jalvarix.Lanvotor.KanDb;
using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.KisLok.As.Event
{
    /// <summary>
    /// Seznam událostí serveru.
    /// </summary>
    public class Event_sj : AppDbTable
    {
        /// <summary>
        /// One table instance serves as the FROM table and as the source of every column reference,
        /// so the reader and the display columns point at the same table object.
        /// </summary>
        protected KanEventDataTable events = new KanEventDataTable();

        public Event_sj(AppContext appContext)
          : base(appContext)
        {
            this.ObjectName = "Seznam událostí serveru";
        }

        public override string GetNewTypeName()
        {
            // The same constant is the name KisLokContext.CreateObject compares against to build
            // an Event_sj.
            return KisLokContext.typeEvent_sj;
        }

        protected override void PrepareReader()
        {
            SQLSelect sqlSelect = this.DbReader.SQLSelect;
            sqlSelect.From.BaseTable = this.events;
            sqlSelect.List.Add(this.events.TypEventColumn);
            sqlSelect.List.Add(this.events.DatEventColumn);
            sqlSelect.List.Add(this.events.TextEventColumn);
            sqlSelect.List.Add(this.events.UserNameColumn);
            sqlSelect.List.Add(this.events.MachineNameColumn);
            sqlSelect.List.Add(this.events.ClassEventColumn);
            // Sorts by the nKanEvent column, which is not in the select list, rather than by
            // DatEvent. Larger event numbers come first.
            sqlSelect.OrderBy.AddDESC(this.events.nKanEventColumn);
        }

        protected override void PrepareColumns()
        {
            // The third argument is the column width: Text is widest at 300, Typ narrowest at 70.
            this.Columns.Add(new AppTableColumn("Typ", new ControlText(this, "TypEvent", this.events.TypEventColumn), 70));
            this.Columns.Add(new AppTableColumn("Datum", new ControlText(this, "DatEvent", this.events.DatEventColumn), 120));
            this.Columns.Add(new AppTableColumn("Text", new ControlText(this, "TextEvent", this.events.TextEventColumn), 300));
            this.Columns.Add(new AppTableColumn("Uživatel", new ControlText(this, "UserName", this.events.UserNameColumn), 100));
            this.Columns.Add(new AppTableColumn("IP", new ControlText(this, "MachineName", this.events.MachineNameColumn), 100));
            this.Columns.Add(new AppTableColumn("Třída", new ControlText(this, "ClassEvent", this.events.ClassEventColumn), 140));
        }
    }
}
