/*
 * Turns a phone connection string into a readable sender description. Action normalises the
 * number, builds spaced variants of it and finds the most recently updated Spoje row whose
 * KodSpoje contains any variant. From that row it fills Odesilatel from the linked person first,
 * then the organisation, then the workplace. Each later source is used only while the text is
 * still empty. Spojeni must be set before Execute. Odesilatel is cleared at the start of each run
 * and stays empty when nothing matches.
 */
using System;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.KanCore;

namespace Jalvarix.Kis.Db
{
	public class FindOdesilatel : KisDbCommand
	{
		private string spojeni    = "";
		private string odesilatel = "";

		public FindOdesilatel(DbTransaction transaction) : base(transaction)
		{
			
		}

		public string Spojeni
		{
			set { spojeni = value; }
		}

		public string Odesilatel
		{
			get { return odesilatel; }
		}

		public override void Action()
		{
			odesilatel = "";

			DbReader readerSpoje = new DbReader(this.DbTransaction);

			try
			{
				String odsSpojeni = spojeni;


				// For example, +420123456789 becomes 420123456789 here and 123456789 after the
				// prefix check below.
				odsSpojeni = odsSpojeni.Replace("+", "");

				if (odsSpojeni.StartsWith("420"))
				{
					odsSpojeni = odsSpojeni.Substring(3);
				}

				int c = 3;
				string spojePom = "";
				int pom = 0;
				int pomquantity = 0;

				// Inserts a space after every third character: 123456789 gives 123 456 789.
				while(pom < odsSpojeni.Length){

					if (pomquantity == c){

						spojePom += " ";

						pomquantity = 0;
					}

					spojePom += odsSpojeni[pom];
					pom++;
					pomquantity++;
				}

				c = 2;
				string spojeniDVE = "";
				pom = 0;
				pomquantity = 0;

				// Same grouping by two: 123456789 gives 12 34 56 78 9.
				while (pom < odsSpojeni.Length)
				{

					if (pomquantity == c)
					{

						spojeniDVE += " ";

						pomquantity = 0;
					}

					spojeniDVE += odsSpojeni[pom];
					pom++;
					pomquantity++;
				}

				c = 3;
				string spojeniVIDE = "";
				pom = 0;
				pomquantity = 0;

				while (pom < odsSpojeni.Length)
				{

					if (pomquantity == c)
					{
						spojeniVIDE += " ";
					}

					spojeniVIDE += odsSpojeni[pom];
					pom++;
					pomquantity++;
				}


				WIDB.SpojeDataTable tblSpoje	= new WIDB.SpojeDataTable();

				SQLSelect SQLSelect		= readerSpoje.SQLSelect;

				SQLSelect.From.BaseTable = tblSpoje;
				SQLSelect.List.Add(tblSpoje.nOsobyColumn);
				SQLSelect.List.Add(tblSpoje.nOrgColumn);
				SQLSelect.List.Add(tblSpoje.nPracovColumn);

				// Each variant is matched anywhere inside KodSpoje, so stored numbers with a
				// prefix or other spacing still match. Single quotes are doubled because the value
				// is written into the SQL text rather than bound as a parameter.
				SQLSelect.Where.Add(tblSpoje.KodSpojeColumn, " LIKE '%" + odsSpojeni.Replace("'", "''") + "%'");
				SQLSelect.Where.AddOR();
				SQLSelect.Where.Add(tblSpoje.KodSpojeColumn, " LIKE '%" + spojePom.Replace("'", "''") + "%'");
				SQLSelect.Where.AddOR();
				SQLSelect.Where.Add(tblSpoje.KodSpojeColumn, " LIKE '%" + spojeniDVE.Replace("'", "''") + "%'");
				SQLSelect.Where.AddOR();
				SQLSelect.Where.Add(tblSpoje.KodSpojeColumn, " LIKE '%" + spojeniVIDE.Replace("'", "''") + "%'");

				// Only the first row is read, so when several Spoje rows match, the one with the
				// latest w_datupd decides the sender.
				SQLSelect.OrderBy.AddDESC(tblSpoje.w_datupdColumn);

				if ( readerSpoje.Read() == false )
				{
					return;
				}

				if ( readerSpoje[0] != DBNull.Value)
				{
					int nOsoby = Convert.ToInt32(readerSpoje[0]);

					OdesilatelOsoby(nOsoby);
				}


				// The organisation of the Spoje row is used only if the person lookup produced no
				// text. A person who has an organisation already has it appended by
				// OdesilatelOsoby.
				if ( readerSpoje[1] != DBNull.Value && odesilatel == string.Empty)
				{
					int nOrg = Convert.ToInt32(readerSpoje[1]);

					OdesilatelOrg(nOrg);
				}


				if ( readerSpoje[2] != DBNull.Value && odesilatel == string.Empty)
				{
					int nPracov = Convert.ToInt32(readerSpoje[2]);

					OdesilatelPracov(nPracov);
				}
			}
			finally
			{
				readerSpoje.Close();
				AddStep();
			}
		}

