// Stand-in for SQL Server: one client connection speaking TDS 7.4 (pre-login, login, batches, RPC, transactions, attention).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;
using SqlServerStandIn.Engine;

namespace SqlServerStandIn.Tds;

public sealed class RpcParam
{
	public string Name; public SqlType Type; public object Value; public bool IsOutput;
}

public sealed class TdsConnection
{
	readonly TcpClient client;
	readonly NetworkStream stream;
	readonly TdsWriter w;
	readonly Server server;
	Session session;
	static readonly bool Trace = Environment.GetEnvironmentVariable("BESTIA_SQL_TRACE") == "1";

	public TdsConnection(Server server, TcpClient client)
	{
		this.server = server; this.client = client;
		client.NoDelay = true;
		stream = client.GetStream();
		w = new TdsWriter(stream);
	}

	public void Run()
	{
		try
		{
			while (true)
			{
				var (type, status, data) = ReadMessage();
				if (data == null) break;
				if (session != null && session.Killed) break;
				switch (type)
				{
					case 0x12: PreLogin(); break;
					case 0x10: if (!Login(data)) return; break;
					case 0x01: session.Serve(() => Batch(data, status)); break;
					case 0x03: session.Serve(() => Rpc(data, status)); break;
					case 0x0E: session.Serve(() => TransactionManager(data, status)); break;
					case 0x06: w.Done(0xFD, 0x20, 0, 0); w.Send(); break;
					default: return;
				}
			}
		}
		catch (IOException) { }
		catch (SocketException) { }
		catch (ObjectDisposedException) { }
		catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
		finally
		{
			session?.Dispose();
			try { client.Close(); } catch { }
		}
	}

