// Stand-in for the GSM modem, shared over the network as ser2net shares a serial one: answers AT
// commands in PDU mode on 127.0.0.1:<port>, one client at a time. Usage: ModemStandIn <port> <stateFolder>.
// State folder: "outbox" gets every PDU sent by AT+CMGS, one per line; "inbox" holds received PDUs put
// by a tester, one hex PDU per line, index = line number from 1 (a deleted line is left empty);
// a file "refuse" makes CMGS answer +CMS ERROR: 500; a file "call" is a call holding the modem
// (AT+CPAS, AT+CLCC report it, ATH ends it). It decodes nothing.
using System.Net;
using System.Net.Sockets;
using System.Text;

string dir = args[1];
Directory.CreateDirectory(dir);
string outbox = Path.Combine(dir, "outbox"), inbox = Path.Combine(dir, "inbox"), call = Path.Combine(dir, "call");
bool echo = true;
int mr = 0;
var read = new HashSet<int>();
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
while (true)
{
	using var client = listener.AcceptTcpClient();
	try { Serve(client.GetStream()); } catch (IOException) { }
}

void Serve(NetworkStream s)
{
	var line = new StringBuilder();
	for (int b; (b = s.ReadByte()) >= 0;)
	{
		if (b != '\r') { if (b != '\n') line.Append((char)b); continue; }
		string cmd = line.ToString().Trim().ToUpperInvariant();
		line.Clear();
		if (echo) Send(s, cmd + "\r");
		if (cmd != "") Send(s, Answer(s, cmd));
	}
}

string Answer(NetworkStream s, string cmd)
{
	string[] lines = File.Exists(inbox) ? File.ReadAllLines(inbox) : [];
	int arg = int.TryParse(cmd[(cmd.IndexOf('=') + 1)..], out int a) ? a : -1;
	bool stored = arg >= 1 && arg <= lines.Length && lines[arg - 1].Trim() != "";
	string Entry(int i) => (read.Contains(i) ? 1 : 0) + ",," + Length(lines[i - 1].Trim()) + "\r\n" + lines[i - 1].Trim();
	switch (cmd)
	{
		case "AT": case "AT+CMGF=0": return Ok("");
		case "ATZ": case "ATE1": echo = true; return Ok("");
		case "ATE0": echo = false; return Ok("");
		case "ATH": File.Delete(call); return Ok("");
		case "AT+CPAS": return Ok("+CPAS: " + (File.Exists(call) ? 4 : 0));
		case "AT+CLCC": return File.Exists(call) ? Ok("+CLCC: 1,0,0,1,0") : Ok("");
	}
	if (cmd.StartsWith("AT+CMGL=") && arg >= 0 && arg <= 4)
	{
		var list = new List<string>();
		for (int i = 1; i <= lines.Length; i++)
			if (lines[i - 1].Trim() != "" && (arg == 4 || arg == (read.Contains(i) ? 1 : 0)))
			{
				list.Add("+CMGL: " + i + "," + Entry(i));
				read.Add(i);
			}
		return Ok(string.Join("\r\n", list));
	}
	if (cmd.StartsWith("AT+CMGR=") && stored)
	{
		string entry = "+CMGR: " + Entry(arg);
		read.Add(arg);
		return Ok(entry);
	}
	if (cmd.StartsWith("AT+CMGD=") && stored)
	{
		lines[arg - 1] = "";
		File.WriteAllLines(inbox, lines);
		read.Remove(arg);
		return Ok("");
	}
	if (cmd.StartsWith("AT+CMGR=") || cmd.StartsWith("AT+CMGD="))
		return "\r\n+CMS ERROR: 321\r\n";
	if (cmd.StartsWith("AT+CMGS=") && arg > 0)
	{
		Send(s, "\r\n> ");
		var pdu = new StringBuilder();
		for (int b; (b = s.ReadByte()) != 26;)
		{
			if (b < 0) throw new IOException();
			if (b == 27) return Ok("");
			if (echo) Send(s, ((char)b).ToString());
			if (b > ' ') pdu.Append((char)b);
		}
		string hex = pdu.ToString();
		if (Length(hex) != arg) return "\r\n+CMS ERROR: 304\r\n";
		if (File.Exists(Path.Combine(dir, "refuse"))) return "\r\n+CMS ERROR: 500\r\n";
		File.AppendAllText(outbox, hex + "\n");
		return Ok("+CMGS: " + (mr++ % 256));
	}
	return "\r\nERROR\r\n";
}

// TPDU length: octets after the SMSC part (its length octet is the first); -1 for no hex PDU
int Length(string hex)
{
	try { byte[] b = Convert.FromHexString(hex); return b.Length - 1 - b[0]; }
	catch (Exception) { return -1; }
}

string Ok(string info) => (info == "" ? "" : "\r\n" + info + "\r\n") + "\r\nOK\r\n";

void Send(NetworkStream s, string text) => s.Write(Encoding.ASCII.GetBytes(text));
