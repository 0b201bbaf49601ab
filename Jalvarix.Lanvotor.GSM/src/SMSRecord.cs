using System;
using System.Collections.Generic;
using System.Text;

namespace Jalvarix.Lanvotor.GSM
{
	/// <summary>
	/// Zpráva z modemu: SMS-DELIVER PDU (3GPP TS 23.040 9.2.2.1) v hex, se SMSC na začátku.
	/// </summary>
	public class SMSRecord
	{
		private bool isEmpty = true;
		private bool isRec = false;
		private bool isSMS = false;
		private string number = "";
		private DateTime smsDateTime = DateTime.MinValue;
		private string text = "";
		private Pdu pdu = new Pdu();

		public bool IsEmpty { get { return isEmpty; } }
		/// <summary>Přijatá zpráva: SMS-DELIVER nebo STATUS-REPORT (TP-MTI 00 / 10).</summary>
		public bool IsRec { get { return isRec; } }
		/// <summary>SMS-DELIVER</summary>
		public bool IsSMS { get { return isSMS; } }
		public string Number { get { return number; } }
		/// <summary>Časová značka centra, místní čas značky (pásmo se nepřepočítává).</summary>
		public DateTime SMSDateTime { get { return smsDateTime; } }
		public string Text { get { return text; } }
		public Pdu Pdu { get { return pdu; } }

		public SMSRecord(string pdu)
		{
			if (pdu == null || pdu.Trim() == "")
				return;
			byte[] b = Pdu.FromHex(pdu.Trim());
			isEmpty = false;
			int p = b[0] + 1; // SMSC
			int first = b[p++];
			isRec = (first & 3) == 0 || (first & 3) == 2;
			isSMS = (first & 3) == 0;
			if (!isSMS)
				return;
			// odesílatel: počet číslic, typ, číslice (alfanumerický typ D0 je v 7bit abecedě)
			int digits = b[p++];
			int type = b[p++];
			int octets = (digits + 1) / 2;
			if ((type & 0x70) == 0x50)
				number = Gsm7.Decode(b, p, 0, digits * 4 / 7);
			else
			{
				StringBuilder sb = new StringBuilder((type & 0x70) == 0x10 ? "+" : "");
				for (int i = 0; i < digits; i++)
					sb.Append("0123456789*#abc"[(i % 2 == 0 ? b[p + i / 2] : b[p + i / 2] >> 4) & 0x0F]);
				number = sb.ToString();
			}
			p += octets + 1; // PID
			int dcs = b[p++];
			smsDateTime = new DateTime(2000 + Bcd(b[p]), Bcd(b[p + 1]), Bcd(b[p + 2]), Bcd(b[p + 3]), Bcd(b[p + 4]), Bcd(b[p + 5]));
			p += 7;
			int udl = b[p++];
			// oktety hlavičky UD včetně UDHL
			int h = 0;
			if ((first & 0x40) != 0)
			{
				h = b[p] + 1;
				this.pdu.ReadHeader(b, p, h);
			}
			// abeceda z DCS (23.038 kap. 4): 0 = 7bit, 1 = 8bit, 2 = UCS2
			int alphabet = 0;
			if ((dcs & 0x80) == 0)
				alphabet = (dcs >> 2) & 3;
			else if ((dcs & 0xF0) == 0xF0)
				alphabet = (dcs >> 2) & 1;
			else if ((dcs & 0xF0) == 0xE0)
				alphabet = 2;
			if (alphabet == 0)
				// septety textu začínají za hlavičkou na hranici septetu
				text = Gsm7.Decode(b, p, (h * 8 + 6) / 7, udl);
			else if (alphabet == 2)
				text = Encoding.BigEndianUnicode.GetString(b, p + h, udl - h);
			else
				text = Encoding.GetEncoding(28591).GetString(b, p + h, udl - h);
		}

		// prohozené BCD časové značky
		private static int Bcd(byte b)
		{
			return (b & 0x0F) * 10 + (b >> 4);
		}
	}

