/*
 * Imports GPS positions parsed from mail into the ShpZdroje table for the current node. Action
 * reads the stored last GPS date, resolves the node with FindNUzlu, opens GPSMail from one day
 * before that date and walks its records. For each mobile, WriteGPS resolves or creates the
 * resource, the default group and the group membership, then inserts the point unless one already
 * exists at the same time. When at least one point was written, WriteLastGPS re-marks each
 * mobile's newest point and the latest mail receive date is saved for the next run. All
 * sub-commands are created on the same transaction in the constructor and reused for every record.
 */
using System;
using System.Data;

using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.KanCore;
using Jalvarix.Lanvotor.GPS;

namespace Jalvarix.Kis.Db
{
	public class GpsReader : KisDbCommand
	{
		private int nUzlu		= 0;

		private FindNUzlu			findNUzlu;
		private WriteGpsDate		writeGpsDate		= null;
		private ReadGpsDate			readGpsDate			= null;
		private FindNAnZdrojeMobilu	findNAnZdrojeMobilu	= null;
		private WriteNewIMEI		writeNewIMEI		= null;
		private FindNAnZdrojeSkup	findNAnZdrojeSkup	= null;
		private	WriteImplZdrojeSkup	writeImplZdrojeSkup	= null;
		private	FindNAnZdrojeSkupPol findNAnZdrojeSkupPol = null;
		private WriteImplZdrojeSkupPol writeImplZdrojeSkupPol = null;
		private MaxPk				maxPk				= null;
		private CountShpZdroje		countShpZdroje		= null;

		/// <summary>
		/// Number of points inserted. It is not reset in Action, so repeated Execute calls on one
		/// instance add to it.
		/// </summary>
		private int		countMessages	= 0;

		public int CountMessages
		{
			get { return countMessages; }
		}

		public GpsReader(DbTransaction transaction) : base(transaction)
		{
			findNUzlu = new FindNUzlu(transaction);
			findNUzlu.IsMain = false;

			writeGpsDate = new WriteGpsDate(transaction);
			writeGpsDate.IsMain = false;

			readGpsDate = new ReadGpsDate(transaction);
			readGpsDate.IsMain = false;

			findNAnZdrojeMobilu = new FindNAnZdrojeMobilu(transaction);
			findNAnZdrojeMobilu.IsMain = false;

			writeNewIMEI = new WriteNewIMEI(transaction);
			writeNewIMEI.IsMain = false;

			findNAnZdrojeSkup = new FindNAnZdrojeSkup(transaction);
			findNAnZdrojeSkup.IsMain = false;

			writeImplZdrojeSkup	= new WriteImplZdrojeSkup(transaction);
			writeImplZdrojeSkup.IsMain = false;

			findNAnZdrojeSkupPol = new FindNAnZdrojeSkupPol(transaction);
			findNAnZdrojeSkupPol.IsMain = false;

			writeImplZdrojeSkupPol = new WriteImplZdrojeSkupPol(transaction);
			writeImplZdrojeSkupPol.IsMain = false;

			maxPk = new MaxPk(transaction);
			maxPk.IsMain = false;

			countShpZdroje = new CountShpZdroje(transaction);
			countShpZdroje.IsMain = false;
		}

		protected override void PrepareSteps()
		{
			// Action calls AddStep once, after the records are handled.
			this.SetCountSteps(1);
		}

		public override void Action()
		{
			readGpsDate.Execute();

			DateTime dat = readGpsDate.DateGPS;

			findNUzlu.Execute();
			nUzlu = findNUzlu.NUzlu;

			DateTime fromDate = dat;

			// The zero DateTime is passed on unchanged. Any other date is moved back one day so
			// the mail window overlaps the previous run; points seen twice are skipped by the
			// duplicate check in WriteGPS.
			if ( DateTime.Equals(fromDate, new DateTime(0)) == false )
			{
				fromDate = fromDate.AddDays(-1);
			}

			GPSMail gpsMail = new GPSMail(fromDate);

			gpsMail.Open();

			try
			{
				gpsMail.Parse();

				// maxDate only grows from the stored date, so the saved date never goes backwards.
				DateTime maxDate = dat;

				foreach ( GPSRecord gpsRec in gpsMail.GpsRecords )
				{
					if (WriteGPS(gpsRec, gpsMail.GetMobile(gpsRec.MobileIMEI)) == true )
					{
						countMessages++;
					}

					if (gpsRec.DateMailReceived > maxDate)
					{
						maxDate = gpsRec.DateMailReceived;
					}
				}

				// When no new point was inserted, no flags are updated and the stored date stays
				// as it was.
				if (countMessages > 0)
				{
					foreach ( GPSMobile mobil in gpsMail.GpsMobiles )
					{
						WriteLastGPS(mobil.NAnZdroje);
					}

					writeGpsDate.DateGPS = maxDate;
					writeGpsDate.Execute();
				}

				this.AddStep();
			}
			finally
			{
				gpsMail.Close();
			}
		}

