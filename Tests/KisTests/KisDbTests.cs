/*
 * Runs each command of the Kis.Db library inside a KanDb DbTransaction against the shared
 * database, modem files and Maildir, and checks the rows, files and counters left behind. Every
 * test follows the same steps: create a DbTransaction on Database, create the command on it, set
 * its inputs, then ExecuteWait. Creating a command on the transaction is enough for it to run, as
 * DeleteEvent and ReadMessages show, since nothing else refers to them. The tests cover event
 * insert and delete, sender lookup by number, the GPS mail import, sending queued messages with
 * its limit and error counting, and reading single and multipart SMS.
 */
using System;
using System.IO;
using System.Linq;
using Jalvarix.Kis.Db;
using Jalvarix.Lanvotor.KanDb;
using Xunit;

/// <summary>The database commands of 005, each run in a KanDb DbTransaction.</summary>
public class KisDbTests : Kis
{
	[Fact]
	public void InsertEventTakesTheNextKeyAndCutsTheTextDeleteEventRemovesAll()
	{
		// The row with key 41 makes the next insert expect key 42, and the 300-character text is
		// expected to be cut to 250.
		Exec("insert into KanEvent (nKanEvent, TypEvent) values (41, 'Chyba')");
		DbTransaction transaction = new DbTransaction(Database);
		InsertEvent insert = new InsertEvent(transaction);
		insert.TypEvent = "Informace";
		insert.TextEvent = new string('x', 300);
		transaction.ExecuteWait();
		Assert.Equal("Informace|250", Column("select TypEvent || '|' || length(TextEvent) from KanEvent where nKanEvent = 42"));

		transaction = new DbTransaction(Database);
		new DeleteEvent(transaction);
		transaction.ExecuteWait();
		Assert.Equal(0, Value("select count(*) from KanEvent"));
	}

	/// <summary>
	/// Each row stores a number spaced differently from the one looked up, together with a person,
	/// an organisation or a workplace, and expects the sender text built from that one; the last
	/// row sets both an organisation and a workplace, asks in yet another form and expects no
	/// sender.
	/// </summary>
	[Theory]
	[InlineData("603 123 456", 1, null, null, "+420603123456", "Jan Novák (JN), Obec Lhota")]
	[InlineData("60 31 23 45 6", null, 2, null, "603123456", "Hasiči")]
	[InlineData("603 123456", null, null, 1, "420603123456", "Dispečink (Pracoviště)")]
	[InlineData("603123456", null, 2, 1, "+420 603123456", "")]
	public void FindOdesilatelMatchesTheSpacingsItTries(string stored, int? person, int? organisation, int? workplace, string number, string sender)
	{
		Contacts();
		// Nullable keys go in as DBNull.Value, because a plain null given to AddWithValue leaves
		// the parameter without a value.
		Exec("insert into Spoje values (1, @p0, @p1, @p2, @p3, @p4)", stored, (object)person ?? DBNull.Value,
			(object)organisation ?? DBNull.Value, (object)workplace ?? DBNull.Value, DateTime.Now);
		DbTransaction transaction = new DbTransaction(Database);
		FindOdesilatel find = new FindOdesilatel(transaction);
		find.Spojeni = number;
		transaction.ExecuteWait();
		Assert.Equal(sender, find.Odesilatel);
	}

	[Fact]
	public void GpsReaderRegistersTheDeviceOnceAndStoresEachPositionOnce()
	{
		// Two of the GPS mails differ only in time of receipt and the last mail is no GPS report;
		// the first run expects 2 positions and the second 0, so a duplicate or a mail already
		// read is not stored again.
		Mail("gps1@tracker.cz", "KISLOK*356000000000001*02*N49,21511 E15,59495*2026-12-14 10:15:00", new DateTime(2026, 12, 14, 10, 16, 0));
		Mail("gps1@tracker.cz", "KISLOK*356000000000001*02*N49,22000 E15,60000*2026-12-14 10:20:00", new DateTime(2026, 12, 14, 10, 21, 0));
		Mail("gps1@tracker.cz", "KISLOK*356000000000001*02*N49,22000 E15,60000*2026-12-14 10:20:00", new DateTime(2026, 12, 14, 10, 22, 0));
		Mail("jan@obec.cz", "Porada", new DateTime(2026, 12, 14, 10, 23, 0));
		for (int run = 0; run < 2; run++)
		{
			DbTransaction transaction = new DbTransaction(Database);
			GpsReader reader = new GpsReader(transaction);
			transaction.ExecuteWait();
			Assert.Equal(run == 0 ? 2 : 0, reader.CountMessages);
		}
		Assert.Equal("356000000000001|gps1@tracker.cz (356000000000001)", Column("select IdeAnZdroje || '|' || NazAnZdroje from AnZdroje"));
		Assert.Equal("_Implicitní skupina", Column("select NazAnZdrojeSkup from AnZdrojeSkup"));
		Assert.Equal(1, Value("select count(*) from AnZdrojeSkupPol"));
		// The older position is expected with N and the newer with A, the longitude in X and the
		// latitude in Y, with the decimal commas read as points and trailing zeros dropped.
		Assert.Equal("N 15.59495 49.21511|A 15.6 49.22", Column("select JePosledni || ' ' || X || ' ' || Y from ShpZdroje order by DatPozice"));
		// The stored time is that of the newest mail, the duplicate one, although its position was
		// not stored again.
		Assert.Equal(new DateTime(2026, 12, 14, 10, 22, 0), Convert.ToDateTime(Value("select HodnKanSys from KanSys where nKanSys = 100004")));
	}