	(byte, byte, byte[]) ReadMessage()
	{
		var ms = new MemoryStream();
		byte type = 0, firstStatus = 0; bool first = true;
		var h = new byte[8];
		while (true)
		{
			if (!ReadExact(h, 8)) return (0, 0, null);
			int len = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2));
			var body = new byte[len - 8];
			if (!ReadExact(body, body.Length)) return (0, 0, null);
			if (first) { type = h[0]; firstStatus = h[1]; first = false; }
			ms.Write(body);
			if ((h[1] & 1) != 0) break;
		}
		return (type, firstStatus, ms.ToArray());
	}

	bool ReadExact(byte[] b, int n)
	{
		int pos = 0;
		while (pos < n) { int r = stream.Read(b, pos, n - pos); if (r <= 0) return false; pos += r; }
		return true;
	}

	void PreLogin()
	{
		// VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
		var opts = new (byte token, byte[] data)[] {
			(0, new byte[] { 16, 0, 0x10, 0x00, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
		int offset = opts.Length * 5 + 1;
		foreach (var (token, data) in opts)
		{
			w.Byte(token); w.Byte((byte)(offset >> 8)); w.Byte((byte)offset); w.Byte((byte)(data.Length >> 8)); w.Byte((byte)data.Length);
			offset += data.Length;
		}
		w.Byte(0xFF);
		foreach (var o in opts) w.Bytes(o.data);
		w.Send();
	}

	bool Login(byte[] d)
	{
		var r = new TdsReader(d);
		string Field(int at)
		{
			int off = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), len = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2));
			return Encoding.Unicode.GetString(d, off, len * 2);
		}
		byte optionFlags2 = d[25];
		string host = Field(36), user = Field(40), app = Field(48), database = Field(68);
		int pwOff = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(44)), pwLen = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(46));
		var pw = new byte[pwLen * 2];
		for (int i = 0; i < pw.Length; i++) { byte b = (byte)(d[pwOff + i] ^ 0xA5); pw[i] = (byte)((b << 4) | (b >> 4)); }
		string password = Encoding.Unicode.GetString(pw);
		bool integrated = (optionFlags2 & 0x80) != 0;
		string login;
		if (integrated) login = Environment.MachineName + "\\" + Environment.UserName;
		else if (user.Equals(server.Login, StringComparison.OrdinalIgnoreCase) && password == server.Password) login = user;
		else
		{
			w.Message(new MessageOutput { Number = 18456, Class = 14, State = 1, Text = $"Login failed for user '{user}'." });
			w.Done(0xFD, 0x02, 0, 0); w.Send();
			return false;
		}
		session = new Session(server, login, host, app);
		Session.Current = session;
		session.OnKill = () => { try { client.Close(); } catch { } };
		if (string.IsNullOrEmpty(database)) database = "master";
		try { session.Open(database); }
		catch (SqlError e)
		{
			w.Message(new MessageOutput { Number = 4060, Class = 11, State = 1, Text = $"Cannot open database \"{database}\" requested by the login. The login failed." });
			w.Message(new MessageOutput { Number = 18456, Class = 14, State = 1, Text = $"Login failed for user '{user}'." });
			w.Done(0xFD, 0x02, 0, 0); w.Send();
			session.Dispose(); session = null;
			return false;
		}
		w.EnvChange(1, session.Database, "master");
		w.Message(new MessageOutput { Number = 5701, Class = 0, State = 2, Text = $"Changed database context to '{session.Database}'." });
		w.EnvChangeBin(7, TdsWriter.Collation, null);
		w.EnvChange(2, "us_english", "");
		w.Message(new MessageOutput { Number = 5703, Class = 0, State = 1, Text = "Changed language setting to us_english." });
		w.LoginAck("Microsoft SQL Server");
		w.EnvChange(4, w.PacketSize.ToString(), w.PacketSize.ToString());
		w.Done(0xFD, 0, 0, 0);
		w.Send();
		return true;
	}

	void ResetIfAsked(byte status)
	{
		if ((status & 0x18) == 0) return;
		string before = session.Database;
		session.Reset((status & 0x10) != 0);
		w.EnvChangeBin(18, null, null);
		if (!string.Equals(before, session.Database, StringComparison.Ordinal)) w.EnvChange(1, session.Database, before);
	}

	void Batch(byte[] d, byte status)
	{
		var r = new TdsReader(d);
		r.SkipAllHeaders(out _);
		string sql = Encoding.Unicode.GetString(d, r.Pos, d.Length - r.Pos);
		if (Trace) Console.Error.WriteLine("SQL< " + sql);
		ResetIfAsked(status);
		var outs = session.ExecuteBatch(sql);
		WriteOutputs(outs, false);
	}

	void Rpc(byte[] d, byte status)
	{
		var r = new TdsReader(d);
		r.SkipAllHeaders(out _);
		ResetIfAsked(status);
		var all = new List<Output>();
		while (!r.End)
		{
			int nameLen = r.UShort();
			string proc;
			if (nameLen == 0xFFFF)
			{
				int id = r.UShort();
				proc = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_proc" + id };
			}
			else proc = r.Unicode(nameLen);
			r.UShort(); // option flags
			var ps = new List<RpcParam>();
			while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
			{
				string name = r.BVarChar();
				byte st = r.Byte();
				var (type, value) = r.TypedValue();
				ps.Add(new RpcParam { Name = name, Type = type, Value = value, IsOutput = (st & 1) != 0 });
			}
			if (Trace) Console.Error.WriteLine("RPC< " + proc + " " + string.Join(", ", ps.Select(p => p.Name + "=" + p.Value)));
			all.AddRange(session.ExecuteRpc(proc, ps));
			if (!r.End) r.Byte();
		}
		WriteOutputs(all, true);
	}

	void TransactionManager(byte[] d, byte status)
	{
		var r = new TdsReader(d);
		r.SkipAllHeaders(out _);
		ResetIfAsked(status);
		int kind = r.UShort();
		var outs = new List<Output>();
		try
		{
			switch (kind)
			{
				case 5: session.BeginTransaction(outs); break;
				case 7:
				case 8:
					{
						string name = r.BVarChar();
						byte flags = r.Byte();
						if (kind == 7) session.CommitTransaction(outs, true); else session.RollbackTransaction(outs, name);
						if ((flags & 1) != 0) session.BeginTransaction(outs);
						break;
					}
				case 9: session.SaveTransaction(r.BVarChar()); break;
				default: throw new SqlError(3902, 16, "Unsupported transaction manager request.");
			}
		}
		catch (SqlError e) { outs.Add(new MessageOutput { Number = e.Number, Class = e.Class, State = e.State, Text = e.Message }); }
		catch (Exception e) when (e is not IOException) { var se = Session.Internal(e); outs.Add(new MessageOutput { Number = se.Number, Class = se.Class, State = se.State, Text = se.Message }); }
		WriteOutputs(outs, false);
	}

	void WriteOutputs(List<Output> outs, bool rpc)
	{
		bool error = false;
		foreach (var o in outs)
		{
			switch (o)
			{
				case ResultOutput rs:
					w.ColMetadata(rs.Columns);
					if (rs.Columns.Any(c => c.BaseTable != null) && rs.Browse) BrowseInfo(rs.Columns);
					if (!rs.MetadataOnly) foreach (var row in rs.Rows) w.Row(rs.Columns, row);
					break;
				case DoneOutput dn:
					{
						ushort st = 0x01;
						if (dn.Count.HasValue) st |= 0x10;
						if (session.TransactionId != 0) st |= 0x04;
						w.Done(rpc ? (byte)0xFF : (byte)0xFD, st, dn.CurCmd, dn.Count ?? 0);
						break;
					}
				case MessageOutput m: if (m.IsError) error = true; w.Message(m); break;
				case ReturnStatusOutput rs: w.ReturnStatus(rs.Value); break;
				case ReturnValueOutput rv: w.ReturnValue(rv); break;
				case EnvChangeOutput ec:
					if (ec.New != null || ec.Old != null || ec.Type >= 8) w.EnvChangeBin(ec.Type, ec.New, ec.Old);
					else w.EnvChange(ec.Type, ec.NewText, ec.OldText);
					break;
			}
		}
		w.Done(rpc ? (byte)0xFE : (byte)0xFD, (ushort)(error ? 0x02 : 0), 0, 0);
		w.Send();
	}

	void BrowseInfo(List<ResultColumn> cols)
	{
		var tables = cols.Where(c => c.BaseTable != null).Select(c => c.BaseTable).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
		w.Token(0xA4, () => { foreach (var t in tables) { w.Byte(1); w.USVarChar(t); } });
		w.Token(0xA5, () =>
		{
			for (int i = 0; i < cols.Count; i++)
			{
				var c = cols[i];
				int ti = c.BaseTable == null ? 0 : tables.FindIndex(t => t.Equals(c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1;
				byte st = 0;
				if (c.BaseTable == null) st |= 0x04; // expression
				if (c.IsKey) st |= 0x08;
				if (c.IsHidden) st |= 0x10;
				bool differs = c.BaseColumn != null && !c.BaseColumn.Equals(c.Name, StringComparison.Ordinal);
				if (differs) st |= 0x20;
				w.Byte((byte)(i + 1)); w.Byte((byte)ti); w.Byte(st);
				if (differs) w.BVarChar(c.BaseColumn);
			}
		});
	}
}
