/*
 * Sends the pending outgoing messages for one nUzlu, at most nMaxZprav (10) per run. PrepareSteps
 * runs CountZpravyOde in a separate transaction; it takes the pending count and nUzlu from it and
 * sets the step count and row limit. Action uses those values to read the waiting ZpravyOde rows
 * in nZpravyOde order into parallel lists. Each row is then sent by one reused SendOneMessage on
 * its own transaction. Action gathers the number sent and one error text per row.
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
	/// KtDbProcess, pro odeslání zpráv.
	/// </summary>
	public class SendMessages : KisDbCommand
	{
		/// <summary>
		/// This is the number of rows handled in this run: the pending count, capped at nMaxZprav.
		/// </summary>
		private int nCntZprav = 0;
		private int nSteps = 0;
		private int nUzlu = 0;
		private int countMessages = 0;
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


		/// <summary>
		/// Maximální počet zpráv.
		/// </summary>
		private int nMaxZprav = 10;
		/// <summary>
		/// Max chyb
		/// </summary>
		private int pocetChybMax = 1;
		/// <summary>
		/// Max chyb
		/// </summary>
		public int PocetChybMax
		{
			// The value is write-only. Action hands it to every SendOneMessage as the limit of
			// failed attempts.
			set { this.pocetChybMax = value; }
		}
		

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="transaction"></param>
		public SendMessages( DbTransaction transaction ) : base( transaction ) {}

		
		/// <summary>
		/// Příprava kroků
		/// </summary>
		protected override void PrepareSteps()
		{
			// The count runs in its own DbTransaction created from the same connection string, and
			// ExecuteWait completes it before its results are read.
			DbTransaction localTransaction = new DbTransaction( base.DbTransaction.ConnectionString );
			CountZpravyOde process = new CountZpravyOde( localTransaction );
			localTransaction.ExecuteWait();
			
			nCntZprav = process.CountZpravyOdeReady;
			// The pending count is capped. For example, 25 pending messages give nCntZprav 10 and
			// 10 steps.
			if( nCntZprav > nMaxZprav )
			{
				nCntZprav = nMaxZprav;
			}
			nSteps = nCntZprav;
			nUzlu = process.NUzlu;

			SetCountSteps( nSteps );
		}
		
		/// <summary>
		/// Vykonat
		/// </summary>
		public override void Action()
		{
			ZpravyOdeDataTable table = new ZpravyOdeDataTable();

			// zjištění zpráv
			DbReader reader = new DbReader( DbTransaction );
			SQLSelect sql = reader.SQLSelect;
			sql.List.Add( table.nZpravyOdeColumn );
			sql.List.Add( table.TypZpravyColumn );
			sql.List.Add( table.KodSpojeColumn );
			sql.List.Add( table.TextZpravyColumn );
			sql.List.Add( table.PotvrditColumn );
			sql.List.Add( table.JeMultiSmsColumn );
			sql.List.Add( table.MultiMnoColumn );
			sql.List.Add( table.MultiPorColumn );
			sql.List.Add( table.MultiRefColumn );
			sql.List.Add( table.PocetChybDosColumn );
			sql.From.BaseTable = table;
			sql.Where.Add( table.nUzluColumn, "=", nUzlu );
			sql.Where.AddAND();
			// Only rows of this nUzlu that are in state kisStavZpravyCeka are selected, oldest
			// nZpravyOde first.
			sql.Where.Add( table.StavZpravyColumn, "=", kisStavZpravyCeka );
			sql.OrderBy.AddASC( table.nZpravyOdeColumn );
			// These are parallel lists: index i in every list belongs to the same row. nSteps is
			// used only as their starting capacity.
			ArrayList arNZpravyOde = new ArrayList( nSteps );
			ArrayList arTypZpravy = new ArrayList( nSteps );
			ArrayList arKodSpoje = new ArrayList( nSteps );
			ArrayList arTextZpravy = new ArrayList( nSteps );
			ArrayList arPotvrdit = new ArrayList( nSteps );
			ArrayList arJeMultiSMS = new ArrayList( nSteps );
			ArrayList arMultiMno = new ArrayList( nSteps );
			ArrayList arMultiPor = new ArrayList( nSteps );
			ArrayList arMultiRef = new ArrayList( nSteps );
			ArrayList arPocetChybDos = new ArrayList( nSteps );
			int readed = 0;
			while( reader.Read() )
			{
				arNZpravyOde.Add( Convert.ToInt32( reader[0] ) );
				arTypZpravy.Add( Convert.ToInt32( reader[1] ) );
				arKodSpoje.Add( Convert.ToString( reader[2] ) );
				arTextZpravy.Add( Convert.ToString( reader[3] ) );
				arPotvrdit.Add( Convert.ToString( reader[4] ) );
				arJeMultiSMS.Add( Convert.ToString( reader[5] ) );
				arMultiMno.Add( Convert.ToString( reader[6] ) );
				arMultiPor.Add( Convert.ToString( reader[7] ) );
				arMultiRef.Add( Convert.ToString( reader[8] ) );
				arPocetChybDos.Add( Convert.ToString( reader[9] ) );
				readed++;
				// Reading stops once nCntZprav rows are collected. If fewer rows come back, the
				// send loop below handles only those.
				if( readed == nCntZprav ) break;
			}

			// odeslat zprávy
			DbTransaction localTransaction = new DbTransaction( base.DbTransaction.ConnectionString );
			// sendOne is bound to localTransaction, and each ExecuteWait below runs it with the
			// values set just before. Every property is set again on each pass, so nothing carries
			// over from the previous row.
			SendOneMessage sendOne = new SendOneMessage( localTransaction );
			errorMessages = new string[arNZpravyOde.Count];
			for( int i = 0; i < arNZpravyOde.Count ; i++ )
			{
				// reset
				sendOne.NZpravyOde = Convert.ToInt32( arNZpravyOde[i] );
				sendOne.TypZpravy = Convert.ToInt32( arTypZpravy[i] );
				sendOne.Spojeni = Convert.ToString( arKodSpoje[i] );
				sendOne.Text = Convert.ToString( arTextZpravy[i] );
				// Only the text "A" gives true. Any other value, including an empty one, gives
				// false.
				sendOne.Potvrdit = Convert.ToString( arPotvrdit[i] ) == "A";
				sendOne.JeMulti = Convert.ToString( arJeMultiSMS[i] ) == "A";
				sendOne.MultiMno = Convert.ToInt32( arMultiMno[i] );
				sendOne.MultiPor = Convert.ToInt32( arMultiPor[i] );
				sendOne.MultiRef = Convert.ToInt32( arMultiRef[i] );
				// An empty text for the earlier error count is treated as 0 failed attempts.
				if( arPocetChybDos[i] == DBNull.Value || ( arPocetChybDos[i].ToString().Length == 0 ) )
				{
					sendOne.PocetChybDos = 0;
				}
				else
				{
					sendOne.PocetChybDos = Convert.ToInt32( arPocetChybDos[i] );
				}
				sendOne.PocetChybMax = this.pocetChybMax;
				localTransaction.ExecuteWait();
				if( sendOne.IsSent ) 
				{
					countMessages++;
				}
				// The error text is empty when sending succeeded.
				errorMessages[i] = sendOne.ErrorSent;
				// One step is added per processed row, which matches nSteps when as many rows were
				// read as were counted.
				AddStep();
			}
		}

	}
}
