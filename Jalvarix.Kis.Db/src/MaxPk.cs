/*
 * Reads the highest value of a table's key column with a plain select max query. Before Execute,
 * set Table, or set both PkName and TableName. When left empty, they are taken from the table's
 * first primary key column and its TableName, and are then kept for later runs.
 */
using System;
using System.Data;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.KanCore;

namespace Jalvarix.Kis.Db
{
	public class MaxPk : KisDbCommand
	{
		private string	pkName = "";
		private DataTable table		= null;
		private string	tableName	= "";
		private int		maxValue	= 0;

		public DataTable Table
		{
			set { table = value; }
		}

		public string PkName
		{
			set	{ pkName = value; }
		}

		public string TableName
		{
			set { tableName = value; }
		}

		public int MaxValue
		{
			get { return maxValue; }
		}

	
		public MaxPk(DbTransaction transaction) : base(transaction)
		{
		
		}

		public override void Action()
		{
			if ( pkName == string.Empty )
			{
				pkName = table.PrimaryKey[0].ColumnName;
			}
			
			if ( tableName == string.Empty )
			{
				tableName = table.TableName;
			}
			
			Command.CommandText = "select max(" + pkName + ") from " + tableName;

			Object obj = Command.ExecuteScalar();

			// NULL, as from an empty table, gives 0; a null result leaves the previous value.
			if ( obj != null)
			{
				if (obj == DBNull.Value)
				{
					maxValue = 0;
				}
				else
				{
					maxValue = (int)obj;
				}
			}

			AddStep();
		}
	}
}
