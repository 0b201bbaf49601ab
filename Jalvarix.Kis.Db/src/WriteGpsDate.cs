/*
 * Writes DateGPS into HodnKanSys of the KanSys row whose primary key equals kisKanSysDateGPS,
 * using a parameterized UPDATE. This is the value that ReadGpsDate reads back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Jalvarix.Lanvotor.KanDb;
using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.Kis.Db
{
	/// <summary>
	/// KtDbProcess, pro uložení data přečtení GPS.
	/// </summary>
	public class WriteGpsDate : KisDbCommand
	{
		/// <summary>
		/// If DateGPS is never set, DateTime(0) is what gets written.
		/// </summary>
		private DateTime dateGPS = new DateTime( 0 );
		/// <summary>
		///  Datum načtení GPS
		/// </summary>
		public DateTime DateGPS
		{
			set { this.dateGPS = value; }
		}


		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="transaction"></param>
		public WriteGpsDate( DbTransaction transaction ) : base( transaction ) {}
		
		/// <summary>
		/// Vykonat
		/// </summary>
		public override void Action()
		{
			try
			{
				KanSysDataTable tKanSys = new KanSysDataTable();
				Command.Parameters.Clear();
				string sql = "";
				DataColumn column = tKanSys.HodnKanSysColumn;
				sql += column.ColumnName + "=" + SQLBuilder.GetParamPointer( column );
				SQLBuilder.AddParam( Command, column, dateGPS);
				sql = "UPDATE " + tKanSys.TableName + " SET " + sql; 
				// The key is matched on the table's first primary-key column, with
				// kisKanSysDateGPS appended as a literal.
				sql += " WHERE " + tKanSys.PrimaryKey[0].ColumnName + "=" + kisKanSysDateGPS.ToString() ;
				Command.CommandText = sql;
				// If no row matches, the update changes nothing, and the affected-row count is not
				// checked.
				Command.ExecuteNonQuery();
			}
			finally
			{
				// AddStep runs even when the update throws.
				AddStep();
			}
		}
	}
}