		/// <summary>
		/// Builds first name, surname and identifier, in brackets behind a name, then adds the
		/// person's organization after a comma.
		/// </summary>
		private void OdesilatelOsoby(int nOsoby)
		{
			DbReader readerOsoby	= new DbReader(this.DbTransaction);

			try
			{
				WIDB.OsobyDataTable tblOsoby = new WIDB.OsobyDataTable();

				SQLSelect SQLSelect		= readerOsoby.SQLSelect;

				SQLSelect.From.BaseTable	= tblOsoby;

				SQLSelect.List.Add(tblOsoby.JmenoColumn);
				SQLSelect.List.Add(tblOsoby.PrijmeniColumn);
				SQLSelect.List.Add(tblOsoby.IdeOsobyColumn);
				SQLSelect.List.Add(tblOsoby.nOrgColumn);

				SQLSelect.Where.Add(tblOsoby.nOsobyColumn, "=", nOsoby);


				if ( readerOsoby.Read() == false )
				{
					return;
				}


				if ( readerOsoby[0] != DBNull.Value)
				{
					odesilatel = readerOsoby[0].ToString();
				}


				if ( readerOsoby[1] != DBNull.Value)
				{
					if ( odesilatel != string.Empty )
					{
						odesilatel += " ";
					}

					odesilatel += readerOsoby[1].ToString();
				}


				// With no name, the identifier stands alone without brackets. With a name, it
				// follows the name, as in 'First Last (Id)'.
				if ( readerOsoby[2] != DBNull.Value)
				{
					if ( odesilatel != string.Empty )
					{
						odesilatel += " (" + readerOsoby[2].ToString() + ")";
					}
					else
					{
						odesilatel = readerOsoby[2].ToString();
					}
				}


				// The person's own organisation is appended through OdesilatelOrg, giving for
				// example 'First Last (Id), OrgName'.
				if ( readerOsoby[3] != DBNull.Value)
				{
					int nOrg = Convert.ToInt32(readerOsoby[3]);

					OdesilatelOrg(nOrg);
				}
			}
			finally
			{
				readerOsoby.Close();
			}
		}

		/// <summary>
		/// Appends the organisation name for nOrg, after a comma when text is already present.
		/// Leaves odesilatel unchanged if the row is missing or the name is NULL.
		/// </summary>
		private void OdesilatelOrg(int nOrg)
		{
			DbReader readerOrg	= new DbReader(this.DbTransaction);

			try
			{
				WIDB.OrgDataTable tblOrg		= new WIDB.OrgDataTable();

				SQLSelect SQLSelect		= readerOrg.SQLSelect;

				SQLSelect.From.BaseTable = tblOrg;

				SQLSelect.List.Add(tblOrg.NazOrgColumn);

				SQLSelect.Where.Add(tblOrg.nOrgColumn, "=", nOrg);


				if ( readerOrg.Read() == false )
				{
					return;
				}


				if ( readerOrg[0] != DBNull.Value)
				{
					if ( odesilatel != string.Empty )
					{
						odesilatel += ", ";
					}

					odesilatel += readerOrg[0].ToString();
				}
			}
			finally
			{
				readerOrg.Close();
			}
		}

		/// <summary>
		/// Appends the workplace name followed by ' (Pracoviště)', after a comma when text is
		/// already present. Nothing is added when the row is missing or the name is NULL.
		/// </summary>
		private void OdesilatelPracov(int nPracov)
		{
			DbReader readerPracov = new DbReader(this.DbTransaction);

			try
			{
				WIDB.PracovDataTable tblPracov =	new WIDB.PracovDataTable();

				SQLSelect SQLSelect		  =	readerPracov.SQLSelect;

				SQLSelect.From.BaseTable  =	tblPracov;

				SQLSelect.List.Add(tblPracov.NazPracovColumn);

				SQLSelect.Where.Add(tblPracov.nPracovColumn, "=", nPracov);


				if ( readerPracov.Read() == false )
				{
					return;
				}


				if ( readerPracov[0] != DBNull.Value)
				{
					if ( odesilatel != string.Empty )
					{
						odesilatel += ", ";
					}

					odesilatel += readerPracov[0].ToString();
					odesilatel += " (Pracoviště)";
				}
			}
			finally
			{
				readerPracov.Close();
			}
		}
	}
}
