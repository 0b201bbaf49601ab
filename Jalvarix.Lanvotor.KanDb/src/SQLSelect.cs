/*
 * Builds SELECT statement text from separate collections for the column list, FROM with joins,
 * WHERE, GROUP BY, HAVING and ORDER BY. It also copies its parameters into an IDbCommand. Each
 * collection stores its items as DataColumns: Caption holds the text to write and Prefix the table
 * alias, which are joined with a dot. Select concatenates the clauses in SQL order, and any clause
 * with nothing to add returns an empty string. In this class GroupByClause and HavingClause always
 * return empty text.
 */
using System;
using System.Data;
using System.Text;
using Jalvarix.Lanvotor.Tools;


namespace Jalvarix.Lanvotor.KanDb
{	
	public class SQLSelect
	{		

		#region Vlastnosti

		#region Private Members

		/// <summary>
		/// Read only by the ProviderType, DatabaseType and IDbConnectionString getters.
		/// </summary>
		private Jalvarix.Lanvotor.Tools.IDbConnectionString connectionString;
		private SelectListCollection list = new SelectListCollection();
		private SelectFromCollection from = new SelectFromCollection();
		private SelectConditionCollection where = new SelectConditionCollection();
		private SelectGroupByCollection groupBy = new SelectGroupByCollection();
		private SelectConditionCollection having = new SelectConditionCollection();
		private SelectOrderByCollection orderBy = new SelectOrderByCollection();

		/// <summary>
		/// Values may be nested SQLSelect objects, whose own parameters SetCommandParameters adds
		/// in their place.
		/// </summary>
		protected ParameterCollection parameters;
		public ParameterCollection Parameters
		{
			get 
			{
				return parameters;
			}
		}
		#endregion

		#region Citelne Vlastnosti

		public SelectListCollection List
		{
			get { return list; }
			set { list = value; }
		}

		public SelectFromCollection From
		{
			get { return from; }
			set { from = value; }
		}

		public SelectConditionCollection Where
		{
			get { return where; }
			set { where = value; }
		}

		public SelectGroupByCollection GroupBy
		{
			get { return groupBy; }
			set { groupBy = value; }
		}

		public SelectConditionCollection Having
		{
			get { return having; }
			set { having = value; }
		}

		public SelectOrderByCollection OrderBy
		{
			get { return orderBy; }
			set { orderBy = value; }
		}

		public Jalvarix.Lanvotor.Tools.ProviderTypes ProviderType
		{
			get 
			{
				return connectionString.ProviderType;
			}
		}

 		public Jalvarix.Lanvotor.Tools.DatabaseTypes DatabaseType
		{
			get 
			{
				return connectionString.DatabaseType;
			}
		}

 		public Jalvarix.Lanvotor.Tools.IDbConnectionString IDbConnectionString
		{
			get 
			{
				return connectionString;
			}
		}
		#endregion

		#endregion

		#region Konstruktor

		public SQLSelect(Jalvarix.Lanvotor.Tools.IDbConnectionString dbConnectionString)
		{
			connectionString = dbConnectionString;
			parameters = new ParameterCollection();
		}

		#endregion

		#region Metody

		#region Public methods

		/// <summary>
		/// Example: list column Id with Prefix O, and From.BaseTable Orders with Prefix O, give
		/// "SELECT O.Id FROM Orders AS O".
		/// </summary>
		public string Select()
		{
			string sql = ListClause();
			sql += FromClause();
			sql += WhereClause();
			sql += GroupByClause();
			sql += HavingClause();
			sql += OrderByClause();

			return sql;
		}

		public virtual string ListClause()
		{
			// With no columns and no aggregate prefix, no SELECT keyword is written at all.
			if ((List.Columns.Count == 0) && (List.Prefix == string.Empty))
			{
				return string.Empty;
			}
			StringBuilder sql = new StringBuilder("SELECT ");

			if (List.Prefix != string.Empty)
			{
				sql.Append(List.Prefix);
				sql.Append(" ");
			}

			foreach (System.Data.DataColumn column in List.Columns)
			{
				if (column.Prefix != string.Empty)
				{ 
					sql.Append(column.Prefix + ".");
				}
				sql.Append(column.Caption + ",");
			}

			// Drops the trailing comma. When only an aggregate was added, it drops the space after
			// it instead, so "SELECT COUNT(*) " becomes "SELECT COUNT(*)".
			sql = sql.Remove(sql.Length - 1, 1); // koncova carka

			return sql.ToString();
		}		

