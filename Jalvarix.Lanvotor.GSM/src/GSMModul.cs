using System;
using System.Collections;
using System.Configuration;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace Jalvarix.Lanvotor.GSM
{
	/// <summary>
	/// GSM modem sdílený po síti (host:port, jako sériový modem za ser2net), AT příkazy v PDU režimu.
	/// </summary>
	public class GSMModul
	{
		private GSMConfig config;
		private TcpClient client;
		private NetworkStream stream;
		private bool isMulti = false;
		private int multiReference = 0;
		private int multiCount = 0;
		private int multiOrder = 0;

		public bool IsMulti
		{
			set { isMulti = value; }
		}

		public int MultiReference
		{
			set { multiReference = value; }
		}

		public int MultiCount
		{
			set { multiCount = value; }
		}

		public int MultiOrder
		{
			set { multiOrder = value; }
		}

		public GSMModul()
		{
			config = ConfigurationManager.GetSection("GSM/gsmConfig") as GSMConfig;
			if (config == null)
				throw new Exception(
					@"Nebyla nalezena konfigurace GSM modemu v konfiguračním souboru !(sectionGroup name=GSM, name=gsmConfig)");
		}

		public void Open()
		{
			Close();
			client = new TcpClient(config.ModemHost, config.ModemPort);
			stream = client.GetStream();
			stream.ReadTimeout = 60000;
		}

		public void Close()
		{
			if (client != null)
				client.Close();
			client = null;
			stream = null;
		}

		/// <summary>
		/// Reset, vypnutí echa, PDU režim; spojení otevře a zavře sám.
		/// </summary>
		public void Init()
		{
			Session(delegate { Command("ATZ"); Command("ATE0"); Command("AT+CMGF=0"); });
		}

		/// <summary>
		/// Drží-li modem hovor (nezavěšené dial-up spojení), zavěsí ho, aby šly zprávy.
		/// </summary>
		public void CheckDialUp()
		{
			Session(delegate
			{
				// +CPAS: 4 = probíhá hovor
				foreach (string line in Command("AT+CPAS"))
					if (line.Replace(" ", "") == "+CPAS:4")
						Command("ATH");
			});
		}

		public void DialUpHangUp()
		{
			Session(delegate { Command("ATH"); });
		}

		public void SendSMS(string spojeni, string text, bool potvrdit)
		{
			string pdu = SubmitPdu(spojeni, text, potvrdit);
			// délka TPDU, bez úvodního oktetu 00 (SMSC z nastavení modemu)
			Write("AT+CMGS=" + (pdu.Length / 2 - 1) + "\r");
			string line;
			while ((line = ReadLine()) != "> ")
				CheckError(line, "AT+CMGS");
			Write(pdu + (char)26);
			Response(pdu);
		}

		// Brány operátora: SMS jde na číslo brány, v textu je napřed adresa nebo číslo adresáta,
		// mezera a pak text zprávy.
		public void SendSMSEmail(string spojeni, string text, bool potvrdit)
		{
			SendSMS(config.EmailGateway, spojeni + " " + text, potvrdit);
		}

		public void SendSMSFAX(string spojeni, string text, bool potvrdit)
		{
			SendSMS(config.FaxGateway, spojeni + " " + text, potvrdit);
		}

		public void SendSMSHLAS(string spojeni, string text, bool potvrdit)
		{
			SendSMS(config.VoiceGateway, spojeni + " " + text, potvrdit);
		}

		/// <summary>
		/// Indexy (int) všech zpráv uložených v modemu.
		/// </summary>
		public ArrayList ReadRecSMS()
		{
			ArrayList indexes = new ArrayList();
			// za každým "+CMGL: index,stat,,délka" následuje řádek s PDU
			foreach (string line in Command("AT+CMGL=4"))
				if (line.StartsWith("+CMGL:"))
					indexes.Add(Convert.ToInt32(line.Substring(6).Split(',')[0].Trim()));
			return indexes;
		}

		public SMSRecord ReadSMS(int index)
		{
			ArrayList lines = Command("AT+CMGR=" + index);
			for (int i = 0; i + 1 < lines.Count; i++)
				if (((string)lines[i]).StartsWith("+CMGR:"))
					return new SMSRecord((string)lines[i + 1]);
			return new SMSRecord("");
		}

		public void DeleteSMS(int index)
		{
			Command("AT+CMGD=" + index);
		}

		/// <summary>
		/// SMS-SUBMIT (3GPP TS 23.040 9.2.2.2) v hex, s úvodním 00 za SMSC.
		/// </summary>
		private string SubmitPdu(string number, string text, bool potvrdit)
		{
			// zřetězená SMS: IEI 00, 8bitová reference, počet částí, pořadí
			byte[] udh = isMulti
				? new byte[] { 5, 0, 3, (byte)multiReference, (byte)multiCount, (byte)multiOrder }
				: new byte[0];
			byte[] septets = Gsm7.Encode(text);
			byte[] ud;
			int udl;
			if (septets != null)
			{
				ud = Gsm7.Pack(udh, septets);
				udl = (udh.Length * 8 + 6) / 7 + septets.Length;
			}
			else
			{
				byte[] ucs2 = Encoding.BigEndianUnicode.GetBytes(text);
				ud = new byte[udh.Length + ucs2.Length];
				udh.CopyTo(ud, 0);
				ucs2.CopyTo(ud, udh.Length);
				udl = ud.Length;
			}
			// SMS-SUBMIT 01, relativní platnost (VPF 10) 0x10, žádost o doručenku (SRR) 0x20, hlavička UD (UDHI) 0x40
			int first = 0x11 | (potvrdit ? 0x20 : 0) | (isMulti ? 0x40 : 0);
			StringBuilder pdu = new StringBuilder("00");
			pdu.Append(first.ToString("X2")).Append("00"); // TP-MR přidělí modem
			pdu.Append(Address(number));
			pdu.Append("00").Append(septets != null ? "00" : "08"); // PID, DCS 7bit / UCS2
			// platnost A7: (0xA7 - 166) = 1 den (23.040 9.2.3.12.1), starší krizová zpráva nemá cenu
			pdu.Append("A7");
			pdu.Append(udl.ToString("X2")).Append(Pdu.ToHex(ud));
			return pdu.ToString();
		}

		// počet číslic, typ 91 mezinárodní (+...) jinak 81, číslice po dvojicích prohozené, lichý počet doplní F
		private static string Address(string number)
		{
			bool international = number.StartsWith("+");
			string digits = international ? number.Substring(1) : number;
			StringBuilder address = new StringBuilder(digits.Length.ToString("X2") + (international ? "91" : "81"));
			if (digits.Length % 2 == 1)
				digits += "F";
			for (int i = 0; i < digits.Length; i += 2)
				address.Append(digits[i + 1]).Append(digits[i]);
			return address.ToString();
		}

		private void Session(Action action)
		{
			bool own = stream == null;
			if (own)
				Open();
			try
			{
				action();
			}
			finally
			{
				if (own)
					Close();
			}
		}

		private ArrayList Command(string command)
		{
			Write(command + "\r");
			return Response(command);
		}

		// řádky odpovědi do OK; echo se přeskočí, ERROR / +CMS ERROR / +CME ERROR vyhodí výjimku
		private ArrayList Response(string command)
		{
			ArrayList lines = new ArrayList();
			string line;
			while ((line = ReadLine()) != "OK")
			{
				CheckError(line, command);
				if (line != command)
					lines.Add(line);
			}
			return lines;
		}

		private static void CheckError(string line, string command)
		{
			if (line == "ERROR" || line.StartsWith("+CMS ERROR") || line.StartsWith("+CME ERROR"))
				throw new Exception("GSM modem odmítl příkaz " + command + " : " + line);
		}

		private void Write(string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}

		// řádek bez CR/LF (prázdné se přeskočí), nebo výzva "> " k zadání PDU
		private string ReadLine()
		{
			StringBuilder line = new StringBuilder();
			while (true)
			{
				int b = stream.ReadByte();
				if (b < 0)
					throw new Exception("GSM modem ukončil spojení !");
				if (b == '\r' || b == '\n')
				{
					if (line.Length > 0)
						return line.ToString();
				}
				else if (b >= ' ')
				{
					line.Append((char)b);
					if (line.ToString() == "> ")
						return "> ";
				}
			}
		}
	}

	/// <summary>
	/// Konfigurace GSM modemu
	/// </summary>
	public class GSMConfig
	{
		private string modemHost = "127.0.0.1";
		private int modemPort = 7700;
		private string emailGateway = "";
		private string faxGateway = "";
		private string voiceGateway = "";

		public string ModemHost
		{
			get { return modemHost; }
			set { modemHost = value; }
		}
		public int ModemPort
		{
			get { return modemPort; }
			set { modemPort = value; }
		}
		public string EmailGateway
		{
			get { return emailGateway; }
			set { emailGateway = value; }
		}
		public string FaxGateway
		{
			get { return faxGateway; }
			set { faxGateway = value; }
		}
		public string VoiceGateway
		{
			get { return voiceGateway; }
			set { voiceGateway = value; }
		}
	}

	/// <summary>
	/// Handler for the Config File section GSM/gsmConfig
	/// </summary>
	public class GSMConfigConfigurationSectionHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object input, XmlNode node)
		{
			GSMConfig config = new GSMConfig();
			config.ModemHost = Tools.Xml.SafeAttributeValue(node, "modemHost");
			config.ModemPort = Convert.ToInt32(Tools.Xml.SafeAttributeValue(node, "modemPort"));
			config.EmailGateway = Tools.Xml.SafeAttributeValue(node, "emailGateway");
			config.FaxGateway = Tools.Xml.SafeAttributeValue(node, "faxGateway");
			config.VoiceGateway = Tools.Xml.SafeAttributeValue(node, "voiceGateway");
			return config;
		}
	}
}
