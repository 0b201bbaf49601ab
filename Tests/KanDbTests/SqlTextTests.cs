/*
 * Checks the SQL text that SQLSelect and SQLBuilder build from ADO.NET DataTable columns,
 * comparing whole strings so that spacing is part of what is tested. The tables are made in memory
 * and no connection is opened; the two connection strings only choose the dialect, one for SQL
 * Server and one for Jet through OLE DB. The tests cover the select list, where clauses with
 * brackets, quoting and ordering, aggregates, joins built from a DataRelation, literals that do
 * not depend on culture, and the parameterized insert and update commands.
 */
using System.Data;
using System.Globalization;
using System.Linq;
using System.Data.SqlClient;
using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.Tools;
using Xunit;

public class SqlTextTests
{
	/// <summary>
	/// Each string is only handed to the builders; the last test shows that the Jet one makes them
	/// use "?" as the parameter pointer.
	/// </summary>
	static readonly IDbConnectionString MsSql = new DbConnectionString("Data Source=127.0.0.1,14330;Initial Catalog=kis");
	static readonly IDbConnectionString Jet = new DbConnectionString("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=kis.mdb");

	/// <summary>
	/// The primary key nOsoby is the column that the update test expects in its WHERE clause.
	/// </summary>
	static DataTable Osoby()
	{
		DataTable table = new DataTable("Osoby");
		DataColumn key = table.Columns.Add("nOsoby", typeof(int));
		table.Columns.Add("Jmeno", typeof(string));
		table.Columns.Add("nOrg", typeof(int));
		table.PrimaryKey = new[] { key };
		return table;
	}

	[Fact]
	public void SelectListWhereWithBracketsQuotesAndOrder()
	{
		DataTable osoby = Osoby();
		SQLSelect select = new SQLSelect(MsSql);
		select.List.Add(osoby.Columns["Jmeno"]);
		select.From.BaseTable = osoby;
		// The operator form writes column, operator and a literal; the expected text shows the
		// apostrophe in O'Neil doubled and two spaces on each side of AND and OR.
		select.Where.Add(osoby.Columns["nOrg"], "=", 3);
		select.Where.AddAND();
		select.Where.AddOpenBracket();
		select.Where.Add(osoby.Columns["Jmeno"], "=", "O'Neil");
		select.Where.AddOR();
		// The two-argument form appends the given text after the column name as it stands, so the
		// LIKE pattern is not quoted again.
		select.Where.Add(osoby.Columns["Jmeno"], " LIKE '%a%'");
		select.Where.AddCloseBracket();
		select.OrderBy.AddDESC(osoby.Columns["nOsoby"]);
		Assert.Equal("SELECT Jmeno FROM Osoby WHERE nOrg=3  AND  ( Jmeno='O''Neil'  OR  Jmeno LIKE '%a%' ) ORDER BY nOsoby DESC", select.Select());
	}

	[Fact]
	public void CountAndMaxAreWrittenBeforeTheColumns()
	{
		DataTable osoby = Osoby();
		SQLSelect count = new SQLSelect(MsSql);
		// COUNT(*) needs no column, while MAX wraps the column with a space inside each bracket.
		count.List.AddCOUNT();
		count.From.BaseTable = osoby;
		Assert.Equal("SELECT COUNT(*) FROM Osoby", count.Select());

		SQLSelect max = new SQLSelect(MsSql);
		max.List.AddMAX(osoby.Columns["nOsoby"]);
		max.From.BaseTable = osoby;
		Assert.Equal("SELECT MAX( nOsoby ) FROM Osoby", max.Select());
	}

