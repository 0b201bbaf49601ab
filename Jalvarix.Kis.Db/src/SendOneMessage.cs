/*
 * Sends one outgoing message through a GSMModul session and writes its outcome back to the
 * matching ZpravyOde row. Callers set the write-only properties first. Action does nothing when
 * NZpravyOde is 0. SendMessage stores success, or the exception text, in isSent and errorSent
 * instead of throwing. LogSending then uses those with the error counters to pick the row's new
 * state, so the two run in that order.
 */
using System;
using System.Data.SqlClient;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.GSM;
using static Jalvarix.Kis.Db.WIDB;


namespace Jalvarix.Kis.Db
{
	/// <summary>
	/// KtDbProcess, pro uložení jedné zprávy.
	/// </summary>
	public class SendOneMessage : KisDbCommand
	{
		private int nZpravyOde = 0;
		private int typZpravy = 0;
		private string spojeni = "";
		private string text = "";
		private bool jeMulti = false;
		/// <summary>
		/// A multipart count, order and reference of 1 are the values used when the caller does not
		/// set them.
		/// </summary>
		private int multiMno = 1;
		private int multiPor = 1;
		private int multiRef = 1;
		private int pocetChybDos = 0;
		private int pocetChybMax = 1;
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="transaction"></param>
		public SendOneMessage( DbTransaction transaction ) : base( transaction ) {}


		/// <summary>
		/// Určeno
		/// </summary>
		public int NZpravyOde
		{
			set { this.nZpravyOde = value; }
		}

		/// <summary>
		/// Typ zprávy
		/// </summary>
		public int TypZpravy
		{
			set { this.typZpravy = value; }
		}

		/// <summary>
		/// Kód spoje
		/// </summary>
		public string Spojeni
		{
			set { this.spojeni = value; }
		}
		
		/// <summary>
		/// Text zprávy
		/// </summary>
		public string Text
		{
			set { this.text = value; }
		}

		/// <summary>
		/// Je multi ?
		/// </summary>
		public bool JeMulti
		{
			set { this.jeMulti = value; }
		}

		/// <summary>
		/// Mno
		/// </summary>
		public int MultiMno
		{
			set { this.multiMno = value; }
		}

		/// <summary>
		/// Pořadí multi zprávy
		/// </summary>
		public int MultiPor
		{
			set { this.multiPor = value; }
		}

		/// <summary>
		/// Reference
		/// </summary>
		public int MultiRef
		{
			set { this.multiRef = value; }
		}
		
		/// <summary>
		/// Počet chyb
		/// </summary>
		public int PocetChybDos
		{
			set { this.pocetChybDos = value; }
		}

		/// <summary>
		/// Počet chyb
		/// </summary>
		public int PocetChybMax
		{
			set { this.pocetChybMax = value; }
		}

		/// <summary>
		/// isSent is overwritten by each SendMessage run. It reports the outcome of the last send.
		/// </summary>
		private bool isSent = true;
		/// <summary>
		/// Je odeslaná ?
		/// </summary>
		public bool IsSent
		{
			get { return( this.isSent ); }
		}

		private string errorSent = "";
		/// <summary>
		/// Chyba
		/// </summary>
		public string ErrorSent
		{
			get { return( this.errorSent ); }
		}

		
		private bool potvrdit = true;
		/// <summary>
		/// Potvrdit
		/// </summary>
		public bool Potvrdit
		{
			set { this.potvrdit = value; }
		}

		/// <summary>
		/// Vykonat
		/// </summary>
		public override void Action()
		{

			// With no row id, nothing is sent, no row is updated and no step is added.
			if( nZpravyOde == 0 )
			{
				return;
			}

			SendMessage();

			LogSending();

			AddStep();
		}

