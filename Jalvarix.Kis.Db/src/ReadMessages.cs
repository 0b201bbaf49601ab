/*
 * Reads every received SMS from one open GSMModul session and stores each valid one as a new
 * ZpravyPri row. Every slot that was read is then deleted from the module. FindNUzlu runs first
 * because its nUzlu goes into every row. FindOdesilatel, FindNZpravyMulti and MaxPk, built on the
 * same transaction, run per stored message inside LogReading. Parts of a multipart message share
 * one nZpravyMulti, looked up first in the zpravyNMulti list built during this Action and then
 * through FindNZpravyMulti. Read failures for single slots go into ErrorMessages instead of being
 * thrown.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.GSM;
using static Jalvarix.Kis.Db.WIDB;

namespace Jalvarix.Kis.Db
{
	/// <summary>
	/// KtDbProcess, pro načtení a uložení přijatých zpráv.
	/// </summary>
	public class ReadMessages : KisDbCommand
	{
		private int nUzlu = 0;
		private int countMessages = 0;
		/// <summary>
		/// There is one entry per slot returned by ReadRecSMS, at the same position. An entry stays
		/// null when its slot was read without an exception.
		/// </summary>
		private string[] errorMessages = null;
		
		/// <summary>
		/// Count
		/// </summary>
		public int CountMessages
		{
			get { return( this.countMessages ); }
		}

		/// <summary>
		/// Errors
		/// </summary>
		public string[] ErrorMessages
		{
			get { return( this.errorMessages ); }
		}

		
		// zprávy Multi
		private ArrayList zpravyNMulti = new ArrayList();
		// procesy
		private FindNUzlu findNUzlu = null;
		private FindOdesilatel findOdesilatel = null;
		private FindNZpravyMulti findNZpravyMulti = null;
		private MaxPk maxPk = null;


		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="transaction"></param>
		public ReadMessages( DbTransaction transaction ) : base( transaction ) 
		{
			this.maxPk = new MaxPk( transaction );
			this.findNUzlu = new FindNUzlu( transaction );
			this.findOdesilatel = new FindOdesilatel( transaction );
			this.findNZpravyMulti = new FindNZpravyMulti( transaction );
		}
		
		/// <summary>
		/// Příprava kroků
		/// </summary>
		protected override void PrepareSteps()
		{
			// A single step covers the whole read. It is matched by the one AddStep call in
			// Action.
			SetCountSteps( 1 );
		}
		
		/// <summary>
		/// Vykonat
		/// </summary>
		public override void Action()
		{
			findNUzlu.Execute();
			nUzlu = findNUzlu.NUzlu;
			
			// zprávy multi
			zpravyNMulti.Clear();
			// The count and the multipart list are reset on each run, so results and groupings
			// from an earlier Action do not carry over.
			countMessages = 0;

			// stream
			GSMModul gsmModul = new GSMModul();
			gsmModul.Open();
			try
			{
				// čtení
				bool readed = false;
				ArrayList recArray = gsmModul.ReadRecSMS();
				// The array is sized to the slot count so that errIndex, which advances once per
				// slot, addresses the same position as the slot in recArray.
				errorMessages = new string[recArray.Count];
				int errIndex = 0;
				foreach( int i in recArray )
				{
					SMSRecord record = ReadOneSMS( gsmModul, i, errIndex );
					// A slot whose read threw comes back as the empty SMSRecord("") from
					// ReadOneSMS. Only non-empty received records that are SMS are stored and
					// counted.
					if( !record.IsEmpty  && record.IsRec )
					{
						if( record.IsSMS )
						{
							LogReading( record );
							readed = true;
							countMessages++;
						}
					}
					// The slot is deleted whether it was stored, skipped or failed to read. If
					// LogReading throws, this delete is not reached, and the finally block still
					// closes the module.
					gsmModul.DeleteSMS( i );
					errIndex++;
				}
				
				// uvolnit vyhledávání
				if( !readed )
				{
					// When nothing was stored, these helpers never ran in LogReading, so their
					// steps are marked complete through SetAllSteps.
					maxPk.SetAllSteps();
					findOdesilatel.SetAllSteps();
					findNZpravyMulti.SetAllSteps();
				}
				AddStep();
			}
			finally
			{
				gsmModul.Close();
			}
		}

		
		/// <summary>
		/// Čtení jedné záznamu
		/// </summary>
		private SMSRecord ReadOneSMS( GSMModul gsm, int index, int errIndex )
		{
			// This empty record is returned when ReadSMS throws. The exception text is saved at
			// errIndex instead of being thrown.
			SMSRecord record = new SMSRecord("");
			try
			{
				record = gsm.ReadSMS( index );
			}
			catch( Exception exc )
			{
				errorMessages[errIndex] = exc.Message;
			}
			return( record );
		}

		/// <summary>
		/// Ulož čtenou zprávu.
		/// </summary>
		/// <param name="record"></param>
		private void LogReading( SMSRecord record )
		{
			// vyhledání odesilatele
			findOdesilatel.Spojeni = record.Number;
			findOdesilatel.Execute();
			Pdu pdu = record.Pdu;
			// vyhledání nebo vytvoření NZpravyMulti
			int nZpravyMulti = 0;
			// Only parts with MultiOrder above 1 search for an existing group. A first part falls
			// through with 0 and gets a new group at the pk assigned below.
			if( pdu.MultiOrder > 1 )
			{
				foreach( ZpravyMulti multi in zpravyNMulti )
				{
					if( multi.Number == record.Number && multi.MultiReference == pdu.MultiReference )
					{
						nZpravyMulti = multi.NZpravyMulti;
						break;
					}
				}
				// The group was not seen earlier in this run, so the database is asked. If that
				// also yields 0, the group id becomes this message's pk.
				if( nZpravyMulti == 0 )
				{
					findNZpravyMulti.NUzlu = nUzlu;
					findNZpravyMulti.Number = record.Number;
					findNZpravyMulti.MultiReference = pdu.MultiReference;
					findNZpravyMulti.Execute();
					nZpravyMulti = findNZpravyMulti.NZpravyMulti;
				}
			}
			
			// Novy pk tabulka
			ZpravyPriDataTable table = new ZpravyPriDataTable();
			ZpravyPriRow row = table.NewZpravyPriRow();
			maxPk.Table = table;
			maxPk.Execute();
			// The new key is the current maximum plus one. For example, a maximum of 41 gives pk
			// 42.
			int pk = maxPk.MaxValue + 1;            
		
			// set pk
			DateTime time = DateTime.Now;
		
			// The id is left-padded with zeros to five characters, so 42 becomes "00042". A pk of
			// five or more digits is used unchanged.
			string id = pk.ToString();
			while( id.Length < 5 ) id = "0" + id;

			string gNZpravyPri = Guid.NewGuid().ToString( "D" );
			gNZpravyPri = gNZpravyPri.ToUpper();

			// multi
			if( nZpravyMulti == 0 )
			{
				// A new group uses the message's own pk as its id. It is remembered for later
				// parts only when MultiOrder is above 0. For example, part 1 with pk 42 is stored
				// as group 42, and part 2 with the same number and reference then finds 42.
				nZpravyMulti = pk;
				if( pdu.MultiOrder > 0 )
				{
					ZpravyMulti multi = new ZpravyMulti();
					multi.NZpravyMulti = nZpravyMulti;
					multi.Number = record.Number;
					multi.MultiReference = pdu.MultiReference;
					zpravyNMulti.Add( multi );
				}
			}
			// hlavicka
			row[table.nZpravyPriColumn] = pk;
			row[table.DatVytvoreniColumn] = record.SMSDateTime;
			row[table.DatPrijetiColumn] = time;
			row[table.gZpravyPriColumn] = gNZpravyPri;
			row[table.IdeZpravyColumn] = id;
			row[table.KodSpojeColumn] = record.Number;
			row[table.nUzluColumn] = nUzlu;
			// text zprávy
			string text = record.Text;
			// Text longer than 160 characters is cut to its first 160.
			if( text.Length > 160 ) text = text.Substring( 0, 160 );
			row[table.TextZpravyColumn] = text;
			// nZpravyMulti
			row[table.nZpravyMultiColumn] = nZpravyMulti;
			// odesilatel
			row[table.OdesilatelColumn] = findOdesilatel.Odesilatel;
			// multi
			if( pdu.Multi )
			{
				// The multipart columns are filled only when pdu.Multi is set. Otherwise the row
				// keeps the table defaults.
				row[table.JeMultiSmsColumn] = "A";
				row[table.MultiRefColumn] = pdu.MultiReference;
				row[table.MultiMnoColumn] = pdu.MultiCount;
				row[table.MultiPorColumn] = pdu.MultiOrder;
			}
			// wdb
			row[table.w_datinsColumn] = time;
			row[table.w_datupdColumn] = time;
			row[table.w_osoinsColumn] = "KisGsmServer";
			row[table.w_osoupdColumn] = "KisGsmServer";
			row[table.w_delColumn] = "A";
			row[table.w_updColumn] = "A";
			// vkládání bez uvolnění pk
			table.AddZpravyPriRow( row );
			// The pk computed above is inserted as given. The row is then removed from the local
			// table once the insert has run.
			ExecuteInsertNoPk( table ); 
			table.Rows.Remove( row );

		}
	}
}