	[Fact]
	public void JoinMadeByJoinTablesAndAddJoin()
	{
		DataTable osoby = Osoby();
		DataTable org = new DataTable("Org");
		org.Columns.Add("nOrg", typeof(int));
		org.Columns.Add("NazOrg", typeof(string));
		// The relation is named R, and the expected text shows each table aliased as that name
		// followed by its table name, ROsoby and ROrg, joined with LEFT OUTER JOIN on the two nOrg
		// columns.
		DataRelation relation = Join.Tables("R", osoby.Columns["nOrg"], org.Columns["nOrg"]);
		SQLSelect select = new SQLSelect(MsSql);
		select.From.AddJoin(relation);
		select.List.Add(relation, org.Columns["NazOrg"]);
		Assert.Equal("SELECT ROrg.NazOrg FROM Osoby AS ROsoby LEFT OUTER JOIN Org AS ROrg ON ROsoby.nOrg = ROrg.nOrg", select.Select());

		// A base-table column keeps an empty Prefix, while one added through the relation gets the
		// alias ROrg as its Prefix; the assertion rebuilds both names from Prefix and Caption.
		select.GroupBy.Add(osoby.Columns["nOrg"]);
		select.GroupBy.Add(relation, org.Columns["NazOrg"]);
		Assert.Equal("nOrg ROrg.NazOrg", string.Join(" ", select.GroupBy.Columns.Cast<DataColumn>().Select(column => (column.Prefix == "" ? "" : column.Prefix + ".") + column.Caption)));
	}

	[Fact]
	public void ValuesInTheTextAreWrittenAlikeInEveryCulture()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// cs-CZ writes decimals with a comma, so switching to it shows that 12.5 keeps its dot and
		// the date keeps its fixed format; finally puts the old culture back for the other tests.
		CultureInfo.CurrentCulture = new CultureInfo("cs-CZ");
		try
		{
			DataTable platby = new DataTable("Platby");
			platby.Columns.Add("nPlatby", typeof(int));
			platby.Columns.Add("Castka", typeof(decimal));
			platby.Columns.Add("Datum", typeof(System.DateTime));
			System.DateTime date = new System.DateTime(2026, 12, 14, 10, 15, 0);
			DataRow row = platby.Rows.Add(1, 12.5m, date);
			Assert.Equal("Insert into Platby (nPlatby,Castka,Datum) values (1,12.5,'2026-12-14T10:15:00.000')", new SQLBuilder(MsSql).Insert(row));

			SQLSelect select = new SQLSelect(MsSql);
			select.List.Add(platby.Columns["nPlatby"]);
			select.From.BaseTable = platby;
			select.Where.Add(platby.Columns["Castka"], ">", 12.5m);
			select.Where.AddAND();
			select.Where.Add(platby.Columns["Datum"], "<", date);
			Assert.Equal("SELECT nPlatby FROM Platby WHERE Castka>12.5  AND  Datum<'2026-12-14T10:15:00.000'", select.Select());
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void InsertLeavesOutAutoIncrementAndNullAndSendsEmptyStringAsNull()
	{
		DataTable osoby = Osoby();
		osoby.Columns["nOsoby"].AutoIncrement = true;
		osoby.Columns.Add("Prijmeni", typeof(string));
		// The key is null although it is auto-increment, Jmeno is an empty string and nOrg is
		// null; the expected command leaves out the key and nOrg and sends Jmeno as DBNull.
		DataRow row = osoby.Rows.Add(null, "", null, "Novák");
		SqlCommand command = new SqlCommand();
		new SQLBuilder(MsSql).SetInsert(command, row);
		Assert.Equal("Insert into Osoby (Jmeno,Prijmeni) values (@Jmeno,@Prijmeni)", command.CommandText);
		Assert.Equal(System.DBNull.Value, command.Parameters["@Jmeno"].Value);
		Assert.Equal("Novák", command.Parameters["@Prijmeni"].Value);
	}

	[Fact]
	public void UpdateSetsEveryColumnAndFindsTheRowByItsKey()
	{
		DataTable osoby = Osoby();
		DataRow row = osoby.Rows.Add(7, "Jan", 3);
		SqlCommand sql = new SqlCommand();
		// Every non-key column goes into SET and the key into WHERE; the key parameter keeps the
		// value 7, and nOrg gets DbType Int32 from the column type.
		new SQLBuilder(MsSql).SetUpdate(sql, row);
		Assert.Equal("UPDATE Osoby SET Jmeno=@Jmeno,nOrg=@nOrg WHERE nOsoby=@nOsoby", sql.CommandText);
		Assert.Equal(7, sql.Parameters["@nOsoby"].Value);
		Assert.Equal(DbType.Int32, sql.Parameters["@nOrg"].DbType);

		// Mono's OleDb has no command; the pointer OleDb takes is checked alone.
		Assert.Equal("?", new SQLBuilder(Jet).GetParamPointer(osoby.Columns["Jmeno"]));
	}
}
