using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using Jalvarix.Lanvotor.GSM;
using Xunit;

// all tests share the one modem stand-in and its files
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GsmTests
{
	/// <summary>
	/// Needs the modem stand-in (stubs/modem/start.sh) on the port and state folder of App.config.
	/// </summary>
	public class GsmModulTests
	{
		private static readonly string State = ConfigurationManager.AppSettings["modemState"];

		public GsmModulTests()
		{
			// a modem that neither refuses nor is held by a call, whatever an earlier run left
			File.Delete(StateFile("refuse"));
			File.Delete(StateFile("call"));
			new GSMModul().Init();
		}

		private static string StateFile(string name)
		{
			return Path.Combine(State, name);
		}

		// Expected SMS-SUBMIT PDUs worked out by hand (3GPP TS 23.040 9.2.2.2, 23.038):
		// 00 (SMSC) | 11 SUBMIT + relative VP, +20 status report, +40 UDH | MR 00 | DA: digits, 91/81,
		// swapped BCD (F pad) | PID 00 | DCS 00 7-bit / 08 UCS2 | VP A7 | UDL | UD (UDH 050003 ref count order,
		// then 1 fill bit before the septets). Gateways of App.config: e-mail +420600111222, fax 4444, voice 12345.
		// kind = typZpravy: 0 e-mail, 1 SMS, 2 fax, 3 voice; order > 0 = part order of 3, reference 7.
		[Theory]
		[InlineData(1, "603123456", "Voda stoupa!", false, 0, "001100098106133254F60000A70CD637390C9AD3DF75783804")]
		[InlineData(1, "+420603123456", "Příliš žluťoučký kůň", true, 0, "0031000C9124603021436500" + "08A728"
			+ "0050015900ED006C006901610020017E006C00750165006F0075010D006B00FD0020006B016F0148")]
		[InlineData(1, "603123456", "Hello", false, 2, "005100098106133254F60000A70C050003070302906536FB0D")]
		[InlineData(0, "jan@obec.cz", "Test", false, 0, "0011000C912460001121220000A710EAB01BF01697C7AEB11E442DCFE9")]
		[InlineData(2, "+420555111222", "Fax", false, 0, "001100048144440000A7112B9A0C56ABD562B1984C260319C378")]
		[InlineData(3, "603111222", "Hlas", false, 0, "00110005812143F50000A70E36D82C168BC9643210921D9E03")]
		public void SendLeavesPduInOutbox(int kind, string spojeni, string text, bool potvrdit, int order, string expected)
		{
			File.Delete(StateFile("outbox"));
			GSMModul gsm = new GSMModul();
			gsm.IsMulti = order > 0;
			gsm.MultiReference = 7;
			gsm.MultiCount = 3;
			gsm.MultiOrder = order;
			gsm.Open();
			try
			{
				if (kind == 0) gsm.SendSMSEmail(spojeni, text, potvrdit);
				if (kind == 1) gsm.SendSMS(spojeni, text, potvrdit);
				if (kind == 2) gsm.SendSMSFAX(spojeni, text, potvrdit);
				if (kind == 3) gsm.SendSMSHLAS(spojeni, text, potvrdit);
			}
			finally
			{
				gsm.Close();
			}
			Assert.Equal(expected + "\n", File.ReadAllText(StateFile("outbox")));
		}

		// SMS-DELIVER PDUs made by hand: SMSC +420603050505, 04 / 44 (UDH), sender, PID, DCS, time stamp
		// (swapped BCD, zone +1 h or 0), UDL, UD; the third has IEI 00 (reference 42), the fourth IEI 08 (0x1234).
		[Theory]
		[InlineData("0791240630505050040C912470772143650000423051410350400E50795A1DA6BF411BDE73B9F101",
			"+420777123456", "2024-03-15 14:30:05", "Prijato [OK]", 0, 0, 0)]
		[InlineData("079124063050505004098106133254F60008422113329595000E010C0065006B00E1002000730065",
			"603123456", "2024-12-31 23:59:59", "Čeká se", 0, 0, 0)]
		[InlineData("0791240630505050440C912470772143650000423051411300400C0500032A0202D66F77790C",
			"+420777123456", "2024-03-15 14:31:00", "konec", 42, 2, 2)]
		[InlineData("079124063050505044098106133254F60008422113329595000F0608041234030100DA0076006F0064",
			"603123456", "2024-12-31 23:59:59", "Úvod", 4660, 3, 1)]
		public void ReceivedSmsIsReadAndDeleted(string pdu, string number, string time, string text, int reference, int count, int order)
		{
			// line 1 is a message deleted before, so this one has index 2
			File.WriteAllText(StateFile("inbox"), "\n" + pdu + "\n");
			GSMModul gsm = new GSMModul();
			gsm.Open();
			try
			{
				Assert.Equal(new ArrayList { 2 }, gsm.ReadRecSMS());
				SMSRecord record = gsm.ReadSMS(2);
				Assert.True(!record.IsEmpty && record.IsRec && record.IsSMS);
				Assert.Equal(number, record.Number);
				Assert.Equal(DateTime.Parse(time, CultureInfo.InvariantCulture), record.SMSDateTime);
				Assert.Equal(text, record.Text);
				Assert.Equal(order > 0, record.Pdu.Multi);
				Assert.Equal(new[] { reference, count, order }, new[] { record.Pdu.MultiReference, record.Pdu.MultiCount, record.Pdu.MultiOrder });
				gsm.DeleteSMS(2);
				Assert.Empty(gsm.ReadRecSMS());
			}
			finally
			{
				gsm.Close();
			}
		}

		[Fact]
		public void RefusedSendThrows()
		{
			File.WriteAllText(StateFile("refuse"), "");
			GSMModul gsm = new GSMModul();
			gsm.Open();
			try
			{
				Exception e = Assert.Throws<Exception>(() => gsm.SendSMS("603123456", "Hello", false));
				Assert.Contains("+CMS ERROR: 500", e.Message);
			}
			finally
			{
				gsm.Close();
				File.Delete(StateFile("refuse"));
			}
		}

		[Fact]
		public void CheckDialUpHangsUpCall()
		{
			File.WriteAllText(StateFile("call"), "");
			new GSMModul().CheckDialUp();
			Assert.False(File.Exists(StateFile("call")));
		}
	}
}
