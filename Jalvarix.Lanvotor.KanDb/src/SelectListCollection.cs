using System.Data;

namespace Jalvarix.Lanvotor.KanDb
{	
	public class SelectListCollection
	{
		#region Vlastnosti

		#region Privatni promenne

		private DataColumnCollection columns;
		/// <summary>
		/// Kolekce sloupcu ktere se maji pouzit ve sql dotazu
		/// </summary>
		public DataColumnCollection Columns
		{
			get 
			{
				return columns;
			}
		}

		string prefix = "";
		DataTable table = new DataTable();

		#endregion

		#region Citelne Vlastnosti

		public string Prefix
		{
			get { return prefix; }
		}
		#endregion

		#endregion

		#region Konstruktor

		public SelectListCollection()
		{
			// Columns live in a private DataTable so column names must be unique; adding the same
			// name twice throws from DataColumnCollection.
			columns = this.table.Columns;
		}

		#endregion

		#region Metody

		#region Public methods

		public void AddCOUNT()
		{
			// Aggregates accumulate in the prefix, separated by spaces, and are written before any
			// listed columns.
			if (prefix != string.Empty) { prefix += " "; }
			prefix += "COUNT(*)";
		}

		public void AddMAX(System.Data.DataColumn dataColumn)
		{
			if (prefix != string.Empty) { prefix += " "; }
			prefix += "MAX( " + dataColumn.ColumnName + " )";
		}

		/// <summary>
		/// Prida vzbraný sloupec do výběru. Sloupec se do sql přidá v tomto tvaru "Table.<column_name>"
		/// </summary>
		/// <param name="dataColumn">sloupec</param>
		/// <returns>pozice přidaného sloupce ve výběru.</returns>
		public int Add(System.Data.DataColumn dataColumn)
		{
			// Caption holds the emitted column text and Prefix the table alias; the ColumnName is
			// only a unique key.
			DataColumn column = columns.Add(dataColumn.ColumnName, dataColumn.DataType);
			column.Caption= dataColumn.ColumnName;
			column.Prefix = dataColumn.Table.Prefix;
			return columns.Count - 1;
		}

		public int Add(System.Data.DataRelation relation, System.Data.DataColumn dataColumn)
		{
			// Alias is relation name plus table name, matching the prefix AddRelation and
			// Join.Tables assign to tables in a relation.
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			DataColumn column = columns.Add(alias, dataColumn.DataType);
			column.Caption= dataColumn.ColumnName ;
			column.Prefix = prefix;
			return columns.Count - 1;
		}

		public int Add(string alias, System.Data.DataColumn dataColumn)
		{
			// An empty alias falls back to the table's own Prefix.
			if (alias == string.Empty)
			{
				return Add(dataColumn);
			}
			string prefix = alias;
			string aliasChild = prefix + dataColumn.ColumnName;
			DataColumn column = columns.Add(aliasChild, dataColumn.DataType);
			column.Caption= dataColumn.ColumnName ;
			column.Prefix = prefix;
			return columns.Count - 1;
		}

		/// <summary>
		/// Najde sloupec v odpovídající danému jménu.
		/// </summary>
		/// <param name="columnName">Jméno sloupce podle kterého se má hledat</param>
		/// <returns>Pokud sloupec s daným jménem existuje tak index sloupce do této kolekce jinak -1. Nenalezl sloupec</returns>		
		public int Find(string columnName)
		{
			for (int i=0; i<columns.Count; i++)
			{ 
				if (columns[i].ColumnName == columnName)
				{
					return i;
				}
			}
			return -1;
		}

		#endregion

		#endregion
	}
}
