using System.Data;
using System.Data.SqlClient;
using Jalvarix.Lanvotor.KanDb;
using Jalvarix.Lanvotor.Tools;
using Xunit;

public class SqlTextTests
{
	static readonly IDbConnectionString MsSql = new DbConnectionString("Data Source=127.0.0.1,14330;Initial Catalog=kis");
	static readonly IDbConnectionString Jet = new DbConnectionString("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=kis.mdb");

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
		select.Where.Add(osoby.Columns["nOrg"], "=", 3);
		select.Where.AddAND();
		select.Where.AddOpenBracket();
		select.Where.Add(osoby.Columns["Jmeno"], "=", "O'Neil");
		select.Where.AddOR();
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
		DataRelation relation = Join.Tables("R", osoby.Columns["nOrg"], org.Columns["nOrg"]);
		SQLSelect select = new SQLSelect(MsSql);
		select.From.AddJoin(relation);
		select.List.Add(relation, org.Columns["NazOrg"]);
		Assert.Equal("SELECT ROrg.NazOrg FROM Osoby AS ROsoby LEFT OUTER JOIN Org AS ROrg ON ROsoby.nOrg = ROrg.nOrg", select.Select());
	}

	[Fact]
	public void InsertLeavesOutAutoIncrementAndNullAndSendsEmptyStringAsNull()
	{
		DataTable osoby = Osoby();
		osoby.Columns["nOsoby"].AutoIncrement = true;
		osoby.Columns.Add("Prijmeni", typeof(string));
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
		new SQLBuilder(MsSql).SetUpdate(sql, row);
		Assert.Equal("UPDATE Osoby SET Jmeno=@Jmeno,nOrg=@nOrg WHERE nOsoby=@nOsoby", sql.CommandText);
		Assert.Equal(7, sql.Parameters["@nOsoby"].Value);
		Assert.Equal(DbType.Int32, sql.Parameters["@nOrg"].DbType);

		// Mono's OleDb has no command; the pointer OleDb takes is checked alone.
		Assert.Equal("?", new SQLBuilder(Jet).GetParamPointer(osoby.Columns["Jmeno"]));
	}
}
