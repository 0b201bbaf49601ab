/*
 * Tests reading GPS positions from mail and from subject text. Mails are written straight into a
 * Maildir, with their mtime set as the received time. GPSMail, opened from a start time, is
 * expected to return only positions received after it and one mobile per distinct IMEI. GPSRecord
 * is checked for coordinate parsing, hemisphere signs, record type, IMEI length and S-JTSK
 * conversion of a known point.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Jalvarix.Lanvotor.GPS;
using Xunit;

public class GpsTests
{
	// The Maildir of user gps made by stubs/dovecot/start.sh; Dovecot takes a mail's INTERNALDATE
	// from the file's mtime.
	const string Maildir = "/tmp/kis-mail/gps/Maildir";
	const string Imei1 = "356000000000001", Imei2 = "356000000000002";

	static void Mail(string from, string subject, DateTime received)
	{
		// Each call writes to new/ under a unique name, so each call adds a separate message.
		string path = Path.Combine(Maildir, "new", Guid.NewGuid().ToString("N") + ".kis");
		File.WriteAllText(path, "From: " + from + "\r\nSubject: " + subject + "\r\n\r\nGPS\r\n");
		// Has to follow WriteAllText, since writing the file would reset its modification time.
		File.SetLastWriteTime(path, received);
	}

	static string Position(string imei, string position)
	{
		return "KISLOK*" + imei + "*02*" + position + "*2026-12-14 10:15:00";
	}

	[Fact]
	public void MailboxGivesPositionsAfterStartPerDevice()
	{
		// Empties new and cur first, so mails left from earlier runs add no records.
		foreach (string file in Directory.GetFiles(Maildir + "/new").Concat(Directory.GetFiles(Maildir + "/cur")))
			File.Delete(file);
		DateTime start = new DateTime(2026, 12, 14, 10, 0, 0);
		// Received an hour before start, so its position must be left out.
		Mail("old@example.com", Position(Imei1, "N49,1 E15,1"), start.AddHours(-1));
		Mail("a@example.com", Position(Imei1, "N49,21511 E15,59495"), start.AddMinutes(15));
		Mail("b@example.com", Position(Imei2, "N50,1 E14,4"), start.AddMinutes(30));
		Mail("a@example.com", Position(Imei1, "N49,3 E15,6"), start.AddMinutes(45));
		// A subject that is not a position must yield no record.
		Mail("c@example.com", "Hello", start.AddMinutes(50));

		GPSMail mail = new GPSMail(start);
		mail.Open();
		mail.Parse();
		mail.Close();

		// Latitude 49.21511 comes from N49,21511, so the comma in the subject acts as the decimal
		// separator.
		Assert.Equal(new[] { "a@example.com 10:15 49.21511", "b@example.com 10:30 50.1", "a@example.com 10:45 49.3" },
			mail.GpsRecords.OrderBy(r => r.DateMailReceived).Select(r => string.Format(CultureInfo.InvariantCulture,
				"{0} {1:HH:mm} {2}", r.From, r.DateMailReceived, r.Latitude)));
		Assert.Equal(new[] { Imei1, Imei2 }, mail.GpsMobiles.Select(m => m.MobileIMEI).OrderBy(i => i));
	}

	/// <summary>
	/// Type 02 with N and E gives positive degrees and S and W negative; type 01 is read but is not
	/// GPS; a 14-digit IMEI, or a position without hemisphere letters, throws.
	/// </summary>
	[Theory]
	[InlineData("356000000000001*02*N49,21511 E15,59495", false, "49.21511 15.59495")]
	[InlineData("356000000000001*02*S12,5 W3,25", false, "-12.5 -3.25")]
	[InlineData("356000000000001*01*N49,21511 E15,59495", false, "no GPS")]
	[InlineData("35600000000001*02*N49,21511 E15,59495", false, "error")]
	[InlineData("356000000000001*02*49,21511 15,59495", false, "error")]
	[InlineData("356000000000001*02*N12,5 E3,25", true, "error")] // outside S-JTSK
	public void RecordRules(string imeiTypePosition, bool jtsk, string expected)
	{
		// Builds the same prefix and timestamp as Position, so the cases differ only in IMEI, type
		// and position.
		Assert.Equal(expected, Parse("KISLOK*" + imeiTypePosition + "*2026-12-14 10:15:00", jtsk));
	}

	static string Parse(string subject, bool jtsk)
	{
		try
		{
			GPSRecord record = new GPSRecord(subject, jtsk);
			return record.IsGPS ? string.Format(CultureInfo.InvariantCulture, "{0} {1}", record.Latitude, record.Longitude) : "no GPS";
		}
		catch (Exception)
		{
			return "error";
		}
	}

	[Fact]
	public void KnownPointInJtsk()
	{
		// ČÚZK, Geoportál, help of the coordinate transformation service (transformace.htm): the point
		// ETRS89 49°59'35.90464" N, 13°59'47.856" E is S-JTSK Y = 774386.424, X = 1049151.327.
		GPSRecord record = new GPSRecord(Position(Imei1, "N49,993306844 E13,996626667"), true);
		Assert.True(record.IsJTSK);
		Assert.InRange(record.Longitude, 774386.424 - 1, 774386.424 + 1);
		Assert.InRange(record.Latitude, 1049151.327 - 1, 1049151.327 + 1);
	}
}
