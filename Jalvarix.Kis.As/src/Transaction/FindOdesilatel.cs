using Jalvarix.Kis.Db;
using System;
using KanAs = Jalvarix.Lanvotor.KanAs;

namespace Jalvarix.Kis.As.Transaction
{
	/// <summary>
	/// Summary description for FindOdesilatel.
	/// </summary>
	public class FindOdesilatel : KanAs.AppDbTransaction
	{
		/// <summary>
		/// Must be set before Create() runs, because it is copied into the database object there; a
		/// later change has no effect.
		/// </summary>
		private string spojeni = "";
		/// <summary>
		/// Zadává parametr pro řetězec spojení K_Spojeni "Open Pipe"
		/// </summary>
		public string Spojeni
		{
			set{spojeni = value;}
		}

		private Jalvarix.Kis.Db.FindOdesilatel findOdesilatel;

		/// <summary>
		/// Nalezený odesilatel, "" když žádný.
		/// </summary>
		public string Odesilatel
		{
			get { return findOdesilatel.Odesilatel; }
		}

		public FindOdesilatel(KanAs.AppContext appContext) : base(appContext)
		{
		}
		
		protected override void Create()
		{
			base.Create();
			findOdesilatel =  new  Jalvarix.Kis.Db.FindOdesilatel(this.DbTransaction);
			// Copies the value once; later assignments to Spojeni are not passed on.
			findOdesilatel.Spojeni = this.spojeni;
		}
	}
}
