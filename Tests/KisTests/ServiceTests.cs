/*
 * Drives the two services through their non-public OnStart, timer handler and OnStop by
 * reflection, turning off their timers so that a tick happens only when the test calls the
 * handler. The GSM test expects one tick to send the queued message, read the inbox message and
 * hang up the call, with start and stop logged around them. The GPS test stops the mail server for
 * the first tick and starts it again for the second, expecting the error in both an event row and
 * Mono's event log files, and both positions stored by the second tick.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using Jalvarix.Kis.KisServer;
using Xunit;

/// <summary>The two services started, ticked and stopped through their own classes, as mono-service does.</summary>
public class ServiceTests : Kis
{
	/// <summary>
	/// OnStart, OnStop and the timer handlers and fields are not public, so reflection needs the
	/// NonPublic flag.
	/// </summary>
	const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

	static void Call(ServiceBase service, string method, params object[] arguments)
	{
		// An exception thrown inside the called method comes back wrapped in a
		// TargetInvocationException.
		service.GetType().GetMethod(method, Own).Invoke(service, arguments);
	}

	static void Start(ServiceBase service, string timer)
	{
		Call(service, "OnStart", new object[] { new string[0] });
		// the test makes the ticks itself
		((System.Timers.Timer)service.GetType().GetField(timer, Own).GetValue(service)).Enabled = false;
	}

	[Fact]
	public void KisGsmServerSendsAndReadsOnATick()
	{
		Contacts();
		Queue(1, 1, 1, "603123456", "Voda stoupá");
		File.WriteAllLines(Modem + "inbox", new[] { Sms });
		File.WriteAllText(Modem + "call", "");
		KisService service = new KisService();
		Start(service, "timerKis");
		// The handler takes a sender and event arguments, given here as nulls.
		Call(service, "timerKisElapsed", null, null);
		Assert.False(File.Exists(Modem + "call"));
		Call(service, "OnStop");

		Assert.Single(Outbox());
		Assert.Equal("1 1", Column("select StavZpravy || ' ' || (select count(*) from ZpravyPri) from ZpravyOde"));
		Assert.Equal("KisGsmServer je spuštěn ! (časování 10 sec)|Byl odeslán následující počet zpráv: 1|Byl přijat následující počet zpráv: 1|KisGsmServer je zastaven !",
			Column("select TextEvent from KanEvent order by nKanEvent"));
	}

	static void MailServer(string command)
	{
		// The script path is relative to the build output folder, five levels up.
		string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/dovecot/start.sh");
		System.Diagnostics.Process.Start("bash", script + " " + command).WaitForExit();
	}

	[Fact]
	public void KisLokServerReadsTheMailboxAndTriesAgainAfterAnError()
	{
		Mail("gps1@tracker.cz", "KISLOK*356000000000001*02*N49,21511 E15,59495*2026-12-14 10:15:00", new DateTime(2026, 12, 14, 10, 16, 0));
		Mail("gps2@tracker.cz", "KISLOK*356000000000002*02*N50,08000 E14,42000*2026-12-14 10:18:00", new DateTime(2026, 12, 14, 10, 19, 0));
		// Mono's event log in files of a folder, as with the start command
		string eventLog = Path.Combine(Path.GetTempPath(), "kis-eventlog-" + Guid.NewGuid().ToString("N"));
		// The variable sends Mono's event log to files in a new temporary folder; it is cleared
		// after the service stops.
		Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventLog);
		// The service is created by type name with nonPublic set to true, so a non-public
		// constructor can be used.
		ServiceBase service = (ServiceBase)Activator.CreateInstance(Type.GetType("Jalvarix.Kis.KisLokServer.KisLokService, KisLokServer"), true);
		Start(service, "timerKisLok");
		MailServer("stop");
		Call(service, "timerKisLok_Elapsed", null, null);
		MailServer("start");
		Call(service, "timerKisLok_Elapsed", null, null);
		Call(service, "OnStop");
		Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
		// The refused connection of the first tick is expected in one of the log files of the
		// folder.
		Assert.Contains(Directory.GetFiles(eventLog, "*.log", SearchOption.AllDirectories), file => File.ReadAllText(file).Contains("Connection refused"));
		Directory.Delete(eventLog, true);

		Assert.Equal("356000000000001 A|356000000000002 A", Column("select IdeAnZdroje || ' ' || JePosledni from ShpZdroje s join AnZdroje a on a.nAnZdroje = s.nAnZdroje order by 1"));
		// The error row is matched by its class name, ReadGps, rather than by its text.
		Assert.Equal("Informace;KisLokServer je spuštěn ! (časování 30 sec)|Chyba;Jalvarix.KisLok.As.Transaction.ReadGps|Informace;Byl přijat následující počet GPS zpráv: 2|Informace;KisLokServer je zastaven !",
			Column("select TypEvent || ';' || case when TypEvent = 'Chyba' then ClassEvent else TextEvent end from KanEvent order by nKanEvent"));
	}
}
