/*
 * Finds or creates the database rows that tie a mobile device to a node, to the node's default
 * mobile group and to that group's membership list, and counts position rows for a given time.
 * Each command is built on a DbTransaction, takes its inputs through write-only properties, does
 * its work in Action and exposes its result through a read-only property. The Find commands report
 * 0 when no row matches, and each paired Write command inserts a row whose key is the current
 * maximum plus one. The mobile and group keys these commands return are the NAnZdroje and
 * NAnZdrojeSkup inputs of the membership commands.
 */
using System;
using System.Data;

using Jalvarix.Lanvotor.KanCore;
using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Kis.Gsm.Interface;

namespace Jalvarix.Kis.Db {
	/// <summary>
	/// Base for the commands below; holds the constants they use for type codes, the default group
	/// name and message codes, so derived classes refer to them without a prefix.
	/// </summary>
	public class KisDbCommand : DbCommand {
		public KisDbCommand(DbTransaction transaction) : base(transaction) {}

		public const int kisKanSysGIDUzlu = 100001;
		public const int kisKanSysDateGPS = 100004;

		/// <summary>
		/// Type code that marks a source row as a mobile; FindNAnZdrojeMobilu filters on it and
		/// WriteNewIMEI writes it, so both sides must keep the same value.
		/// </summary>
		public const int kisAnZdrojeKodTypuMobily = 4;

		public const int kisAnZdrojeSkupKodTypuSkupMobily = 4;
		/// <summary>
		/// The default group is found by an exact match on this name and created with it, so
		/// changing the text makes earlier default groups unreachable by FindNAnZdrojeSkup.
		/// </summary>
		public const string kisAnZdrojeSkupNazImpl = "_Implicitní skupina";

		/// <summary>
		/// Codes for message state, followed by codes for message type; both sets are numbered from
		/// 0.
		/// </summary>
		public const int kisStavZpravyCeka		= 0;
		public const int kisStavZpravyOdeslano	= 1;
		public const int kisStavZpravyChyba		= 2;

		public const int kisTypZpravyEmail	= 0;
		public const int kisTypZpravySMS	= 1;
		public const int kisTypZpravyFax	= 2;
		public const int kisTypZpravyHlas	= 3;
	}

	/// <summary>
	/// Looks up the source key of a mobile by node and IMEI; NAnZdrojeMobilu is 0 when no row
	/// matches.
	/// </summary>
	public class FindNAnZdrojeMobilu : KisDbCommand {
		public FindNAnZdrojeMobilu(DbTransaction transaction) : base(transaction) { }

		private int nAnZdrojeMobilu;
		private int nUzlu;
		private string mobileIMEI = "";

		public string MobileIMEI { set {mobileIMEI = value;} }
		public int NUzlu { set {nUzlu = value;} }
		public int NAnZdrojeMobilu { get {return nAnZdrojeMobilu;} }

		public override void Action() {
			// Reset first so that a run with no matching row reports 0 and not the result of an
			// earlier run.
			nAnZdrojeMobilu = 0;
			WIDB.AnZdrojeDataTable anZdrojeDT = new WIDB.AnZdrojeDataTable();
			DbReader reader = new DbReader(DbTransaction);

			try {
				SQLSelect sqlSelect  = reader.SQLSelect;
				sqlSelect.List.Add(anZdrojeDT.nAnZdrojeColumn);
				sqlSelect.From.BaseTable = anZdrojeDT;

				// The three conditions (node, mobile type code, IMEI text) are joined by explicit
				// AddAND calls, so all three must hold.
				sqlSelect.Where.Add(anZdrojeDT.nUzluColumn,			"=", nUzlu);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(anZdrojeDT.KodTypuColumn,		"=", kisAnZdrojeKodTypuMobily);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(anZdrojeDT.IdeAnZdrojeColumn,	"=", mobileIMEI);
				// Descending order puts the highest key first; only that first row is read, so
				// when several rows match, the newest key wins.
				sqlSelect.OrderBy.AddDESC(anZdrojeDT.nAnZdrojeColumn);

				if (reader.Read()) {	
					// A matching row with a NULL key is treated as a data error and throws, which
					// keeps 0 meaning only "no row".
					if (reader[0] != System.DBNull.Value) {
						nAnZdrojeMobilu = Convert.ToInt32(reader[0]);
					} else {
						throw new Exception("Při zjišťování nAnZdroje v AnZdroje bylo nalezeno nAnZdroje == NULL !");
					}
				}
			} finally {
				// Runs whether the lookup succeeds or throws, so the reader is always closed and
				// the step is always counted.
				reader.Close();
				AddStep();
			}
		}
	}