	/// <summary>
	/// Údaje hlavičky uživatelských dat: zřetězená SMS.
	/// </summary>
	public class Pdu
	{
		private bool multi = false;
		private int multiReference = 0;
		private int multiCount = 0;
		private int multiOrder = 0;

		public bool Multi { get { return multi; } }
		public int MultiReference { get { return multiReference; } }
		public int MultiCount { get { return multiCount; } }
		public int MultiOrder { get { return multiOrder; } }

		// prvky hlavičky od b[p + 1] do b[p + h - 1]: IEI 00 (8bit reference) a 08 (16bit reference)
		internal void ReadHeader(byte[] b, int p, int h)
		{
			for (int i = p + 1; i + 1 < p + h; i += 2 + b[i + 1])
			{
				int d = i + 2;
				if (b[i] == 0 || b[i] == 8)
				{
					int wide = b[i] == 8 ? 1 : 0;
					multi = true;
					multiReference = wide == 1 ? b[d] << 8 | b[d + 1] : b[d];
					multiCount = b[d + 1 + wide];
					multiOrder = b[d + 2 + wide];
				}
			}
		}

		internal static string ToHex(byte[] bytes)
		{
			return BitConverter.ToString(bytes).Replace("-", "");
		}

		internal static byte[] FromHex(string hex)
		{
			byte[] bytes = new byte[hex.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
				bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			return bytes;
		}
	}

	/// <summary>
	/// Výchozí 7bitová abeceda GSM (3GPP TS 23.038 6.2.1) a balení septetů (23.040 9.2.3.24).
	/// </summary>
	internal static class Gsm7
	{
		// index = kód; na 0x1B (escape do rozšířené tabulky) stojí znak, který se v textu nevyskytne
		private const string Basic = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\uFFFFÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
			+ "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
		private const string ExtChars = "\f^{}\\[~]|€";
		private static readonly byte[] ExtCodes = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };

		/// <summary>Septety textu, null když text do abecedy nepatří.</summary>
		public static byte[] Encode(string text)
		{
			List<byte> septets = new List<byte>();
			foreach (char c in text)
			{
				int i = Basic.IndexOf(c);
				int e = ExtChars.IndexOf(c);
				if (i >= 0)
					septets.Add((byte)i);
				else if (e >= 0)
				{
					septets.Add(0x1B);
					septets.Add(ExtCodes[e]);
				}
				else
					return null;
			}
			return septets.ToArray();
		}

		/// <summary>UD: hlavička, výplňové bity do hranice septetu, zabalené septety.</summary>
		public static byte[] Pack(byte[] udh, byte[] septets)
		{
			int start = (udh.Length * 8 + 6) / 7;
			byte[] ud = new byte[((start + septets.Length) * 7 + 7) / 8];
			udh.CopyTo(ud, 0);
			for (int i = 0; i < septets.Length; i++)
			{
				int bit = (start + i) * 7;
				int v = septets[i] << (bit % 8);
				ud[bit / 8] |= (byte)v;
				if (bit / 8 + 1 < ud.Length)
					ud[bit / 8 + 1] |= (byte)(v >> 8);
			}
			return ud;
		}

		/// <summary>Septety from..count-1 dat začínajících na b[p].</summary>
		public static string Decode(byte[] b, int p, int from, int count)
		{
			StringBuilder text = new StringBuilder();
			bool escape = false;
			for (int i = from; i < count; i++)
			{
				int bit = i * 7;
				int v = b[p + bit / 8] >> (bit % 8);
				if (p + bit / 8 + 1 < b.Length)
					v |= b[p + bit / 8 + 1] << (8 - bit % 8);
				v &= 0x7F;
				int e = Array.IndexOf(ExtCodes, (byte)v);
				if (escape)
					text.Append(e >= 0 ? ExtChars[e] : Basic[v]);
				else if (v != 0x1B)
					text.Append(Basic[v]);
				escape = !escape && v == 0x1B;
			}
			return text.ToString();
		}
	}
}
