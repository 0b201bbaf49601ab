/*
 * Tests the As layer against the shared test database: managers and contexts writing information,
 * warning and error events to KanEvent, a failing transaction being rolled back and logged,
 * logging that fails when the event table is missing, and contexts creating their transactions and
 * tables from type names. Each test derives from Kis, whose constructor empties the tables, modem
 * files and mailbox first, so the events read back are only those the test caused. Events joins
 * the columns of one event with semicolons and the rows with "|", in key order, so one split on
 * "|" gives one string for each event.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Jalvarix.Kis.As;
using Jalvarix.Kis.As.Transaction;
using InsertEvent = Jalvarix.Kis.Db.InsertEvent;
using MaxPk = Jalvarix.Kis.Db.MaxPk;
using Jalvarix.KisLok.As;
using Jalvarix.Lanvotor.KanAs;
using Xunit;
using AppContext = Jalvarix.Lanvotor.KanAs.AppContext;

/// <summary>The As libraries on KanAs: event logging and the transactions the contexts create.</summary>
public class AsTests : Kis
{
	static string Events()
	{
		return Column("select TypEvent || ';' || ClassEvent || ';' || TextEvent || ';' || UserName || ';' || MachineName from KanEvent order by nKanEvent");
	}

	[Fact]
	public void ManagersAndContextsLogTheirInformationAndWarnings()
	{
		KisManager manager = new KisManager();
		manager.AbortInfo("Start");
		new KisLokManager().AbortInfo("Start GPS");
		KisContext context = manager.NewKisContext();
		context.AbortWarning("Pozor");
		// With the names cleared the fourth event is expected to carry the placeholder user and
		// machine names instead of those of the environment.
		context.User.Name = "";
		context.Machine.Name = "";
		context.AbortInfo("Bez jmen");

		string[] events = Events().Split('|');
		// Manager events carry Server as the user and a machine field matched only as hex digits,
		// dots and colons.
		Assert.Matches(@"^Informace;Jalvarix\.Kis\.As\.KisManager;Start;Server;[0-9a-f.:]+$", events[0]);
		Assert.Matches(@"^Informace;Jalvarix\.KisLok\.As\.KisLokManager;Start GPS;Server;[0-9a-f.:]+$", events[1]);
		Assert.Equal("Upozornění;Jalvarix.Kis.As.KisContext;Pozor;" + Environment.UserName + ";" + Environment.MachineName, events[2]);
		Assert.Equal("Informace;Jalvarix.Kis.As.KisContext;Bez jmen;Neznámý;Neznámá", events[3]);
	}

	/// <summary>Writes an event, then fails on a table that does not exist.</summary>
	class FailingTransaction : AppDbTransaction
	{
		public FailingTransaction(AppContext context) : base(context) { }

		/// <summary>
		/// base.Create runs before the two commands are made on DbTransaction: first the event
		/// insert, then MaxPk on the table Chybi, so the failure comes after the insert.
		/// </summary>
		protected override void Create()
		{
			base.Create();
			new InsertEvent(DbTransaction).TextEvent = "Nezapsáno";
			MaxPk missing = new MaxPk(DbTransaction);
			missing.TableName = "Chybi";
			missing.PkName = "nChybi";
		}
	}

	[Fact]
	public void AFailedTransactionIsLoggedAsAnErrorRolledBackAndThrown()
	{
		KisLokContext context = new KisLokManager().NewKisLokContext();
		// The message is expected to name the table in lower case; the single event left has the
		// nested class name, which .NET writes with a plus sign between outer and inner class.
		Exception error = Assert.ThrowsAny<Exception>(() => new FailingTransaction(context).ExecuteWait());
		Assert.Contains("chybi", error.Message);
		// the one event left is the error: the event the transaction wrote was rolled back
		Assert.Equal("Chyba;AsTests+FailingTransaction;" + error.Message, Column("select TypEvent || ';' || ClassEvent || ';' || TextEvent from KanEvent"));
	}

	[Fact]
	public void ALoggingFailureEndsInAnErrorNotALoopAndLaterEventsAreLogged()
	{
		KisManager manager = new KisManager();
		KisLokManager lokManager = new KisLokManager();
		// without the event table neither the event nor the error about it can be written
		Exec("alter table KanEvent rename to KanEventJinde");
		try
		{
			Exception error = Assert.ThrowsAny<Exception>(() => manager.AbortInfo("Ztraceno"));
			Assert.Contains("kanevent", error.Message);
			Assert.Contains("kanevent", Assert.ThrowsAny<Exception>(() => lokManager.AbortInfo("Ztraceno GPS")).Message);
		}
		finally
		{
			Exec("alter table KanEventJinde rename to KanEvent");
		}
		// Only these two texts are expected afterwards, so the failed calls left no rows behind.
		manager.AbortInfo("Zapsáno");
		lokManager.AbortInfo("Zapsáno GPS");
		Assert.Equal("Zapsáno|Zapsáno GPS", Column("select TextEvent from KanEvent order by nKanEvent"));
	}

	[Fact]
	public void ContextsCreateTheirTransactionsByTypeName()
	{
		// The setup gives one known sender, one queued SMS that the modem will refuse, one message
		// in the modem inbox and one GPS mail, so each transaction below has exactly one thing to
		// do.
		Contacts();
		Exec("insert into Spoje values (1, '777 123 456', 1, null, null, null)");
		Queue(1, 1, 1, "603123456", "Nejde");
		File.WriteAllText(Modem + "refuse", "");
		File.WriteAllLines(Modem + "inbox", new[] { Sms });
		Mail("gps1@tracker.cz", "KISLOK*356000000000001*02*N49,21511 E15,59495*2026-12-14 10:15:00", new DateTime(2026, 12, 14, 10, 16, 0));

		KisContext context = new KisManager().NewKisContext();
		SendMessages send = (SendMessages)context.CreateObject(KisContext.typeSendMessages);
		send.MaxErrors = 1;
		send.ExecuteWait();
		((AppThread)context.CreateObject(KisContext.typeReadMessages)).ExecuteWait();
		FindOdesilatel find = (FindOdesilatel)context.CreateObject(KisContext.typeFindOdesilatel);
		find.Spojeni = "+420777123456";
		find.ExecuteWait();
		((AppThread)new KisLokManager().NewKisLokContext().CreateObject(KisLokContext.typeReadGps)).ExecuteWait();

		// The sender is found although the stored number is spaced differently; the queued message
		// ends in state 2 after the refused send, and the events are the send warning followed by
		// the two read reports.
		Assert.Equal("Jan Novák (JN), Obec Lhota", find.Odesilatel);
		Assert.Equal(2, Value("select StavZpravy from ZpravyOde"));
		Assert.Equal("Upozornění|Informace|Informace", Column("select TypEvent from KanEvent order by nKanEvent"));
		Assert.Contains("+CMS ERROR: 500", Events());
		Assert.Contains("Byl přijat následující počet zpráv: 1;", Events());
		Assert.Contains("Byl přijat následující počet GPS zpráv: 1;", Events());

		// The listing has its own column order, and the expected rows come in an order different
		// from the one in which the events were logged.
		DataTable list = ((AppDbTable)new KisLokManager().NewKisLokContext().CreateObject(KisLokContext.typeEvent_sj)).Fill();
		Assert.Equal("TypEvent DatEvent TextEvent UserName MachineName ClassEvent", string.Join(" ", list.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
		Assert.Equal("Informace Informace Upozornění", string.Join(" ", list.Rows.Cast<DataRow>().Select(row => row[0])));

		((AppThread)context.CreateObject(KisContext.typeDeleteEvent)).ExecuteWait();
		Assert.Equal(0, ((AppDbTable)context.CreateObject(KisContext.typeEvent_sj)).Fill().Rows.Count);
	}
}
