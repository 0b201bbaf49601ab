/*
 * Finds the nZpravyMulti value of the most recent ZpravyPri row for one node, connection code and
 * multi reference. The caller sets NUzlu, Number and MultiReference before Execute, and they keep
 * their values between calls. The select is ordered by nZpravyPri descending and only the first
 * row read is used, so the row with the highest nZpravyPri wins.
 */
using System;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.KanCore;

namespace Jalvarix.Kis.Db
{
	/// <summary>
	/// Zprávy multi jsou zprávy, co mi rozsahem překročí 160 znaků.
	/// Spousta z této zpráv má tutéž referenci.
	/// Je třeba slepit ji do jedné.
	/// </summary>
	public class FindNZpravyMulti : KisDbCommand
	{
		int nZpravyMulti	= 0;
		int nUzlu			= 0;
		string number		= "";
		int multiReference	= 0;

		public FindNZpravyMulti(DbTransaction transaction) : base(transaction)
		{
			
		}

		public int NZpravyMulti
		{
			get { return nZpravyMulti; }
		}

		public int NUzlu
		{
			set { nUzlu = value; }
		}

		public string Number
		{
			set { number = value; }
		}

		public int MultiReference
		{
			set { multiReference = value; }
		}

		public override void Action()
		{
			// Stays 0 when no row matches or when the first row holds NULL.
			this.nZpravyMulti = 0;

			WIDB.ZpravyPriDataTable zpravyTbl = new WIDB.ZpravyPriDataTable();

			Jalvarix.Lanvotor.KanDb.DbReader reader = new Jalvarix.Lanvotor.KanDb.DbReader(this.DbTransaction);

			try
			{
				Jalvarix.Lanvotor.KanDb.SQLSelect sqlSelect = reader.SQLSelect;

				sqlSelect.List.Add(zpravyTbl.nZpravyMultiColumn);

				sqlSelect.From.BaseTable = zpravyTbl;

				sqlSelect.Where.Add(zpravyTbl.nUzluColumn, "=", nUzlu);
				sqlSelect.Where.AddAND();
				// Number is compared with KodSpoje exactly, with no reformatting.
				sqlSelect.Where.Add(zpravyTbl.KodSpojeColumn, "=", number);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(zpravyTbl.MultiRefColumn, "=", this.multiReference);

				sqlSelect.OrderBy.AddDESC(zpravyTbl.nZpravyPriColumn);

				if ( reader.Read() == false )
				{
					return;
				}

				if (reader[0] != DBNull.Value)
				{
					nZpravyMulti = Convert.ToInt32(reader[0]);
				}
			}
			finally
			{
				reader.Close();
				this.AddStep();
			}
		}
	}
}