	/// <summary>
	/// Inserts a new mobile source row for a node and IMEI and reports the key it assigned.
	/// </summary>
	public class WriteNewIMEI : KisDbCommand {
		public WriteNewIMEI(DbTransaction transaction) : base(transaction) {
			// One MaxPk helper per command, bound to the same transaction, so the maximum it reads
			// is the one this transaction sees.
			maxPk = new MaxPk(transaction);
			maxPk.IsMain = false;
		}

		MaxPk maxPk;

		string mobileIMEI = "";
		string from = "";
		int nUzlu;
		int nAnZdrojeMobilu;

		public string MobileIMEI { set {mobileIMEI = value;} }
		public string From { set {from = value;} }
		public int NUzlu { set {nUzlu = value;} }

		public int NAnZdrojeMobilu { get {return nAnZdrojeMobilu;} }

		public override void Action() {
			try {
				WIDB.AnZdrojeDataTable anZdrojeDT = new WIDB.AnZdrojeDataTable();

				maxPk.Table = anZdrojeDT;
				maxPk.Execute();

				// The new key is one above the current maximum, e.g. a maximum of 41 gives 42.
				int maxNAnZdroje = maxPk.MaxValue;
				int newNAnZdroje = maxNAnZdroje + 1;

				// Format "D" gives the hyphenated 36-character form, upper-cased before it is
				// stored in the GUID column.
				string guid = Guid.NewGuid().ToString("D");
				guid = guid.ToUpper();

				DateTime now = DateTime.Now; 

				// Cleared so that running Action again on the same command does not leave
				// parameters from the earlier run.
				Command.Parameters.Clear();
				string sql = "";
				string sqlColumns = "";
				string sqlValues = "";

				DataColumn column;

				// Each block appends the column name, its parameter placeholder and the parameter
				// value in the same order, which keeps the column list, value list and parameter
				// collection aligned.
				column = anZdrojeDT.nAnZdrojeColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, newNAnZdroje);

				column = anZdrojeDT.gAnZdrojeColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, guid);

				// Insert and update timestamps share one captured value, and the insert and update
				// user columns both get the same fixed name.
				column = anZdrojeDT.w_datinsColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, now);

