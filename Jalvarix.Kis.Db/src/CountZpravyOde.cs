/*
 * Counts the ZpravyOde rows of the current node whose StavZpravy equals
 * EKisStateSendMessage.Ready. Action first runs its own FindNUzlu in the same transaction to get
 * the node number. It then builds a COUNT select filtered by node and state, binds the select's
 * parameters to the command and reads the scalar result.
 */
using System;
using System.Data;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Kis.Gsm.Interface;

namespace Jalvarix.Kis.Db
{
	public class CountZpravyOde : KisDbCommand
	{
		private int					countZpravyOdeReady = 0;
		private int                 nUzlu               = 0;
		private FindNUzlu			findNUzlu			= null;

		public CountZpravyOde(DbTransaction transaction) : base(transaction)
		{
			findNUzlu = new FindNUzlu(transaction);
		}

		public int CountZpravyOdeReady
		{
			get { return countZpravyOdeReady; }
		}

		public int NUzlu
		{
			get { return nUzlu; }
		}


		public override void Action()
		{
			findNUzlu.Execute();
			nUzlu  = findNUzlu.NUzlu;

			WIDB.ZpravyOdeDataTable zpravyOdeTbl = new WIDB.ZpravyOdeDataTable();

			SQLSelect sqlSelect = new SQLSelect(this.DbTransaction.ConnectionString);

			sqlSelect.List.AddCOUNT();

			sqlSelect.From.BaseTable = zpravyOdeTbl;

            sqlSelect.Where.Add(zpravyOdeTbl.nUzluColumn, "=", nUzlu);
			sqlSelect.Where.AddAND();
			sqlSelect.Where.Add(zpravyOdeTbl.StavZpravyColumn, "=", (int)EKisStateSendMessage.Ready);


			this.Command.CommandText = sqlSelect.Select();
			sqlSelect.SetCommandParameters(this.Command, true);

			Object obj = this.Command.ExecuteScalar();

			// A null or DBNull result leaves the previous count in place, which is 0 on a new
			// instance.
			if ( obj != null && obj != DBNull.Value )
			{
				countZpravyOdeReady = (int)obj;
			}

			this.AddStep();
		}
	}
}