		/// <summary>
		/// Returns true when a new point was inserted, and false when a point for this node, mobile
		/// and DatPozice already exists. Each of the three IDs is looked up only while the mobile
		/// object still holds 0. If the lookup also gives 0, the ID is created, and it is then
		/// stored on the object, so later records handed the same object skip the queries. If
		/// creation still yields 0, an exception aborts the import.
		/// </summary>
		private bool WriteGPS(GPSRecord record, GPSMobile mobile)
		{
			// určím NAnZdroje mobilu
			if (mobile.NAnZdroje == 0)
			{
				findNAnZdrojeMobilu.NUzlu     = nUzlu;
				findNAnZdrojeMobilu.MobileIMEI = record.MobileIMEI;
				findNAnZdrojeMobilu.Execute();

				int nAnZdroje = findNAnZdrojeMobilu.NAnZdrojeMobilu;

				if (nAnZdroje == 0)
				{
					writeNewIMEI.NUzlu			= nUzlu;
					writeNewIMEI.MobileIMEI		= record.MobileIMEI;
					writeNewIMEI.From			= record.From;
					writeNewIMEI.Execute();

					nAnZdroje = writeNewIMEI.NAnZdrojeMobilu;
				}

				if (nAnZdroje == 0)
				{
					throw new Exception("Do AnZdroje se nepodařil vložit mobil s IMEI: '" + record.MobileIMEI + "' !");
				}

				mobile.NAnZdroje = nAnZdroje;
			}

			// určím skupinu
			if (mobile.NAnZdrojeSkup == 0)
			{
				// The group lookup gets only the node number, not the mobile.
				findNAnZdrojeSkup.NUzlu = nUzlu;
				findNAnZdrojeSkup.Execute();

				int nAnZdrojeSkup = findNAnZdrojeSkup.NAnZdrojeSkup;

				if (nAnZdrojeSkup == 0)
				{
					writeImplZdrojeSkup.NUzlu = nUzlu;
					writeImplZdrojeSkup.Execute();

					nAnZdrojeSkup = writeImplZdrojeSkup.NAnZdrojeSkup;
				}

				if (nAnZdrojeSkup == 0)
				{
					throw new Exception("Do AnZdrojeSkup se nepodařilo vložit implicitní skupinu !");
				}

				mobile.NAnZdrojeSkup = nAnZdrojeSkup;
			}

			// určím nAnZdrojeSkupPol
			if ( mobile.NAnZdrojeSkupPol  == 0)
			{
				findNAnZdrojeSkupPol.NUzlu = nUzlu;
				findNAnZdrojeSkupPol.NAnZdrojeSkup = mobile.NAnZdrojeSkup;
				findNAnZdrojeSkupPol.NAnZdroje = mobile.NAnZdroje;
				findNAnZdrojeSkupPol.Execute();

				int nAnZdrojeSkupPol = findNAnZdrojeSkupPol.NAnZdrojeSkupPol;

				if (nAnZdrojeSkupPol == 0)
				{
					writeImplZdrojeSkupPol.NUzlu = nUzlu;
					writeImplZdrojeSkupPol.NAnZdrojeSkup = mobile.NAnZdrojeSkup;
					writeImplZdrojeSkupPol.NAnZdroje = mobile.NAnZdroje;
					writeImplZdrojeSkupPol.Execute();

					nAnZdrojeSkupPol = writeImplZdrojeSkupPol.NAnZdrojeSkupPol;
				}

				if (nAnZdrojeSkupPol == 0)
				{
					throw new Exception("Do AnZdrojeSkupPol se nepodařilo do implicitní skupiny vložit mobil s IMEI: '" + record.MobileIMEI + "' !");
				}

				mobile.NAnZdrojeSkupPol = nAnZdrojeSkupPol;
			}
				// uložím bod
			countShpZdroje.NUzlu		= nUzlu;
			countShpZdroje.NAnZdroje    = mobile.NAnZdroje;
			countShpZdroje.DatPozice	= record.DateGPS;
			countShpZdroje.Execute();

			// An existing row for this node, mobile and DatPozice makes the record a duplicate;
			// nothing is written and it is not counted.
			if ( countShpZdroje.Count > 0  )
			{
				return false;
			}

			WIDB.ShpZdrojeDataTable shpzdTbl = new WIDB.ShpZdrojeDataTable();

			// The new key is the current maximum plus one: 57 when the highest nShpZdroje is 56,
			// or 1 for an empty table.
			maxPk.Table = shpzdTbl;
			maxPk.Execute();

			int nShpZdroje = maxPk.MaxValue;
			nShpZdroje = nShpZdroje + 1;

			// The 'D' format gives the hyphenated 36-character form, which is stored in upper
			// case.
			string gShpZdroje = Guid.NewGuid().ToString("D");

			gShpZdroje = gShpZdroje.ToUpper();

			DateTime datUpd = DateTime.Now;

			// vytvářím SQL příkaz INSERT
			Command.Parameters.Clear();

			String txt = "";

			String txtSQL     = "";
			String txtSQLpar  = "";

			// PK - ID
			DataColumn column = shpzdTbl.nShpZdrojeColumn;
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";
			
			this.SQLBuilder.AddParam(Command, column, nShpZdroje);

			column = shpzdTbl.gShpZdrojeColumn;
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, gShpZdroje);

