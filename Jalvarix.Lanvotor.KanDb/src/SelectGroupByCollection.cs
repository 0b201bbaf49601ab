using System.Data;

namespace Jalvarix.Lanvotor.KanDb
{	
	public class SelectGroupByCollection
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

		public SelectGroupByCollection()
		{
			columns = this.table.Columns;
		}

		#endregion

		#region Metody

		#region Public methods

		public void Add(System.Data.DataColumn dataColumn)
		{
			// Caption holds the column name to emit, as in the order-by collection.
			DataColumn column = columns.Add(dataColumn.ColumnName, dataColumn.DataType);
			column.Caption = dataColumn.ColumnName;
		}
		
		public void Add(System.Data.DataRelation relation, System.Data.DataColumn dataColumn)
		{
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			// Emitted as alias.column, e.g. relation R1 on table T gives R1T.col.
			DataColumn column = columns.Add(alias, dataColumn.DataType);
			column.Caption = dataColumn.ColumnName;
			column.Prefix = prefix;
		}
		#endregion

		#endregion


	}
}
