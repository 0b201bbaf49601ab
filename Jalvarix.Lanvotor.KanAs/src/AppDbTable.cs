/*
 * Turns a database query into a DataTable for display. AppDbTable.Fill builds a DbReader over the
 * AppDbContext connection string. Subclasses then fill Columns with AppTableColumn entries and
 * prepare the reader's select. Each read row is copied into a table whose columns follow Columns
 * in order. Each AppTableColumn pairs a caption with a ControlValue, whose name becomes the result
 * column's name and whose DataColumn gives its type and source column name.
 */
using System.Collections;
using System.Data;
using Jalvarix.Lanvotor.KanDb;

namespace Jalvarix.Lanvotor.KanAs
{
	public class AppVisualObject : AppObject
	{
		public AppVisualObject(AppContext context) : base(context)
		{
		}
	}

	/// <summary>
	/// Hodnota zobrazená ve sloupci: jméno a sloupec tabulky, ze kterého se čte.
	/// </summary>
	public class ControlValue
	{
		private string name;
		private DataColumn column;

		public ControlValue(AppVisualObject owner, string name, DataColumn column)
		{
			this.name = name;
			this.column = column;
		}

		public string Name
		{
			get { return name; }
		}

		public DataColumn Column
		{
			get { return column; }
		}
	}

	public class ControlText : ControlValue
	{
		public ControlText(AppVisualObject owner, string name, DataColumn column) : base(owner, name, column)
		{
		}
	}

	public class AppTableColumn
	{
		private string caption;
		private ControlValue control;

		public AppTableColumn(string caption, ControlValue control, int width)
		{
			this.caption = caption;
			this.control = control;
		}

		public string Caption
		{
			get { return caption; }
		}

		public ControlValue Control
		{
			get { return control; }
		}
	}

	/// <summary>
	/// Seznam řádků z databáze kontextu, se sloupci z PrepareColumns a dotazem z PrepareReader.
	/// </summary>
	public class AppDbTable : AppVisualObject
	{
		private string objectName = "";
		private DbReader dbReader;
		private ArrayList columns = new ArrayList();

		public AppDbTable(AppContext context) : base(context)
		{
		}

		public string ObjectName
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public ArrayList Columns
		{
			get { return columns; }
		}

		protected DbReader DbReader
		{
			get { return dbReader; }
		}

		public virtual string GetNewTypeName()
		{
			return TypeName;
		}

		protected virtual void PrepareReader()
		{
		}

		protected virtual void PrepareColumns()
		{
		}

		/// <summary>
		/// Načte všechny řádky; sloupce výsledku nesou jména a popisy sloupců seznamu.
		/// </summary>
		public DataTable Fill()
		{
			// Columns is rebuilt on every call, so calling Fill again does not duplicate the
			// columns that PrepareColumns adds.
			columns.Clear();
			// The cast needs the object to have been created in an AppDbContext; any other context
			// throws InvalidCastException here.
			dbReader = new DbReader(((AppDbContext)Context).ConnectionString);
			// PrepareColumns runs before PrepareReader, so the reader setup can already see the
			// list columns.
			PrepareColumns();
			PrepareReader();

			DataTable table = new DataTable(objectName);
			int[] indexes = new int[columns.Count];
			for (int i = 0; i < columns.Count; i++)
			{
				AppTableColumn column = (AppTableColumn)columns[i];
				table.Columns.Add(column.Control.Name, column.Control.Column.DataType).Caption = column.Caption;
				// Maps list position i to the position of the same column name in the select list,
				// and rows are read by that position; for example, a list column at 0 found third
				// in the select reads dbReader[2].
				indexes[i] = dbReader.SQLSelect.List.Find(column.Control.Column.ColumnName);
			}
			while (dbReader.Read())
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < indexes.Length; i++)
				{
					row[i] = dbReader[indexes[i]];
				}
				table.Rows.Add(row);
			}
			return table;
		}
	}
}
