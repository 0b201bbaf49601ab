/*
 * Reads the KanSys row whose nKanSys equals kisKanSysDateGPS and exposes its HodnKanSys value as
 * DateGPS. A missing row throws, while an empty stored value leaves DateGPS at DateTime(0). The
 * reader is closed and a step is added on every exit path.
 */
using System;
using System.Data.SqlClient;


using Jalvarix.Lanvotor.KanDb;
using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.Kis.Db
{
	/// <summary>
	/// KtDbProcess, pro načtení data přečtení GPS.
	/// </summary>
	public class ReadGpsDate : KisDbCommand
	{
		/// <summary>
		/// DateTime(0) is zero ticks. It is the value DateGPS keeps when nothing parseable has been
		/// read.
		/// </summary>
		private DateTime dateGPS = new DateTime( 0 );
		
		/// <summary>
		///  Datum načtení GPS
		/// </summary>
		public DateTime DateGPS
		{
			get { return( this.dateGPS ); }
		}


		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="transaction"></param>
		public ReadGpsDate( DbTransaction transaction ) : base( transaction ) {}
		
		/// <summary>
		/// Vykonat
		/// </summary>
		public override void Action()
		{
			// The value is reset at the start of each run, so a repeated Action on the same
			// instance cannot keep an earlier date when this run stores nothing.
			dateGPS = new DateTime( 0 );
			
			DbReader reader = new DbReader(DbTransaction);
			try
			{
				KanSysDataTable tKanSys = new KanSysDataTable();
				SQLSelect select = reader.SQLSelect;
				select.From.BaseTable = tKanSys;
				select.List.Add( tKanSys.HodnKanSysColumn );
				select.Where.Add( tKanSys.nKanSysColumn, "=", kisKanSysDateGPS );
				// If no row matches, the exception below leaves through the finally block, which
				// still closes the reader and adds the step.
				if( ! reader.Read() )
				{
					throw( new Exception( "V parametrech tabulky KanSys se nenašel parametr pro datum a čas přečtení GPS, neproběhla inicializace databáze !" ) );
				}
				string datum = reader[0].ToString();
				if( datum == string.Empty )
				{
					return;
				}
				// Convert.ToDateTime parses with the current culture. Text it cannot parse throws
				// FormatException, and dateGPS stays DateTime(0).
				dateGPS = Convert.ToDateTime( datum );
			}
			finally
			{
				reader.Close();
				AddStep();
			}
		}
	}
}
