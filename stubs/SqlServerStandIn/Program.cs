// SQL Server stand-in. No SQL Server runs here, so this small server speaks the TDS protocol
// (7.4) that System.Data.SqlClient uses and hands every statement to PostgreSQL through Npgsql:
// the work is PostgreSQL's, nothing is canned. It knows only what SqlClient sends for this
// program: PRELOGIN (no encryption), LOGIN7, SQL batches, sp_executesql RPC calls with typed
// parameters, transaction manager requests (begin, commit, rollback), the RESETCONNECTION bit and
// attention. One PostgreSQL connection per client connection. Where T-SQL and PostgreSQL differ
// for the SQL this program sends it answers as SQL Server would: COUNT(*) is an int, and
// "Insert ... SELECT SCOPE_IDENTITY()" inserts and returns the new identity as numeric(38,0).
// Usage: dotnet SqlServerStandIn.dll [port] [Npgsql connection string]
//        (or KIS_TDS_PORT, KIS_PG_CONN; listens on 127.0.0.1 only)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

static class Program
{
	public static string PgConn;

	static void Main(string[] args)
	{
		int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("KIS_TDS_PORT") ?? "14330");
		PgConn = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("KIS_PG_CONN")
			?? "Host=127.0.0.1;Port=55432;Username=postgres;Database=kis";
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port} -> PostgreSQL {PgConn}");
		for (;;)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
		}
	}
}

/// <summary>Reads little-endian values from a request.</summary>
sealed class Rd
{
	public readonly byte[] B;
	public int P;
	public Rd(byte[] b, int p) { B = b; P = p; }
	public int U8() => B[P++];
	public int U16() { P += 2; return BitConverter.ToUInt16(B, P - 2); }
	public int I32() { P += 4; return BitConverter.ToInt32(B, P - 4); }
	public long I64() { P += 8; return BitConverter.ToInt64(B, P - 8); }
	public byte[] Bytes(int n) { var r = B.AsSpan(P, n).ToArray(); P += n; return r; }
	public string Uni(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
}

sealed class Session
{
	const int PacketSize = 4096;
	// SQL_Latin1_General_CP1_CI_AS
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
	static readonly Regex CountRx = new Regex(@"\bcount\s*\(\s*\*\s*\)", RegexOptions.IgnoreCase);
	static readonly Regex IdentityRx = new Regex(
		@"^\s*(insert\s+into\s+([\w.]+).*?)\s*;?\s*select\s+scope_identity\s*\(\s*\)(?:\s+as\s+(\w+))?\s*;?\s*$",
		RegexOptions.IgnoreCase | RegexOptions.Singleline);

	readonly TcpClient client;
	readonly NetworkStream s;
	readonly MemoryStream o = new MemoryStream();
	readonly BinaryWriter w;
	NpgsqlConnection pg;
	NpgsqlTransaction tx;
	long txId;

	public Session(TcpClient c)
	{
		client = c;
		s = c.GetStream();
		w = new BinaryWriter(o);
	}

