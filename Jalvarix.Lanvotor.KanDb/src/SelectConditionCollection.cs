/*
 * Collects WHERE or HAVING items for SQLSelect as DataColumns in a private DataTable. Each
 * column's Caption holds the condition text and its Prefix the table alias. The value overloads
 * build the caption from column name, operator text and a literal from
 * SQLBuilder.GetSQLValueString. Bracket and AND/OR methods add fixed text. Items are written in
 * insertion order, so callers place connectors and brackets themselves.
 */
using System;
using System.Data;

namespace Jalvarix.Lanvotor.KanDb
{
	public class SelectConditionCollection
	{
		#region Vlastnosti

		#region Privatni promenne

		/// <summary>
		/// Same object as table.Columns; the DataTable exists only to hold these items.
		/// </summary>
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

		public SelectConditionCollection()
		{
			columns = this.table.Columns;
		}

		#endregion

		#region Metody

		#region Public methods

		public void Add(System.Data.DataColumn dataColumn, string expression)
		{
			// An unnamed Add gets a generated name such as Column1, so the same column can be
			// added many times. Example: Add(Amount, " IS NULL") gives Caption "Amount IS NULL"
			// with no prefix.
			DataColumn column = columns.Add();
			column.DataType = dataColumn.DataType;
			column.Caption= dataColumn.ColumnName + expression;
		}

		public void Add(System.Data.DataRelation relation, System.Data.DataColumn dataColumn, string expression)
		{
			// Prefix is the relation name plus the table name, the same alias Join and
			// SelectFromCollection give the table, for example R1Orders.
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			DataColumn column = columns.Add();
			column.DataType = dataColumn.DataType;
			column.Caption= dataColumn.ColumnName + expression;
			column.Prefix = prefix;
		}

		public void Add(System.Data.DataColumn dataColumn, string expression, object dataValue)
		{
			DataColumn column = columns.Add();
			column.DataType = dataColumn.DataType;

			// String columns are quoted with embedded single quotes doubled (O'Neil becomes
			// 'O''Neil'), dates and guids quoted, numbers written in the invariant culture.
			string strValue = SQLBuilder.GetSQLValueString(dataValue, dataColumn.DataType);

			column.Caption = dataColumn.ColumnName + expression + strValue;
		}

		public void Add(System.Data.DataRelation relation, System.Data.DataColumn dataColumn, string expression, object dataValue)
		{
			string prefix = relation.RelationName +  dataColumn.Table.TableName;
			string alias = prefix + dataColumn.ColumnName;
			DataColumn column = columns.Add();
			column.DataType = dataColumn.DataType;

			string strValue = SQLBuilder.GetSQLValueString(dataValue, dataColumn.DataType);

			column.Caption= dataColumn.ColumnName + expression + strValue;
			column.Prefix = prefix;
		}

		public void Add(string alias, System.Data.DataColumn dataColumn, string expression, object dataValue)
		{
			// An empty alias falls back to the unprefixed overload.
			if (alias == string.Empty)
			{
				Add(dataColumn, expression, dataValue);
				return;
			}
			// kdyz nebudes pouzivat relace, tak jen nastav prefix
			string prefix = alias;
			DataColumn column = columns.Add();
			column.DataType = dataColumn.DataType;

			string strValue = SQLBuilder.GetSQLValueString(dataValue, dataColumn.DataType);

			column.Caption= dataColumn.ColumnName + expression + strValue;
			column.Prefix = prefix;
		}

		public void AddOpenBracket()
		{
			// The current count keeps names unique, which DataColumnCollection requires; added as
			// the third item, it is named OpenBracket2.
			string aliasChild = "OpenBracket" + columns.Count.ToString();
			DataColumn column = columns.Add(aliasChild, aliasChild.GetType());
			column.Caption= "(";
		}

		public void AddCloseBracket()
		{
			string aliasChild = "CloseBracket" + columns.Count.ToString();
			DataColumn column = columns.Add(aliasChild, aliasChild.GetType());
			column.Caption= ")";
		}

		public void AddOR()
		{
			string aliasChild = "OR" + columns.Count.ToString();
			DataColumn column = columns.Add(aliasChild, aliasChild.GetType());
			// AND and OR carry their own spaces because WhereClause separates items with a single
			// space.
			column.Caption= " OR ";
		}

		public void AddAND()
		{
			string aliasChild = "AND" + columns.Count.ToString();
			DataColumn column = columns.Add(aliasChild, aliasChild.GetType());
			column.Caption= " AND ";
		}
		#endregion

		#endregion
	}
}