		public virtual string FromClause()
		{
			string sql = " FROM ";

			// With no relations, only BaseTable is written, aliased when it has a Prefix; with no
			// base table either, FROM is omitted.
			if ((From.Relations == null) || (From.Relations.Count == 0))
			{
				if (From.BaseTable != null)
				{
					if (From.BaseTable.Prefix != string.Empty)
					{
						return sql + From.BaseTable.TableName + AS() + From.BaseTable.Prefix;
					}
					else
					{
						return sql + From.BaseTable.TableName;
					}
				}
				else
				{
					return string.Empty;
				}
			}

			string from = "";

			// The first relation's child table opens the FROM list, and each relation then joins
			// its parent table on the first column pair only. Example: relation R1 from
			// Orders.CustomerId to Customers.Id, left outer, gives " FROM Orders AS R1Orders LEFT
			// OUTER JOIN Customers AS R1Customers ON R1Orders.CustomerId = R1Customers.Id".
			// GetJoin needs the JOIN extended property that SelectFromCollection sets on each
			// relation.
			foreach (System.Data.DataRelation relation in From.Relations)
			{
				if (from == string.Empty)
				{
					from = relation.ChildTable.TableName + AS() + relation.ChildTable.Prefix;
					sql += from;
				}

				sql += " " + From.GetJoin(relation) + " ";
				sql += relation.ParentTable.TableName + AS() + relation.ParentTable.Prefix;
				sql += " ON ";
				sql += relation.ChildTable.Prefix + "." + relation.ChildColumns[0].ColumnName;
				sql += " = ";
				sql += relation.ParentTable.Prefix + "." + relation.ParentColumns[0].ColumnName;
				sql += " ";
			}

			sql = sql.Remove(sql.Length -1, 1); // koncova mezera z cyklu

			return sql;
		}

		public virtual string WhereClause()
		{
			if (Where.Columns.Count == 0)
			{
				return string.Empty;
			}

			string sql = " WHERE ";
			// Items are only separated by one space, so AND, OR and brackets must be added as
			// items of their own.
			foreach (System.Data.DataColumn column in Where.Columns)
			{
				if (column.Prefix != string.Empty)
				{ 
					sql += column.Prefix + ".";
				}

				sql += column.Caption + " ";
			}

			sql = sql.Remove(sql.Length - 1, 1); // koncova mezera
			return sql;
		}

		public virtual string GroupByClause()
		{
			return string.Empty;
		}

		public virtual string HavingClause()
		{
			return string.Empty;
		}

		public virtual string OrderByClause()
		{
			if (OrderBy.Columns.Count == 0)
			{
				return string.Empty;
			}

			string sql = " ORDER BY ";
			// Example: items "Date DESC" with Prefix R1Orders and "Id" give " ORDER BY
			// R1Orders.Date DESC,Id".
			foreach (System.Data.DataColumn column in OrderBy.Columns)
			{
				if (column.Prefix != string.Empty)
				{ 
					sql += column.Prefix + ".";
				}

				sql += column.Caption + ",";
			}

			sql = sql.Remove(sql.Length - 1, 1); // koncova carka
			return sql;
		}

		/// <summary>
		/// Nested selects are called with clear set to false, so parameters already added by the
		/// outer select are kept.
		/// </summary>
		public void SetCommandParameters(System.Data.IDbCommand command, bool clear)
		{
			if (clear)
			{
				command.Parameters.Clear();
			}

			for (int i=0; i<parameters.Count; i++)
			{
				Parameter parameter = parameters[i];
				string parameterName = parameter.Name;
				object parameterValue = parameter.Value;

				// Skips a value whose runtime type is exactly System.Object, a bare object used as
				// "not set". A null Value makes GetType throw here.
				if (parameterValue.GetType().ToString() == typeof(System.Object).ToString())
				{ 
					continue; // nebudeme pridavat hodnoty ktre nejsou nastavene
				}

				// ak je to subselect
				SQLSelect subSelect = parameterValue as SQLSelect;
				if (subSelect != null)
				{
					subSelect.SetCommandParameters(command, false);
					continue; // prvky uz se pridali z pred vet
				}

				// priprava prametru commandu
				IDbDataParameter commandParameter = command.CreateParameter();

				commandParameter.ParameterName = parameterName;
				commandParameter.Direction = ParameterDirection.Input;
				// DbType follows the value's runtime type through DbTypeConversion.
				commandParameter.DbType = DbTypeConversion.SystemType2SqlType(parameterValue.GetType());
				
				commandParameter.Value = parameterValue;
				if (parameterValue is string)
				{
					// Size is the string's length, so "abc" gives 3.
					commandParameter.Size = ((string)parameterValue).Length;
				}

				// a pridame Object parametru do commandu
				command.Parameters.Add(commandParameter);
			}
		}

		#endregion

		#region Private methods

		private string AS()
		{
			return " AS ";
		}

		#endregion

		#endregion

	}
}