				column = anZdrojeDT.w_datupdColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, now);

				column = anZdrojeDT.w_osoinsColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "KisLokServer");

				column = anZdrojeDT.w_osoupdColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "KisLokServer");

				// Both flag columns are written as "A" on a new row.
				column = anZdrojeDT.w_delColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "A");

				column = anZdrojeDT.w_updColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "A");

				column = anZdrojeDT.nUzluColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, nUzlu);

				column = anZdrojeDT.KodTypuColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, kisAnZdrojeKodTypuMobily);

				column = anZdrojeDT.IdeAnZdrojeColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, mobileIMEI);

				column = anZdrojeDT.NazAnZdrojeColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				// Display name is the sender followed by the IMEI in parentheses, e.g. From "x"
				// and IMEI "123" give "x (123)".
				SQLBuilder.AddParam(Command, column, from + " (" + mobileIMEI + ")");

				// Last column, so neither the name nor the placeholder gets a trailing separator.
				column = anZdrojeDT.KodMobEmailColumn;
				sqlColumns += column.ColumnName;
				sqlValues += SQLBuilder.GetParamPointer(column);
				SQLBuilder.AddParam(Command, column, from);

				// Assembles INSERT INTO table (c1, c2, ...) values (p1, p2, ...) from the two
				// lists built above.
				sql = "INSERT INTO " + anZdrojeDT.TableName + " (";
				sql += sqlColumns + ") values (";
				sql += sqlValues + ")";

				Command.CommandText = sql;
				Command.ExecuteNonQuery();

				// Set only after the insert returns; if it throws, NAnZdrojeMobilu keeps its
				// previous value, which is 0 on a new instance.
				nAnZdrojeMobilu = newNAnZdroje;
			} finally {
				// Counts the step whether the insert succeeded or threw.
				AddStep();
			}
		}
	}

	/// <summary>
	/// Looks up the node's default mobile group by node, group type code and default name;
	/// NAnZdrojeSkup is 0 when none exists.
	/// </summary>
	public class FindNAnZdrojeSkup : KisDbCommand {
		public FindNAnZdrojeSkup(DbTransaction transaction) : base(transaction) { }

		private int nAnZdrojeSkup;
		private int nUzlu;

		public int NUzlu { set {nUzlu = value;} }
		public int NAnZdrojeSkup { get {return nAnZdrojeSkup;} }

		public override void Action() {
			// Reset so that "not found" reads as 0 even if this command ran before.
			nAnZdrojeSkup = 0;
			WIDB.AnZdrojeSkupDataTable anZdrojeSkupDT = new WIDB.AnZdrojeSkupDataTable();
			DbReader reader = new DbReader(DbTransaction);

			try {
				SQLSelect sqlSelect  = reader.SQLSelect;
				sqlSelect.List.Add(anZdrojeSkupDT.nAnZdrojeSkupColumn);
				sqlSelect.From.BaseTable = anZdrojeSkupDT;

				sqlSelect.Where.Add(anZdrojeSkupDT.nUzluColumn,			"=", nUzlu);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(anZdrojeSkupDT.KodTypuSkupColumn,		"=", kisAnZdrojeSkupKodTypuSkupMobily);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(anZdrojeSkupDT.NazAnZdrojeSkupColumn,	"=", kisAnZdrojeSkupNazImpl);
				// When several default groups match, the highest key is returned because only the
				// first row is read.
				sqlSelect.OrderBy.AddDESC(anZdrojeSkupDT.nAnZdrojeSkupColumn);

				if (reader.Read()) {	
					// A NULL key on a matching row throws, so 0 is returned only when no row
					// matches.
					if (reader[0] != System.DBNull.Value) {
						nAnZdrojeSkup = Convert.ToInt32(reader[0]);
					} else {
						throw new Exception("Při zjišťování nAnZdrojeSkup v AnZdrojeSkup bylo nalezeno nAnZdrojeSkup == NULL !");
					}
				}
			} finally {
				reader.Close();
				AddStep();
			}
		}
	}

	/// <summary>
	/// Creates the node's default mobile group with the fixed default name and reports its new key.
	/// </summary>
	public class WriteImplZdrojeSkup : KisDbCommand {
		public WriteImplZdrojeSkup(DbTransaction transaction) : base(transaction) {
			maxPk = new MaxPk(transaction);
			maxPk.IsMain = false;
		}

		MaxPk maxPk;

		int nUzlu;
		int nAnZdrojeSkup;

		public int NUzlu { set {nUzlu = value;} }
		public int NAnZdrojeSkup { get {return nAnZdrojeSkup;} }

		public override void Action() {
			try {
				// Reset at the start so a failed insert leaves 0 and not the key from an earlier
				// run.
				nAnZdrojeSkup = 0;

				WIDB.AnZdrojeSkupDataTable anZdrojeSkupDT = new WIDB.AnZdrojeSkupDataTable();

				maxPk.Table = anZdrojeSkupDT;
				maxPk.Execute();

				// New key is the table's current maximum plus one, e.g. 9 becomes 10.
				int maxNAnZdrojeSkup = maxPk.MaxValue;
				int newNAnZdrojeSkup = maxNAnZdrojeSkup + 1;

				string guid = Guid.NewGuid().ToString("D");
				guid = guid.ToUpper();

				DateTime now = DateTime.Now; 

				// Parameters from any earlier run are dropped before the column blocks add theirs.
				Command.Parameters.Clear();
				string sql = "";
				string sqlColumns = "";
				string sqlValues = "";

				DataColumn column;

				column = anZdrojeSkupDT.nAnZdrojeSkupColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, newNAnZdrojeSkup);

				column = anZdrojeSkupDT.gAnZdrojeSkupColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, guid);

				column = anZdrojeSkupDT.w_datinsColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, now);

				column = anZdrojeSkupDT.w_datupdColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, now);

				column = anZdrojeSkupDT.w_osoinsColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "KisLokServer");

				column = anZdrojeSkupDT.w_osoupdColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "KisLokServer");

				column = anZdrojeSkupDT.w_delColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "A");

				column = anZdrojeSkupDT.w_updColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "A");

				column = anZdrojeSkupDT.nUzluColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, nUzlu);

				column = anZdrojeSkupDT.KodTypuSkupColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, kisAnZdrojeSkupKodTypuSkupMobily);

				// The name must equal kisAnZdrojeSkupNazImpl for FindNAnZdrojeSkup to find this
				// row later.
				column = anZdrojeSkupDT.NazAnZdrojeSkupColumn;
				sqlColumns += column.ColumnName;
				sqlValues += SQLBuilder.GetParamPointer(column);
				SQLBuilder.AddParam(Command, column, kisAnZdrojeSkupNazImpl);

				sql = "INSERT INTO " + anZdrojeSkupDT.TableName + " (";
				sql += sqlColumns + ") values (";
				sql += sqlValues + ")";

				Command.CommandText = sql;
				Command.ExecuteNonQuery();

				// Published only after the insert completes.
				nAnZdrojeSkup = newNAnZdrojeSkup;
			} finally {
				AddStep();
			}
		}
	}

	/// <summary>
	/// Looks up the membership row that links a source to a group on a node; NAnZdrojeSkupPol is 0
	/// when the link does not exist.
	/// </summary>
	public class FindNAnZdrojeSkupPol : KisDbCommand {
		public FindNAnZdrojeSkupPol(DbTransaction transaction) : base(transaction) { }

		private int nAnZdrojeSkup;
		private int nAnZdroje;
		private int nAnZdrojeSkupPol;
		private int nUzlu;

		public int NUzlu { set {nUzlu = value;} }
		public int NAnZdroje { set {nAnZdroje = value;} }
		public int NAnZdrojeSkup { set {nAnZdrojeSkup = value;} }
		public int NAnZdrojeSkupPol { get {return nAnZdrojeSkupPol;} }

		public override void Action() {
			nAnZdrojeSkupPol = 0;
			WIDB.AnZdrojeSkupPolDataTable anZdrojeSkupPolDT = new WIDB.AnZdrojeSkupPolDataTable();
			DbReader reader = new DbReader(DbTransaction);

			try {
				SQLSelect sqlSelect  = reader.SQLSelect;
				sqlSelect.List.Add(anZdrojeSkupPolDT.nAnZdrojeSkupPolColumn);
				sqlSelect.From.BaseTable = anZdrojeSkupPolDT;

				sqlSelect.Where.Add(anZdrojeSkupPolDT.nUzluColumn,			"=", nUzlu);
				sqlSelect.Where.AddAND();
				// Group and source keys are the values returned by the group and mobile commands.
				sqlSelect.Where.Add(anZdrojeSkupPolDT.nAnZdrojeSkupColumn,	"=", nAnZdrojeSkup);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(anZdrojeSkupPolDT.nAnZdrojeColumn,		"=", nAnZdroje);
				// Highest matching key first; only the first row is read.
				sqlSelect.OrderBy.AddDESC(anZdrojeSkupPolDT.nAnZdrojeSkupPolColumn);

				if (reader.Read()) {	
					// A matching row with a NULL key throws rather than being reported as 0.
					if (reader[0] != System.DBNull.Value) {
						nAnZdrojeSkupPol = Convert.ToInt32(reader[0]);
					} else {
						throw new Exception("Při zjišťování nAnZdrojeSkupPol v AnZdrojeSkupPol bylo nalezeno nAnZdrojeSkupPol == NULL !");
					}
				}
			} finally {
				reader.Close();
				AddStep();
			}
		}
	}

	/// <summary>
	/// Inserts the row that puts a source into a group on a node and reports its new key.
	/// </summary>
	public class WriteImplZdrojeSkupPol : KisDbCommand {

		public WriteImplZdrojeSkupPol(DbTransaction transaction) : base(transaction) {
			maxPk = new MaxPk(transaction);
			maxPk.IsMain = false;
		}

		MaxPk maxPk;

		int nAnZdrojeSkup;
		int nAnZdroje;
		int nAnZdrojeSkupPol;
		int nUzlu;

		public int NUzlu { set {nUzlu = value;} }
		public int NAnZdroje { set {nAnZdroje = value;} }
		public int NAnZdrojeSkup { set {nAnZdrojeSkup = value;} }
		public int NAnZdrojeSkupPol { get {return nAnZdrojeSkupPol;} }

		public override void Action() {
			try {
				// Reset so that a failure before the insert completes leaves 0.
				nAnZdrojeSkupPol = 0;

				WIDB.AnZdrojeSkupPolDataTable anZdrojeSkupPolDT = new WIDB.AnZdrojeSkupPolDataTable();

				maxPk.Table = anZdrojeSkupPolDT;
				maxPk.Execute();

				// New key is the table's current maximum plus one, e.g. 0 becomes 1.
				int maxNAnZdrojeSkupPol = maxPk.MaxValue;
				int newNAnZdrojeSkupPol = maxNAnZdrojeSkupPol + 1;

				string guid = Guid.NewGuid().ToString("D");
				guid = guid.ToUpper();

				DateTime now = DateTime.Now; 

				// Parameters are cleared so each run starts with only this row's values.
				Command.Parameters.Clear();
				string sql = "";
				string sqlColumns = "";
				string sqlValues = "";

				DataColumn column;

				column = anZdrojeSkupPolDT.nAnZdrojeSkupPolColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, newNAnZdrojeSkupPol);

				column = anZdrojeSkupPolDT.gAnZdrojeSkupPolColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, guid);

				column = anZdrojeSkupPolDT.w_datinsColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, now);

				column = anZdrojeSkupPolDT.w_datupdColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, now);

				column = anZdrojeSkupPolDT.w_osoinsColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "KisLokServer");

				column = anZdrojeSkupPolDT.w_osoupdColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "KisLokServer");

				column = anZdrojeSkupPolDT.w_delColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "A");

				column = anZdrojeSkupPolDT.w_updColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, "A");

				column = anZdrojeSkupPolDT.nUzluColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, nUzlu);

				// Both foreign keys come from the caller through NAnZdrojeSkup and NAnZdroje; no
				// check here that they are non-zero.
				column = anZdrojeSkupPolDT.nAnZdrojeSkupColumn;
				sqlColumns += column.ColumnName + ", ";
				sqlValues += SQLBuilder.GetParamPointer(column) + ", ";
				SQLBuilder.AddParam(Command, column, nAnZdrojeSkup);

				// Last column, written without a trailing separator.
				column = anZdrojeSkupPolDT.nAnZdrojeColumn;
				sqlColumns += column.ColumnName;
				sqlValues += SQLBuilder.GetParamPointer(column);
				SQLBuilder.AddParam(Command, column, nAnZdroje);

				sql = "INSERT INTO " + anZdrojeSkupPolDT.TableName + " (";
				sql += sqlColumns + ") values (";
				sql += sqlValues + ")";

				Command.CommandText = sql;
				Command.ExecuteNonQuery();

				// Key is set only after ExecuteNonQuery returns.
				nAnZdrojeSkupPol = newNAnZdrojeSkupPol;
			} finally {
				AddStep();
			}
		}
	}

	/// <summary>
	/// Counts position rows for a node and source whose position time equals DatPozice exactly.
	/// </summary>
	public class CountShpZdroje : KisDbCommand {
		public CountShpZdroje(DbTransaction transaction) : base(transaction) { }

		private int nAnZdroje;
		private int nUzlu;
		private int count;
		/// <summary>
		/// Unless DatPozice is set, the filter uses DateTime(0), i.e. midnight of 1 January of year
		/// 1.
		/// </summary>
		private DateTime datPozice = new DateTime(0);

		public int NUzlu { set {nUzlu = value;} }
		public int NAnZdroje { set {nAnZdroje = value;} }
		public DateTime DatPozice { set {datPozice = value;} }

		public int Count { get {return count;} }

		public override void Action() {
			// Reset so that a NULL or missing scalar reports 0.
			count = 0;
			WIDB.ShpZdrojeDataTable shpZdrojeDT = new WIDB.ShpZdrojeDataTable();

			try {
				// Built on its own and run through Command with ExecuteScalar, because the query
				// returns a single count and not rows to read.
				SQLSelect sqlSelect = new SQLSelect(DbTransaction.ConnectionString);
				sqlSelect.List.AddCOUNT();

				// Cleared before the date parameter is added, so only this run's parameter is
				// bound.
				Command.Parameters.Clear();
				sqlSelect.From.BaseTable = shpZdrojeDT; 
				sqlSelect.Where.Add(shpZdrojeDT.nUzluColumn, "=", nUzlu);
				sqlSelect.Where.AddAND();
				sqlSelect.Where.Add(shpZdrojeDT.nAnZdrojeColumn, "=", nAnZdroje);

				sqlSelect.Where.AddAND();
				// The date is compared against a parameter placeholder, and the value for it is
				// bound on the next line; node and source are passed as plain values.
				sqlSelect.Where.Add(shpZdrojeDT.DatPoziceColumn, "=", SQLBuilder.GetParamPointer(shpZdrojeDT.DatPoziceColumn));
				SQLBuilder.AddParam(Command, shpZdrojeDT.DatPoziceColumn, datPozice); 

				Command.CommandText = sqlSelect.Select();

				// A null or DBNull result leaves count at 0; any other result goes through an
				// unboxing cast, which succeeds only if the provider returns a boxed Int32.
				object result = Command.ExecuteScalar();
				if (result != null && result != System.DBNull.Value) {
					count = (int) result;
				}
			} finally {
				// Counts the step whether the query succeeded or threw.
				AddStep();
			}
		}
	}
}