	[Fact]
	public void SendMessagesSendsByTypeAtMostTenOfTheNodeAndMarksThemSent()
	{
		string[] to = { "jan@obec.cz", "603123456", "+420555111222", "603111222" };
		// Node 1 gets twelve messages: keys 1 to 4 one of each type from 0 to 3 with an address
		// that fits it, keys 5 to 12 plain SMS; key 13 is on node 2. Only ten are expected to go,
		// all of node 1 in key order, leaving keys 11 to 13 in state 0.
		for (int key = 1; key <= 12; key++) Queue(key, 1, key <= 4 ? key - 1 : 1, to[key <= 4 ? key - 1 : 1], "Zpráva " + key);
		Queue(13, 2, 1, "603123456", "Jiný uzel");
		DbTransaction transaction = new DbTransaction(Database);
		SendMessages send = new SendMessages(transaction);
		transaction.ExecuteWait();

		string[] outbox = Outbox();
		Assert.Equal(10, outbox.Length);
		// destination address of each type: e-mail gateway, the number, fax gateway, voice gateway
		string[] address = { "0C91246000112122", "098106133254F6", "04814444", "05812143F5" };
		for (int i = 0; i < 4; i++) Assert.StartsWith("001100" + address[i], outbox[i]);
		Assert.Equal(10, send.CountMessages);
		Assert.Equal("1|1|1|1|1|1|1|1|1|1|0|0|0", Column("select StavZpravy from ZpravyOde order by nZpravyOde"));
		Assert.Equal(10, Value("select count(*) from ZpravyOde where DatOdeslani is not null"));
	}

	[Fact]
	public void AFailedSendIsCountedUntilTheMaximumStopsIt()
	{
		Queue(1, 1, 1, "603123456", "Nejde");
		// The refuse file makes every send fail; with a maximum of 2 the first run leaves state 0
		// and one error, the second reaches two errors and state 2, and the third finds nothing to
		// send, so ErrorMessages stays null.
		File.WriteAllText(Modem + "refuse", "");
		for (int run = 1; run <= 3; run++)
		{
			DbTransaction transaction = new DbTransaction(Database);
			SendMessages send = new SendMessages(transaction);
			send.PocetChybMax = 2;
			transaction.ExecuteWait();
			Assert.Equal(run == 1 ? "0 1 2" : "2 2 2", Column("select StavZpravy || ' ' || PocetChybDos || ' ' || PocetChybMax from ZpravyOde"));
			if (run < 3) Assert.Contains("+CMS ERROR: 500", send.ErrorMessages.Single());
			else Assert.Null(send.ErrorMessages); // nothing queued, no send tried
		}
		Assert.Empty(Outbox());
	}

	[Fact]
	public void ReadMessagesStoresTheSenderAndJoinsThePartsOfAMessage()
	{
		Contacts();
		Exec("insert into Spoje values (1, '777 123 456', 1, null, null, null)");
		// The first read gets the single SMS and two of the three parts and empties their inbox
		// lines; the third part comes in a later read, and all three are still expected under one
		// message number with their order and each part's own text.
		File.WriteAllLines(Modem + "inbox", new[] { Sms, Parts[0], Parts[1] });
		Read();
		Assert.Equal(new string[3], File.ReadAllLines(Modem + "inbox").Select(line => line.Length > 0 ? line : null).ToArray());
		File.WriteAllLines(Modem + "inbox", new[] { Parts[2] });
		Read();
		Assert.Equal("1 1 Zprava 1|2 2 A 1 Cast jedna |3 2 A 2 Cast dva |4 2 A 3 Cast tri",
			Column("select nZpravyPri || ' ' || nZpravyMulti || ' ' || coalesce(JeMultiSms || ' ' || MultiPor || ' ', '') || TextZpravy from ZpravyPri order by 1"));
		// Every stored row shares the number, the sender and the time of creation, so distinct
		// leaves one row.
		Assert.Equal("+420777123456 Jan Novák (JN), Obec Lhota 2026-12-14 10:15:00", Column("select distinct KodSpoje || ' ' || Odesilatel || ' ' || DatVytvoreni from ZpravyPri"));
	}

	/// <summary>
	/// Runs ReadMessages once in its own transaction.
	/// </summary>
	static void Read()
	{
		DbTransaction transaction = new DbTransaction(Database);
		new ReadMessages(transaction);
		transaction.ExecuteWait();
	}
}
