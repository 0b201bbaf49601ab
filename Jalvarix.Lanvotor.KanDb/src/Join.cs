/*
 * Links a foreign-key column to a primary-key column with a DataRelation, first bringing both
 * tables into one DataSet. It also gives each table a Prefix, which SQLSelect writes as the
 * table's SQL alias. Tables already in two different DataSets are refused with an exception.
 */
using System;
using System.Data;

namespace Jalvarix.Lanvotor.KanDb
{
	/// <summary>
	/// Trida pro usnadneni prace s relationami mezi dvema tabulkami. JOIN vyuziva relation pro jendu tabulku, 
	/// tato trida je navic
	/// </summary>
	public class Join
	{
		#region Static Methods

		public static System.Data.DataRelation Tables(System.Data.DataColumn fkColumn, System.Data.DataColumn pkColumn)
		{
			return Tables("", fkColumn, pkColumn);
		}

		/// <summary>
		/// The DataSet cases are: neither table has one, so a new DataSet gets both; only one table
		/// has one, so the other table joins it; both share one, so it is reused; they differ, so
		/// an exception is thrown.
		/// </summary>
		public static System.Data.DataRelation Tables(string relationName, System.Data.DataColumn fkColumn, System.Data.DataColumn pkColumn)
		{
			System.Data.DataTable parentTable = pkColumn.Table;
			System.Data.DataTable childTable = fkColumn.Table;
			System.Data.DataSet dataSet = null;

			System.Data.DataSet dpk = parentTable.DataSet;
			System.Data.DataSet dfk = childTable.DataSet;

			if (dpk == null)
			{
				if (dfk == null)
				{
					dataSet = new DataSet();
					dataSet.Tables.Add(parentTable);
					dataSet.Tables.Add(childTable);
				}
				else
				{
					dfk.Tables.Add(parentTable);
					dataSet = dfk;
				}
			}
			else
			{
				dataSet = dpk;
				if (dfk == null)
				{
					dpk.Tables.Add(childTable);
				}
				else if (dpk != dfk)
				{
					throw new Exception(abortNoJoinDiffDataSet);
				}
			}
			System.Data.DataRelation relation = null;
			if (relationName == string.Empty)
			{
				// With an empty name, DataSet generates one such as Relation1, and the prefixes
				// below then read, for example, Relation1Orders.
				relation = dataSet.Relations.Add(pkColumn, fkColumn);
			}
			else
			{
				relation = dataSet.Relations.Add(relationName, pkColumn, fkColumn);
			}
			
			// pri priprave sql je nutne umoznit prefixovat (alias tabulek)
			if (parentTable.Prefix == string.Empty)
			{
				parentTable.Prefix = relation.RelationName + parentTable.TableName;
			}
			if (childTable.Prefix == string.Empty)
			{
				childTable.Prefix = relation.RelationName + childTable.TableName;
			}
			return relation;
		}
		#endregion

		#region Privatni promenne a konstanty

		private const string abortNoJoinDiffDataSet = "Nelze spojit tabulky s různými datasety !";

		#endregion
	}
}
