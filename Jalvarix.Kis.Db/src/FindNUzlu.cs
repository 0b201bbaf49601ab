/*
 * Resolves the current node's number in two lookups. It reads the HodnKanSys value of the KanSys
 * row keyed by kisKanSysGIDUzlu and treats it as the node's GUID string. It then reads nUzlu from
 * the Uzle row with that gUzlu. NUzlu is 0 whenever either row is missing or the stored value is
 * empty.
 */
using System;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.KanCore;

namespace Jalvarix.Kis.Db
{
	public class FindNUzlu : KisDbCommand
	{
		private int	nUzlu		 = 0;

		public FindNUzlu(DbTransaction transaction) : base(transaction)
		{
			
		}

		public int NUzlu
		{
			get { return nUzlu; }
		}


		public override void Action()
		{
			// Reset first, so a repeated Execute never returns the previous node after a lookup
			// that finds nothing.
			this.nUzlu = 0;

			DbReader readerKanSys = new DbReader(this.DbTransaction);
			DbReader readerUzle   = new DbReader(this.DbTransaction);
  
			try
			{
				WIDB.KanSysDataTable kanSysTbl = new WIDB.KanSysDataTable();

				Jalvarix.Lanvotor.KanDb.SQLSelect sqlSelect = readerKanSys.SQLSelect;

				sqlSelect.From.BaseTable = kanSysTbl;

				sqlSelect.List.Add(kanSysTbl.HodnKanSysColumn);

				sqlSelect.Where.Add(kanSysTbl.nKanSysColumn, "=", kisKanSysGIDUzlu);

				if ( readerKanSys.Read() == false)
				{
					return;
				}

				String gUzlu = readerKanSys[0].ToString();

				if ( gUzlu == string.Empty )
				{
					return;
				}

				WIDB.UzleDataTable uzTbl = new WIDB.UzleDataTable();

				sqlSelect = readerUzle.SQLSelect;

				sqlSelect.From.BaseTable = uzTbl;

				sqlSelect.List.Add(uzTbl.nUzluColumn);

				sqlSelect.Where.Add(uzTbl.gUzluColumn, "=", gUzlu);

				if ( readerUzle.Read() == false)
				{
					return;
				}

				this.nUzlu =  Convert.ToInt32(readerUzle[0]); 
			}
			finally
			{
				// Both readers are closed and the step is added on every path, including the early
				// returns.
				readerKanSys.Close();
				readerUzle.Close();

				this.AddStep();
			}
		}
	}
}
