using System;
using Jalvarix.Lanvotor.KanDb;

namespace Jalvarix.Lanvotor.KanAs
{
	/// <summary>
	/// Transakce nad databází kontextu: Create, Prepare, běh DbTransaction (commit), CleanUp.
	/// Selhání se hlásí manažerovi jako chyba.
	/// </summary>
	public class AppDbTransaction : AppThread
	{
		private DbTransaction dbTransaction;

		public AppDbTransaction(AppContext context) : base(context)
		{
		}

		protected DbTransaction DbTransaction
		{
			get { return dbTransaction; }
		}

		public override void ExecuteWait()
		{
			try
			{
				Create();
				Prepare();
				dbTransaction.ExecuteWait();
				CleanUp();
			}
			catch (Exception ex)
			{
				Context.Manager.Abort(new AppInformation(AppInformationTypes.InfoUseError, ex.Message, Context, this));
			}
		}

		/// <summary>
		/// Vytvoří DbTransaction; potomci na ní vytvářejí své Db příkazy.
		/// </summary>
		protected virtual void Create()
		{
			dbTransaction = new DbTransaction(((AppDbContext)Context).ConnectionString);
		}

		protected virtual void Prepare()
		{
		}

		protected virtual void CleanUp()
		{
		}
	}
}
