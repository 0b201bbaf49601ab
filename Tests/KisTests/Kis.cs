/*
 * Base class for the Kis tests: it puts the database, modem files and mailbox into a known empty
 * state and gives small helpers to fill and read them. The constructor deletes the rows of every
 * table the tests touch, clears one KanSys value, removes the modem's state files and empties the
 * new and cur folders of the Maildir. xUnit creates a new test class instance for each test, so
 * this runs before every test. Parallel runs are turned off for the whole assembly because all
 * tests share these tables and files.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Jalvarix.Lanvotor.Tools;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The database, modem and mailbox of the stand-ins (stubs/start.sh), emptied before each test.
/// </summary>
public abstract class Kis
{
	/// <summary>
	/// The connection string comes from the kis/appConnectionString section of the config; Database
	/// wraps the same string for the library classes.
	/// </summary>
	public static readonly string ConnectionString = (string)((IDictionary)ConfigurationManager.GetSection("kis/appConnectionString"))["connectionString"];
	public static readonly IDbConnectionString Database = new DbConnectionString(ConnectionString);
	/// <summary>
	/// Both paths end in a slash, so file names are appended to them directly.
	/// </summary>
	public const string Modem = "/tmp/kis-modem/", Maildir = "/tmp/kis-mail/gps/Maildir/";
	/// <summary>
	/// SMS-DELIVER PDUs for the modem's inbox file; Parts are the three parts of one multipart
	/// message, which the read test expects joined in this order.
	/// </summary>
	public const string Sms = "0791240630505050040C91247077214365000062214101510000085AB83C6C0F8362";
	public static readonly string[] Parts = {
		"0791240630505050440C91247077214365000062214101510000120500032A030186E1391DA42E93DD6110",
		"0791240630505050440C91247077214365000062214101510000100500032A030286E1391D44B68741",
		"0791240630505050440C912470772143650000622141015100000F0500032A030386E1391D4497A701" };

	protected Kis()
	{
		Exec("delete from KanEvent; delete from AnZdroje; delete from AnZdrojeSkup; delete from AnZdrojeSkupPol; delete from ShpZdroje;"
			+ " delete from ZpravyOde; delete from ZpravyPri; delete from Spoje; delete from Osoby; delete from Org; delete from Pracov;"
			+ " update KanSys set HodnKanSys = '' where nKanSys = 100004");
		foreach (string file in new[] { "inbox", "outbox", "refuse", "call" }) File.Delete(Modem + file);
		foreach (string file in Directory.GetFiles(Maildir + "new").Concat(Directory.GetFiles(Maildir + "cur"))) File.Delete(file);
	}

	/// <summary>Runs the statement with the values as @p0, @p1, ...</summary>
	public static void Exec(string sql, params object[] values)
	{
		using (SqlConnection connection = new SqlConnection(ConnectionString))
		{
			connection.Open();
			SqlCommand command = new SqlCommand(sql, connection);
			// Values bind by position as @p0, @p1 and so on, so the SQL must name exactly as many
			// parameters as values are given.
			for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
			command.ExecuteNonQuery();
		}
	}

	public static DataTable Rows(string sql)
	{
		DataTable table = new DataTable();
		new SqlDataAdapter(sql, ConnectionString).Fill(table);
		return table;
	}

	public static object Value(string sql)
	{
		// A query that returns no rows makes the row index fail with an exception.
		return Rows(sql).Rows[0][0];
	}

	/// <summary>A column of every row, joined by "|".</summary>
	public static string Column(string sql)
	{
		// Convert.ToString turns DBNull into an empty string, so a null column shows as an empty
		// field between the separators.
		return string.Join("|", Rows(sql).Rows.Cast<DataRow>().Select(row => Convert.ToString(row[0])));
	}

	public static void Queue(int key, int node, int type, string to, string text)
	{
		// Each queued message starts unsent: no confirmation, no multipart, state 0 and no errors
		// yet.
		Exec("insert into ZpravyOde (nZpravyOde, nUzlu, TypZpravy, KodSpoje, TextZpravy, Potvrdit, JeMultiSms, StavZpravy, PocetChybDos)"
			+ " values (@p0, @p1, @p2, @p3, @p4, 'N', 'N', 0, 0)", key, node, type, to, text);
	}

	public static void Contacts()
	{
		// Org 1, workplace 1 and person 1 of org 1 are the keys that the Spoje rows of the tests
		// point to.
		Exec("insert into Org values (1, 'Obec Lhota'); insert into Org values (2, 'Hasiči'); insert into Pracov values (1, 'Dispečink');"
			+ " insert into Osoby values (1, 'Jan', 'Novák', 'JN', 1)");
	}

	/// <summary>A mail in the Maildir, received at the given time.</summary>
	public static void Mail(string from, string subject, DateTime received)
	{
		// A random name in new makes each mail a separate unread file, and its last write time is
		// set to the given time of receipt.
		string file = Maildir + "new/" + Guid.NewGuid().ToString("N");
		File.WriteAllText(file, "From: " + from + "\r\nTo: gps@kis.local\r\nSubject: " + subject + "\r\n\r\nGPS\r\n");
		File.SetLastWriteTime(file, received);
	}

	public static string[] Outbox()
	{
		// With no outbox file nothing was sent, so an empty array is returned.
		return File.Exists(Modem + "outbox") ? File.ReadAllLines(Modem + "outbox") : new string[0];
	}
}