		private void SendMessage()
		{
			GSMModul gsmModul = new GSMModul();
			gsmModul.IsMulti = jeMulti;
			gsmModul.MultiReference = multiRef;
			gsmModul.MultiCount = multiMno;
			gsmModul.MultiOrder = multiPor;
			// Open is outside the try block. If it throws, the exception leaves Action and
			// LogSending does not run.
			gsmModul.Open();
			try
			{
				// Odeslání
				if( typZpravy == kisTypZpravyEmail )
				{
					// The type of message selects which GSMModul send call runs. Every call
					// receives the target, the text and the potvrdit flag.
					gsmModul.SendSMSEmail( spojeni, text, potvrdit );
				}
				if( typZpravy == kisTypZpravySMS )
				{
					gsmModul.SendSMS( spojeni, text, potvrdit );
				}
				if( typZpravy == kisTypZpravyFax )
				{
					gsmModul.SendSMSFAX( spojeni, text, potvrdit );
				}
				if( typZpravy == kisTypZpravyHlas )
				{
					gsmModul.SendSMSHLAS( spojeni, text, potvrdit );
				}
				isSent = true;
				errorSent = "";
			}
			catch( Exception exc )
			{
				// A failure in any send call is kept as data, so LogSending can still record the
				// failed attempt.
				isSent = false;
				errorSent = exc.Message;
			}
			finally
			{					
				gsmModul.Close();
			}
		}

		private void LogSending()
		{
			ZpravyOdeDataTable table = new ZpravyOdeDataTable();

			// Values are bound as parameters through SQLBuilder placeholders, while nZpravyOde is
			// appended as an integer literal.
			string sql = "UPDATE ";
			sql += table.TableName;
			sql += " SET ";
			sql += table.StavZpravyColumn.ColumnName;
			sql += "=";
			sql += SQLBuilder.GetParamPointer( table.StavZpravyColumn );
			sql += ",";
			sql += table.PocetChybDosColumn.ColumnName;
			sql += "=";
			sql += SQLBuilder.GetParamPointer( table.PocetChybDosColumn );
			sql += ",";
			sql += table.PocetChybMaxColumn.ColumnName;
			sql += "=";
			sql += SQLBuilder.GetParamPointer( table.PocetChybMaxColumn );
			// The DatOdeslani placeholder is added only on success. This matches the fourth
			// parameter added in the isSent branch, so the placeholders and parameters stay
			// paired.
			if( isSent )
			{
				sql += ",";
				sql += table.DatOdeslaniColumn.ColumnName;
				sql += "=";
				sql += SQLBuilder.GetParamPointer( table.DatOdeslaniColumn );
			}
			sql += " WHERE ";
			sql += table.nZpravyOdeColumn.ColumnName;
			sql += "=";
			sql += nZpravyOde.ToString();
			// Command is reused across runs, so parameters from an earlier update are cleared
			// first.
			Command.Parameters.Clear();
			if( isSent	)
			{
				// A successful send sets the state to kisStavZpravyOdeslano, writes both error
				// counters unchanged and sets the send time.
				SQLBuilder.AddParam( Command, table.StavZpravyColumn, kisStavZpravyOdeslano );
				SQLBuilder.AddParam( Command, table.PocetChybDosColumn, pocetChybDos );
				SQLBuilder.AddParam( Command, table.PocetChybMaxColumn, pocetChybMax );
				SQLBuilder.AddParam( Command, table.DatOdeslaniColumn, DateTime.Now );
			}
			else
			{
				// zvýšení pořtu chyb
				pocetChybDos++;
				// A failure stays in kisStavZpravyCeka until the count reaches the limit. For
				// example, with pocetChybMax 3, the first two failures go back to waiting and the
				// third sets kisStavZpravyChyba. With the default limit of 1, the first failure
				// already sets kisStavZpravyChyba.
				if( pocetChybDos < pocetChybMax )
				{
					SQLBuilder.AddParam( Command, table.StavZpravyColumn, kisStavZpravyCeka );
					SQLBuilder.AddParam( Command, table.PocetChybDosColumn, pocetChybDos );
					SQLBuilder.AddParam( Command, table.PocetChybMaxColumn, pocetChybMax );
				}
				else
				{
					SQLBuilder.AddParam( Command, table.StavZpravyColumn, kisStavZpravyChyba );
					SQLBuilder.AddParam( Command, table.PocetChybDosColumn, pocetChybDos );
					SQLBuilder.AddParam( Command, table.PocetChybMaxColumn, pocetChybMax );
				}
			}
			Command.CommandText = sql;
			Command.ExecuteNonQuery();
		}
	}
}
