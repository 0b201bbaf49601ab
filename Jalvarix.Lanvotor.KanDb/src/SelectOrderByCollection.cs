/*
 * Collects ORDER BY items for SQLSelect as DataColumns in a private DataTable. Caption holds the
 * column name, optionally followed by " ASC" or " DESC", and Prefix holds the table alias formed
 * from the relation name and table name. SQLSelect.OrderByClause writes the items in insertion
 * order, separated by commas.
 */
using System.Data;

namespace Jalvarix.Lanvotor.KanDb
{	
	public class SelectOrderByCollection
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

		private DataTable table = new DataTable();

		#endregion

		#endregion

		#region Konstruktor

		public SelectOrderByCollection()
		{
			columns = this.table.Columns;
		}

		#endregion

		#region Metody

		#region Public methods

		public void Add(System.Data.DataColumn dataColumn)
		{
			// The source column name becomes the DataTable column name, so adding the same
			// unprefixed column twice throws DuplicateNameException.
			DataColumn column = columns.Add(dataColumn.ColumnName, dataColumn.DataType);
			column.Caption = dataColumn.ColumnName;
		}

		public void Add(System.Data.DataRelation relation, System.Data.DataColumn dataColumn)
		{
			// Example: relation R1, table Orders and column Date give the internal name
			// R1OrdersDate and the output R1Orders.Date.
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			DataColumn column = columns.Add(alias, dataColumn.DataType);
			column.Caption= dataColumn.ColumnName; 
			column.Prefix = prefix;
		}

		public void AddASC(System.Data.DataColumn dataColumn)
		{
			DataColumn column = columns.Add(dataColumn.ColumnName, dataColumn.DataType);
			// Written without a prefix, for example "Date ASC".
			column.Caption = dataColumn.ColumnName + " ASC"; 
		}

		public void AddASC(System.Data.DataRelation relation, System.Data.DataColumn dataColumn)
		{
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			DataColumn column = columns.Add(alias, dataColumn.DataType);
			column.Caption= dataColumn.ColumnName + " ASC";  
			column.Prefix = prefix;
		}

		public void AddDESC(System.Data.DataColumn dataColumn)
		{
			DataColumn column = columns.Add(dataColumn.ColumnName, dataColumn.DataType);
			column.Caption = dataColumn.ColumnName + " DESC"; 
		}

		public void AddDESC(System.Data.DataRelation relation, System.Data.DataColumn dataColumn)
		{
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			// Example: relation R1 on Orders with column Date writes R1Orders.Date DESC.
			DataColumn column = columns.Add(alias, dataColumn.DataType);
			column.Caption= dataColumn.ColumnName + " DESC";  
			column.Prefix = prefix;
		}
		#endregion

		#endregion

	}
}