			column = shpzdTbl.nUzluColumn;
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, nUzlu);

			column = shpzdTbl.nAnZdrojeColumn;
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, mobile.NAnZdroje);

			column = shpzdTbl.DatPoziceColumn;
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, record.DateGPS);

			column = shpzdTbl.w_datupdColumn;		
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, datUpd);

			// Every new point starts as 'N'; WriteLastGPS sets 'A' on the newest point afterwards.
			column = shpzdTbl.JePosledniColumn;			
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, "N");


			// X takes the longitude and Y the latitude.
			column = shpzdTbl.XColumn;			
			txtSQL = txtSQL + column.ColumnName + ", ";
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column) + ", ";

			this.SQLBuilder.AddParam(Command, column, record.Longitude);

			column = shpzdTbl.YColumn;			
			txtSQL = txtSQL + column.ColumnName;
			txtSQLpar = txtSQLpar + this.SQLBuilder.GetParamPointer(column);

			this.SQLBuilder.AddParam(Command, column, record.Latitude);

			txt = "INSERT INTO " + shpzdTbl.TableName + " (";

			txt = txt + txtSQL + ") values (" ;
			txt = txt + txtSQLpar + ")";

			Command.CommandText = txt;
			Command.ExecuteNonQuery();

			return true;
		}


		/// <summary>
		/// Moves the JePosledni flag to the newest point of one mobile. It first sets 'N' on every
		/// row of that nAnZdroje, then reads MAX(DatPozice) for the node and mobile and sets 'A' on
		/// the mobile's rows with that date. For points at 10:00 and 10:05, only the 10:05 row ends
		/// as 'A'; rows sharing that exact time are all marked.
		/// </summary>
		private void WriteLastGPS(int nAnZdroje)
		{
			WIDB.ShpZdrojeDataTable shpzdTbl = new WIDB.ShpZdrojeDataTable();

			Command.Parameters.Clear();

			String txt = "";

			DataColumn column = shpzdTbl.JePosledniColumn;
			txt = txt + column.ColumnName + "=" + this.SQLBuilder.GetParamPointer(column);

			this.SQLBuilder.AddParam(Command, column, "N");
			
			txt = "UPDATE " + shpzdTbl.TableName + " SET " + txt;

			// This update filters by nAnZdroje only, while the MAX query below also filters by
			// node.
			txt = txt + " WHERE " + shpzdTbl.nAnZdrojeColumn.ColumnName + "=" + nAnZdroje.ToString();

			Command.CommandText = txt;
			Command.ExecuteNonQuery();

			// Najdu poslední pozici pro uzel a mobil
			SQLSelect sqlSelect = new SQLSelect(this.DbTransaction.ConnectionString);

			sqlSelect.List.AddMAX(shpzdTbl.DatPoziceColumn);

			Command.Parameters.Clear();

			sqlSelect.From.BaseTable = shpzdTbl;
			sqlSelect.Where.Add(shpzdTbl.nUzluColumn, "=", nUzlu);
			sqlSelect.Where.AddAND();
			sqlSelect.Where.Add(shpzdTbl.nAnZdrojeColumn, "=", nAnZdroje);

			Command.CommandText = sqlSelect.Select();

			Object obj = Command.ExecuteScalar();

			// With no rows for the node and mobile, the flags all stay 'N'.
			if ( obj != null && obj != DBNull.Value )
			{
				DateTime datPoz = (DateTime)obj;
 
				Command.Parameters.Clear();

				txt = "";

				txt = txt + column.ColumnName + "=" + this.SQLBuilder.GetParamPointer(column);

				this.SQLBuilder.AddParam(Command, column, "A");
			
				DataColumn datePoziceColumn = shpzdTbl.DatPoziceColumn;
			
				txt = "UPDATE " + shpzdTbl.TableName + " SET " + txt;

				txt = txt + " WHERE " + shpzdTbl.nAnZdrojeColumn.ColumnName + "=" + nAnZdroje.ToString();
				txt = txt + " AND "   + datePoziceColumn.ColumnName + "=" + this.SQLBuilder.GetParamPointer(datePoziceColumn);

				this.SQLBuilder.AddParam(Command, datePoziceColumn, datPoz);

				Command.CommandText = txt;
				Command.ExecuteNonQuery();
			}
		}
	}
}
