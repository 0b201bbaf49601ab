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
			// The column is added with an expression equal to its own name.
			columns.Add(dataColumn.ColumnName, dataColumn.DataType, dataColumn.ColumnName);
		}
		
		public void Add(System.Data.DataRelation relation, System.Data.DataColumn dataColumn)
		{
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			// Expression is alias.column, e.g. relation R1 on table T gives R1T.col.
			string expression = prefix + "." + dataColumn.ColumnName;
			columns.Add(alias, dataColumn.DataType, expression);
		}
		#endregion

		#endregion


	}
}