	public void Run()
	{
		try
		{
			for (;;)
			{
				byte[] m = ReadMessage(out int type, out int status);
				if (m == null) break;
				if ((status & 0x08) != 0 && tx != null)
				{
					// RESETCONNECTION of a pooled connection: nothing open may live on
					tx.Rollback();
					tx = null;
				}
				switch (type)
				{
					// The client's PRELOGIN options are never read, so every client gets the same
					// fixed answer, whereas SQL Server weighs what the client asks for, such as
					// encryption.
					case 0x12: PreLogin(); break;
					case 0x10: Login(m); break;
					case 0x01: Batch(m); break;
					case 0x03: Rpc(m); break;
					case 0x0E: Transaction(m); break;
					case 0x06: Done(0xFD, 0x20, 0, 0); break; // attention: the request is already answered
					default: Error(new NotSupportedException($"TDS packet type 0x{type:X2}")); Done(0xFD, 2, 0, 0); break;
				}
				Send();
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("connection closed: " + e.Message);
		}
		finally
		{
			tx?.Dispose();
			pg?.Dispose();
			client.Dispose();
		}
	}

	#region Packets

	byte[] ReadMessage(out int type, out int status)
	{
		type = status = 0;
		var ms = new MemoryStream();
		for (bool first = true; ; first = false)
		{
			byte[] h = ReadExact(8);
			if (h == null) return null;
			if (first) { type = h[0]; status = h[1]; }
			byte[] body = ReadExact(((h[2] << 8) | h[3]) - 8);
			if (body == null) return null;
			ms.Write(body);
			if ((h[1] & 0x01) != 0) return ms.ToArray();
		}
	}

	byte[] ReadExact(int n)
	{
		var b = new byte[n];
		for (int got = 0, r; got < n; got += r)
			if ((r = s.Read(b, got, n - got)) == 0) return null;
		return b;
	}

	/// <summary>Sends the collected tokens as one tabular result, split into packets.</summary>
	void Send()
	{
		byte[] data = o.ToArray();
		o.SetLength(0);
		int pos = 0;
		byte id = 1;
		do
		{
			int n = Math.Min(PacketSize - 8, data.Length - pos);
			// The SPID bytes of each packet header are always zero, whereas SQL Server puts the
			// session's process id there.
			s.Write(new byte[] { 0x04, (byte)(pos + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
			s.Write(data, pos, n);
			pos += n;
		} while (pos < data.Length);
	}

	/// <summary>Position after ALL_HEADERS (TDS 7.2+ batches, RPCs and transaction requests).</summary>
	static int SkipHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

	#endregion

	#region Login

	void PreLogin()
	{
		// options VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS (off); 4*5+1 bytes of index
		byte[] data = { 0x0C, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 };
		int[] len = { 6, 1, 1, 1 };
		int off = 21;
		for (int i = 0; i < 4; i++)
		{
			w.Write((byte)(i == 3 ? 4 : i));
			w.Write((byte)(off >> 8)); w.Write((byte)off);
			w.Write((byte)0); w.Write((byte)len[i]);
			off += len[i];
		}
		w.Write((byte)0xFF);
		w.Write(data);
	}

	/// <summary>
	/// Only the database name is taken from LOGIN7, and that name is just echoed back in the
	/// environment change. User name and password are ignored, and every login opens the one
	/// PostgreSQL connection string, whereas SQL Server checks the credentials and switches to the
	/// named database.
	/// </summary>
	void Login(byte[] m)
	{
		var r = new Rd(m, 68);
		int dbOffset = r.U16(), dbLength = r.U16();
		string db = Encoding.Unicode.GetString(m, dbOffset, dbLength * 2);
		try
		{
			pg = new NpgsqlConnection(Program.PgConn);
			pg.Open();
		}
		catch (Exception e)
		{
			Error(e, 18456, 14);
			Done(0xFD, 2, 0, 0);
			return;
		}
		EnvString(1, db, "master");
		EnvBytes(7, Collation, Array.Empty<byte>());
		Token(0xAD, t =>
		{
			t.Write((byte)1);                                   // SQL_TSQL
			t.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });     // TDS 7.4
			BVarchar(t, "SQL Server stand-in (PostgreSQL)");
			t.Write(new byte[] { 12, 0, 0x07, 0xD0 });         // 12.0.2000
		});
		EnvString(4, PacketSize.ToString(), PacketSize.ToString());
		Done(0xFD, 0, 0, 0);
	}

	#endregion

	#region Requests

	void Batch(byte[] m)
	{
		int p = SkipHeaders(m);
		Execute(Encoding.Unicode.GetString(m, p, m.Length - p), null, false);
	}

	/// <summary>sp_executesql: @stmt, @params, then the parameters themselves.</summary>
	void Rpc(byte[] m)
	{
		var r = new Rd(m, SkipHeaders(m));
		int nameLength = r.U16();
		int procId = nameLength == 0xFFFF ? r.U16() : 0;
		string procName = nameLength == 0xFFFF ? null : r.Uni(nameLength);
		r.U16(); // option flags
		var ps = new List<NpgsqlParameter>();
		try
		{
			if (procId != 10 && !string.Equals(procName, "sp_executesql", StringComparison.OrdinalIgnoreCase))
				throw new NotSupportedException("Only sp_executesql is supported, not " + (procName ?? "procedure " + procId));
			while (r.P < m.Length && r.B[r.P] < 0x80)
			{
				string name = r.Uni(r.U8());
				r.U8(); // status flags
				ps.Add(Parameter(r, name));
			}
		}
		catch (Exception e)
		{
			Error(e);
			Done(0xFE, 2, 0, 0);
			return;
		}
		// The @params declaration, the second parameter, is skipped, so parameter types come only
		// from their TDS type info, unlike SQL Server, which declares the parameters from that
		// text.
		string sql = (string)ps[0].Value;
		Execute(sql, ps.Skip(2), true);
	}

	void Transaction(byte[] m)
	{
		// Only the request type is read. The isolation level and transaction name of a begin
		// request are ignored, which SQL Server would apply. A begin while a transaction is
		// already open keeps that same PostgreSQL transaction but still reports a new descriptor.
		var r = new Rd(m, SkipHeaders(m));
		int request = r.U16();
		int status = 0;
		try
		{
			switch (request)
			{
				case 5: // begin
					tx ??= pg.BeginTransaction();
					EnvBytes(8, BitConverter.GetBytes(++txId), Array.Empty<byte>());
					break;
				case 7: // commit
				case 8: // rollback
					NpgsqlTransaction t = tx;
					tx = null;
					if (request == 7) t?.Commit(); else t?.Rollback();
					EnvBytes((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(txId));
					break;
				default:
					throw new NotSupportedException("Transaction manager request " + request);
			}
		}
		catch (Exception e)
		{
			Error(e);
			status = 2;
		}
		Done(0xFD, status, 0, 0);
	}

	/// <summary>Runs one T-SQL text on PostgreSQL and sends its results and row counts.</summary>
	void Execute(string sql, IEnumerable<NpgsqlParameter> ps, bool rpc)
	{
		byte done = rpc ? (byte)0xFF : (byte)0xFD;
		int status = 0;
		try
		{
			using var cmd = new NpgsqlCommand(Translate(sql), pg);
			if (ps != null) foreach (var p in ps) cmd.Parameters.Add(p);
			using var rd = cmd.ExecuteReader();
			do
			{
				if (rd.FieldCount > 0) Result(rd, done);
			} while (rd.NextResult());
			// One DONE carries the affected-row count of the whole text, whereas SQL Server sends
			// a count after each statement of a batch.
			if (rd.RecordsAffected >= 0) Done(done, 0x11, 0, rd.RecordsAffected);
		}
		catch (Exception e)
		{
			Error(e);
			status = 2;
		}
		Done(rpc ? (byte)0xFE : (byte)0xFD, status, 0, 0);
	}

	/// <summary>T-SQL that PostgreSQL reads otherwise: COUNT(*) as int, Insert + SCOPE_IDENTITY().</summary>
	string Translate(string sql)
	{
		sql = CountRx.Replace(sql, "CAST(COUNT(*) AS int)");
		Match m = IdentityRx.Match(sql);
		if (!m.Success) return sql;
		using var q = new NpgsqlCommand("SELECT attname FROM pg_attribute WHERE attrelid = to_regclass(@t)"
			+ " AND attnum > 0 AND NOT attisdropped AND pg_get_serial_sequence(@t, attname) IS NOT NULL", pg);
		q.Parameters.AddWithValue("t", m.Groups[2].Value);
		string column = q.ExecuteScalar() as string;
		string value = column == null ? "NULL" : "\"" + column.Replace("\"", "\"\"") + "\"";
		return m.Groups[1].Value + " RETURNING CAST(" + value + " AS numeric(38,0)) AS "
			+ (m.Groups[3].Success ? m.Groups[3].Value : "nPk");
	}

	#endregion

	#region Parameters in

	static NpgsqlParameter Parameter(Rd r, string name)
	{
		int type = r.U8();
		object v;
		NpgsqlDbType t;
		switch (type)
		{
			case 0x26: // INTN
			{
				int max = r.U8(), n = r.U8();
				t = max == 8 ? NpgsqlDbType.Bigint : max == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
				v = n == 0 ? DBNull.Value : n == 1 ? (short)r.U8() : n == 2 ? (short)r.U16() : n == 4 ? r.I32() : (object)r.I64();
				break;
			}
			case 0x68: // BITN
				r.U8();
				t = NpgsqlDbType.Boolean;
				v = r.U8() == 0 ? DBNull.Value : (object)(r.U8() != 0);
				break;
			case 0x6D: // FLTN
			{
				int max = r.U8(), n = r.U8();
				t = max == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
				v = n == 0 ? DBNull.Value : n == 4 ? BitConverter.ToSingle(r.Bytes(4)) : (object)BitConverter.ToDouble(r.Bytes(8));
				break;
			}
			case 0x6F: // DATETIMN: days since 1900 and 1/300 s (or smalldatetime: days, minutes)
			{
				r.U8();
				int n = r.U8();
				t = NpgsqlDbType.Timestamp;
				if (n == 0) v = DBNull.Value;
				else if (n == 4) v = Base1900.AddDays(r.U16()).AddMinutes(r.U16());
				else v = Base1900.AddDays(r.I32()).AddTicks((long)Math.Round((uint)r.I32() * 100000.0 / 3));
				break;
			}
			case 0x6A: // DECIMALN
			case 0x6C: // NUMERICN
			{
				r.U8(); r.U8();
				int scale = r.U8(), n = r.U8();
				t = NpgsqlDbType.Numeric;
				if (n == 0) { v = DBNull.Value; break; }
				bool negative = r.U8() == 0;
				var b = new byte[16];
				Array.Copy(r.Bytes(n - 1), b, n - 1);
				if (BitConverter.ToInt32(b, 12) != 0) throw new OverflowException("Decimal parameter " + name + " is too large.");
				v = new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), negative, (byte)scale);
				break;
			}
			case 0x28: // DATE
				t = NpgsqlDbType.Date;
				v = r.U8() == 0 ? DBNull.Value : (object)Date3(r);
				break;
			case 0x2A: // DATETIME2: time in 10^-scale s, then date
			{
				int scale = r.U8(), n = r.U8();
				t = NpgsqlDbType.Timestamp;
				if (n == 0) { v = DBNull.Value; break; }
				var b = new byte[8];
				Array.Copy(r.Bytes(n - 3), b, n - 3);
				long ticks = BitConverter.ToInt64(b, 0) * (long)Math.Pow(10, 7 - scale);
				v = Date3(r).AddTicks(ticks);
				break;
			}
			case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
			{
				int max = r.U16();
				r.P += 5; // collation
				byte[] d;
				if (max == 0xFFFF) d = Plp(r);
				else { int n = r.U16(); d = n == 0xFFFF ? null : r.Bytes(n); }
				// sent untyped, so PostgreSQL converts it as SQL Server converts nvarchar
				t = NpgsqlDbType.Unknown;
				v = d == null ? DBNull.Value : (object)(type >= 0xE7 ? Encoding.Unicode : Encoding.Latin1).GetString(d);
				break;
			}
			case 0x63: case 0x23: // NTEXT, TEXT
			{
				r.I32();
				r.P += 5;
				int n = r.I32();
				t = NpgsqlDbType.Unknown;
				v = n < 0 ? DBNull.Value : (object)(type == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(r.Bytes(n));
				break;
			}
			default:
				throw new NotSupportedException($"Parameter {name}: TDS type 0x{type:X2} is not supported.");
		}
		return new NpgsqlParameter(name, t) { Value = v };
	}

	static DateTime Date3(Rd r) => DateTime.MinValue.AddDays(r.U8() | (r.U8() << 8) | (r.U8() << 16));

	static byte[] Plp(Rd r)
	{
		if (r.I64() == -1) return null;
		var ms = new MemoryStream();
		for (int n; (n = r.I32()) != 0;) ms.Write(r.Bytes(n));
		return ms.ToArray();
	}

	#endregion

	#region Results out

	/// <summary>COLMETADATA, ROWs and DONE(INPROC) of one result set.</summary>
	void Result(NpgsqlDataReader rd, byte done)
	{
		int count = rd.FieldCount;
		var rows = new List<object[]>();
		while (rd.Read())
		{
			var row = new object[count];
			rd.GetValues(row);
			rows.Add(row);
		}
		var types = new Type[count];
		var scales = new byte[count];
		w.Write((byte)0x81);
		w.Write((ushort)count);
		for (int i = 0; i < count; i++)
		{
			// Every column is marked nullable and sent as one of a few types. Any other type goes
			// as nvarchar(max) text, whereas SQL Server sends each column's declared type and
			// nullability.
			Type type = types[i] = rd.GetFieldType(i);
			w.Write(0);                 // user type
			w.Write((ushort)0x0001);    // nullable
			if (type == typeof(int)) w.Write(new byte[] { 0x26, 4 });
			else if (type == typeof(long)) w.Write(new byte[] { 0x26, 8 });
			else if (type == typeof(short)) w.Write(new byte[] { 0x26, 2 });
			else if (type == typeof(bool)) w.Write(new byte[] { 0x68, 1 });
			else if (type == typeof(double)) w.Write(new byte[] { 0x6D, 8 });
			else if (type == typeof(float)) w.Write(new byte[] { 0x6D, 4 });
			else if (type == typeof(DateTime)) w.Write(new byte[] { 0x6F, 8 });
			else if (type == typeof(decimal))
			{
				// PostgreSQL gives each value with the column's scale; unconstrained numeric takes the largest
				scales[i] = (byte)rows.Select(x => x[i] is decimal d ? d.Scale : 0).DefaultIfEmpty(0).Max();
				w.Write(new byte[] { 0x6C, 17, 38, scales[i] });
			}
			else
			{
				w.Write(new byte[] { 0xE7, 0xFF, 0xFF });  // nvarchar(max)
				w.Write(Collation);
			}
			BVarchar(w, rd.GetName(i));
		}
		foreach (object[] row in rows)
		{
			w.Write((byte)0xD1);
			for (int i = 0; i < count; i++) Value(row[i], types[i], scales[i]);
		}
		Done(done, 0x11, 0xC1, rows.Count);
	}

	void Value(object v, Type type, byte scale)
	{
		bool isNull = v == null || v is DBNull;
		if (type == typeof(int) || type == typeof(long) || type == typeof(short))
		{
			if (isNull) { w.Write((byte)0); return; }
			if (v is int i) { w.Write((byte)4); w.Write(i); }
			else if (v is long l) { w.Write((byte)8); w.Write(l); }
			else { w.Write((byte)2); w.Write((short)v); }
		}
		else if (type == typeof(bool)) { w.Write((byte)(isNull ? 0 : 1)); if (!isNull) w.Write((bool)v); }
		else if (type == typeof(double)) { w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write((double)v); }
		else if (type == typeof(float)) { w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write((float)v); }
		else if (type == typeof(DateTime))
		{
			if (isNull) { w.Write((byte)0); return; }
			DateTime d = (DateTime)v;
			int days = (d.Date - Base1900).Days;
			long ticks = (long)Math.Round((d - d.Date).Ticks * 3 / 100000.0);
			if (ticks >= 300L * 86400) { days++; ticks = 0; }
			w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
		}
		else if (type == typeof(decimal))
		{
			if (isNull) { w.Write((byte)0); return; }
			decimal d = Math.Round((decimal)v, scale);
			var magnitude = BigInteger.Parse(Math.Abs(d).ToString("F" + scale, CultureInfo.InvariantCulture).Replace(".", ""));
			var b = new byte[16];
			magnitude.ToByteArray(true, false).CopyTo(b, 0);
			w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(b);
		}
		else
		{
			if (isNull) { w.Write(-1L); return; }
			byte[] d = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
			w.Write((long)d.Length);    // PLP: total, one chunk, terminator
			if (d.Length > 0) { w.Write(d.Length); w.Write(d); }
			w.Write(0);
		}
	}

	#endregion

	#region Tokens

	void Token(byte token, Action<BinaryWriter> body)
	{
		var ms = new MemoryStream();
		body(new BinaryWriter(ms));
		w.Write(token);
		w.Write((ushort)ms.Length);
		w.Write(ms.ToArray());
	}

	static void BVarchar(BinaryWriter t, string text)
	{
		t.Write((byte)text.Length);
		t.Write(Encoding.Unicode.GetBytes(text));
	}

	void EnvString(byte type, string newValue, string oldValue) =>
		Token(0xE3, t => { t.Write(type); BVarchar(t, newValue); BVarchar(t, oldValue); });

	void EnvBytes(byte type, byte[] newValue, byte[] oldValue) =>
		Token(0xE3, t => { t.Write(type); t.Write((byte)newValue.Length); t.Write(newValue); t.Write((byte)oldValue.Length); t.Write(oldValue); });

	void Done(byte token, int status, int command, long rows)
	{
		w.Write(token);
		w.Write((ushort)status);
		w.Write((ushort)command);
		w.Write(rows);
	}

	/// <summary>ERROR token: SqlClient raises a SqlException with the database's message.</summary>
	void Error(Exception e, int number = 50000, byte severity = 16)
	{
		string message = e is PostgresException p ? p.MessageText : e.Message;
		if (message.Length > 4000) message = message.Substring(0, 4000);
		Console.WriteLine("error: " + message);
		Token(0xAA, t =>
		{
			t.Write(number);
			t.Write((byte)1);           // state
			t.Write(severity);
			t.Write((ushort)message.Length);
			t.Write(Encoding.Unicode.GetBytes(message));
			BVarchar(t, "");            // server
			BVarchar(t, "");            // procedure
			t.Write(1);                 // line
		});
	}

	#endregion
}
