// Stand-in for SQL Server: one client connection — TDS requests in (prelogin, login, batch, RPC, transactions, attention), token stream out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn.Tds
{
    internal sealed class TdsConnection
    {
        static readonly byte[] ServerVersion = { 11, 0, 0x08, 0x34 }; // 11.0.2100
        static readonly string ServerName = Environment.MachineName;
        static readonly string[] ProcNames = { null, "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec",
            "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute",
            "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };
        static readonly Regex LeadSets = new Regex(@"^(\s*SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?)+", RegexOptions.IgnoreCase);
        static readonly Regex TrailSets = new Regex(@"(\s*SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?)+\s*$", RegexOptions.IgnoreCase);
        static readonly Regex OneSet = new Regex(@"SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)", RegexOptions.IgnoreCase);

        readonly TcpClient client;
        readonly Stream net;
        readonly Engine.Database db;
        readonly int spid;
        Engine.Session session;
        int packetSize = 4096, nextPacketSize;
        bool fmtOnly, browse;
        long tranId, tranSeq;
        string tranName = "";
        readonly MemoryStream buf = new MemoryStream();
        readonly BinaryWriter w;
        readonly MemoryStream rowBuf = new MemoryStream();
        readonly BinaryWriter rw;
        byte packetId;

        public TdsConnection(TcpClient client, Engine.Database db, int spid)
        {
            this.client = client; this.db = db; this.spid = spid;
            net = client.GetStream();
            w = new BinaryWriter(buf); rw = new BinaryWriter(rowBuf);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var msg = ReadMessage(out byte type, out byte status);
                    if (msg == null) break;
                    Handle(type, status, msg);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception ex) { Console.Error.WriteLine("TDS connection " + spid + ": " + ex); }
            finally
            {
                try { if (session != null) { if (session.InTransaction) session.RollbackTransaction(); session.Dispose(); } } catch (Exception) { }
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            type = status = 0;
            var ms = new MemoryStream();
            var h = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!ReadFull(h, 8)) return null;
                int len = h[2] << 8 | h[3];
                if (first) { type = h[0]; status = h[1]; }
                var body = new byte[Math.Max(0, len - 8)];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            for (int off = 0; off < n;)
            {
                int r = net.Read(b, off, n - off);
                if (r <= 0) return false;
                off += r;
            }
            return true;
        }

        void Handle(byte type, byte status, byte[] msg)
        {
            packetId = 1;
            buf.SetLength(0);
            if ((status & 0x18) != 0 && session != null) ResetSession((status & 0x08) != 0);
            switch (type)
            {
                case 0x12: PreLogin(); break;
                case 0x10: Login(msg); break;
                case 0x01: Batch(msg); break;
                case 0x03: Rpc(msg); break;
                case 0x0E: TransactionManager(msg); break;
                // An attention only gets a DONE with the attention-acknowledge bit. Messages are
                // handled one at a time, so the earlier request has already finished and nothing
                // is cancelled. SQL Server instead stops the request that is still running.
                case 0x06: Done(0xFD, 0x20, 0, 0); break;
                // Message types that SQL Server accepts but this stub does not handle, such as
                // bulk load, get error 50000 here instead of being processed.
                default: ErrorToken(50000, 1, 16, "Unsupported TDS message type 0x" + type.ToString("X2"), 1, ""); Done(0xFD, 2, 0, 0); break;
            }
            Flush(true);
            if (nextPacketSize > 0) { packetSize = nextPacketSize; nextPacketSize = 0; }
        }

        void ResetSession(bool full)
        {
            if (full)
            {
                if (session.InTransaction) session.RollbackTransaction();
                session.Dispose();
                session = db.OpenSession();
                tranId = 0;
            }
            fmtOnly = browse = false;
            EnvChange(18, new byte[0], new byte[0]);
        }

        // ---- output ----
        void Flush(bool end)
        {
            w.Flush();
            int max = packetSize - 8, n = (int)buf.Length, off = 0;
            var data = buf.GetBuffer();
            while (n - off > max) { Send(data, off, max, false); off += max; }
            if (end) { Send(data, off, n - off, true); off = n; }
            if (off > 0)
            {
                Buffer.BlockCopy(data, off, data, 0, n - off);
                buf.SetLength(n - off); buf.Position = n - off;
            }
        }

        void Send(byte[] data, int off, int len, bool eom)
        {
            var p = new byte[len + 8];
            p[0] = 4; p[1] = (byte)(eom ? 1 : 0); p[2] = (byte)((len + 8) >> 8); p[3] = (byte)(len + 8);
            p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = packetId++;
            Buffer.BlockCopy(data, off, p, 8, len);
            net.Write(p, 0, p.Length);
        }

        static void Str(BinaryWriter b, string s) => b.Write(Encoding.Unicode.GetBytes(s ?? ""));
        static void BStr(BinaryWriter b, string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); b.Write((byte)s.Length); Str(b, s); }
        static void UsStr(BinaryWriter b, string s) { s = s ?? ""; if (s.Length > 65535) s = s.Substring(0, 65535); b.Write((ushort)s.Length); Str(b, s); }

        void Token(byte token, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            var b = new BinaryWriter(ms);
            body(b); b.Flush();
            w.Write(token); w.Write((ushort)ms.Length); w.Write(ms.ToArray());
        }

        void Done(byte token, ushort status, ushort curCmd, long count) { w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count); }

        void EnvChange(byte type, string newValue, string oldValue) => Token(0xE3, b => { b.Write(type); BStr(b, newValue); BStr(b, oldValue); });
        void EnvChange(byte type, byte[] newValue, byte[] oldValue) =>
            Token(0xE3, b => { b.Write(type); b.Write((byte)newValue.Length); b.Write(newValue); b.Write((byte)oldValue.Length); b.Write(oldValue); });

        void ErrorToken(int number, byte state, byte severity, string message, int line, string proc) =>
            Token(severity > 10 ? (byte)0xAA : (byte)0xAB, b =>
            {
                b.Write(number); b.Write(state); b.Write(severity); UsStr(b, message); BStr(b, ServerName); BStr(b, proc); b.Write(line);
            });

        void TransactionEnv(byte type)
        {
            if (type == 8) { tranId = ++tranSeq; EnvChange(8, BitConverter.GetBytes(tranId), new byte[0]); }
            else { EnvChange(type, new byte[0], tranId == 0 ? new byte[0] : BitConverter.GetBytes(tranId)); tranId = 0; }
        }

        void ColMetaData(IList<ColumnInfo> cols)
        {
            w.Write((byte)0x81); w.Write((ushort)cols.Count);
            foreach (var c in cols)
            {
                w.Write(0u);
                int upd = c.IsIdentity ? 0 : 0x08; // SqlClient reads updatability as (flags & 0x0B) >> 2: 0 = read-only
                w.Write((byte)((c.Nullable ? 1 : 0) | (c.IsIdentity ? 0x10 : 0) | upd));
                w.Write((byte)0);
                TdsTypes.WriteTypeInfo(w, c, true);
                BStr(w, c.Name);
            }
        }

        static string[] TableParts(string t)
        {
            var parts = t.Replace("[", "").Replace("]", "").Split('.');
            return parts.Length == 1 ? new[] { "dbo", parts[0] } : parts;
        }

        /// <summary>TABNAME and COLINFO, as SQL Server sends them under SET NO_BROWSETABLE ON (SqlCommandBuilder, KeyInfo readers).</summary>
        void BrowseInfo(IList<ColumnInfo> cols)
        {
            var tables = new List<string>();
            foreach (var c in cols)
                if (!string.IsNullOrEmpty(c.BaseTable) && !tables.Exists(t => string.Equals(t, c.BaseTable, StringComparison.OrdinalIgnoreCase))) tables.Add(c.BaseTable);
            if (tables.Count > 0)
                Token(0xA4, b => { foreach (var t in tables) { var p = TableParts(t); b.Write((byte)p.Length); foreach (var s in p) UsStr(b, s); } });
            Token(0xA5, b =>
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    var c = cols[i];
                    int tn = string.IsNullOrEmpty(c.BaseTable) ? 0 : tables.FindIndex(t => string.Equals(t, c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1;
                    bool diff = tn > 0 && !string.IsNullOrEmpty(c.BaseColumn) && c.BaseColumn != c.Name;
                    b.Write((byte)(i + 1)); b.Write((byte)tn);
                    b.Write((byte)((tn == 0 ? 0x04 : 0) | (c.IsKey ? 0x08 : 0) | (diff ? 0x20 : 0)));
                    if (diff) BStr(b, c.BaseColumn);
                }
            });
        }

        // ---- requests ----
        void PreLogin()
        {
            var opts = new List<KeyValuePair<byte, byte[]>>
            {
                new KeyValuePair<byte, byte[]>(0, new byte[] { ServerVersion[0], ServerVersion[1], ServerVersion[2], ServerVersion[3], 0, 0 }),
                new KeyValuePair<byte, byte[]>(1, new byte[] { 2 }),   // encryption not supported
                new KeyValuePair<byte, byte[]>(2, new byte[] { 0 }),
                new KeyValuePair<byte, byte[]>(3, BitConverter.GetBytes(spid)),
                new KeyValuePair<byte, byte[]>(4, new byte[] { 0 }),   // no MARS
            };
            int off = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                w.Write(o.Key); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)(o.Value.Length >> 8)); w.Write((byte)o.Value.Length);
                off += o.Value.Length;
            }
            w.Write((byte)0xFF);
            foreach (var o in opts) w.Write(o.Value);
        }

        void Login(byte[] p)
        {
            uint version = BitConverter.ToUInt32(p, 4);
            int requested = BitConverter.ToInt32(p, 8);
            string Field(int at) { int o = BitConverter.ToUInt16(p, at), l = BitConverter.ToUInt16(p, at + 2); return Encoding.Unicode.GetString(p, o, l * 2); }
            // No user name or password is read or checked, so every login succeeds unless opening
            // the session throws. SQL Server authenticates the client at this step.
            string database = Field(68);
            try { session?.Dispose(); session = db.OpenSession(); }
            catch (Exception ex)
            {
                ErrorToken(18456, 1, 14, "Login failed: " + ex.Message, 1, "");
                Done(0xFD, 2, 0, 0);
                return;
            }
            // The requested database name is only echoed back in the ENVCHANGE token, and the
            // session is opened the same way whatever name was sent. SQL Server would switch to
            // that database, or fail the login if it cannot.
            EnvChange(1, database.Length == 0 ? "EvveRen" : database, "master");
            EnvChange(7, TdsTypes.Collation, new byte[0]);
            EnvChange(2, "简体中文", "");
            uint ack = version >= 0x74000004 ? 0x74000004 : version;
            Token(0xAD, b =>
            {
                b.Write((byte)1);
                b.Write((byte)(ack >> 24)); b.Write((byte)(ack >> 16)); b.Write((byte)(ack >> 8)); b.Write((byte)ack);
                BStr(b, "Microsoft SQL Server"); b.Write(ServerVersion);
            });
            int size = requested <= 0 ? 4096 : Math.Max(512, Math.Min(32767, requested));
            EnvChange(4, size.ToString(), "4096");
            Done(0xFD, 0, 0, 0);
            nextPacketSize = size;
        }

        void ApplySets(string text)
        {
            foreach (Match m in OneSet.Matches(text))
            {
                bool on = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                if (m.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase)) fmtOnly = on; else browse = on;
            }
        }

        void Batch(byte[] msg)
        {
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            string sql = r.Str(r.Remaining / 2);
            // SqlClient wraps KeyInfo/SchemaOnly commands in SET FMTONLY / SET NO_BROWSETABLE; those are kept here, not sent to the engine.
            var lead = LeadSets.Match(sql);
            string rest = sql.Substring(lead.Length);
            var trail = TrailSets.Match(rest);
            string body = trail.Success ? rest.Substring(0, trail.Index) : rest;
            ApplySets(lead.Value);
            var sink = new Sink(this, false);
            if (body.Trim().Length > 0) Execute(sink, () => session.ExecuteBatch(body, sink));
            ApplySets(trail.Value);
            sink.End(false);
        }

        void Rpc(byte[] msg)
        {
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            var sink = new Sink(this, true);
            while (r.Remaining > 0)
            {
                string name;
                int nameLen = r.U16();
                if (nameLen == 0xFFFF) { int id = r.U16(); name = id < ProcNames.Length ? ProcNames[id] : "#" + id; }
                else name = r.Str(nameLen);
                r.U16(); // option flags
                var ps = new List<RpcParameter>();
                Exception bad = null;
                try
                {
                    while (r.Remaining > 0 && r.Peek() != 0x80 && r.Peek() < 0xFE)
                    {
                        string pn = r.BVarChar();
                        byte st = r.U8();
                        var td = TdsTypes.ReadTypeInfo(r);
                        ps.Add(new RpcParameter { Name = pn, IsOutput = (st & 1) != 0, Type = TdsTypes.ToColumnInfo(td), Value = TdsTypes.ReadValue(r, td) });
                    }
                }
                catch (Exception ex) { bad = ex; r.Pos = msg.Length; }
                bool more = r.Remaining > 0;
                if (more) r.U8();
                // SET options inside sp_executesql last for that call only, as on SQL Server (SqlClient puts KeyInfo/SchemaOnly SETs there).
                bool savedFmtOnly = fmtOnly, savedBrowse = browse;
                if (bad == null && name == "sp_executesql" && ps.Count > 0 && ps[0].Value is string stmt)
                {
                    var lead = LeadSets.Match(stmt);
                    if (lead.Length > 0) { ApplySets(lead.Value); ps[0].Value = stmt.Substring(lead.Length); }
                }
                if (bad != null) sink.Error(8016, 1, 16, "The incoming TDS RPC request is incorrect: " + bad.Message, 1);
                else Execute(sink, () => session.ExecuteRpc(name, ps, sink));
                fmtOnly = savedFmtOnly; browse = savedBrowse;
                sink.End(more);
            }
        }

        void Execute(Sink sink, Action run)
        {
            bool before = session.InTransaction;
            try { run(); }
            catch (SqlServerError e) { sink.Error(e.Number, e.State, e.Severity, e.Message, e.LineNumber); }
            catch (Exception e) { sink.Error(50000, 1, 16, e.Message, 1); }
            bool after = session.InTransaction;
            if (before != after) { sink.FlushPending(); TransactionEnv(after ? (byte)8 : (byte)9); }
        }

        void TransactionManager(byte[] msg)
        {
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            int req = r.U16();
            try
            {
                switch (req)
                {
                    // The isolation-level byte of the begin request is read and ignored, unlike
                    // SQL Server, which applies the requested level to the new transaction.
                    case 5: r.U8(); tranName = r.BVarChar(); session.BeginTransaction(); TransactionEnv(8); break;
                    case 7:
                    case 8:
                        {
                            string name = r.BVarChar();
                            byte flags = r.U8();
                            // A rollback naming anything other than the current transaction fails
                            // with 6401. SQL Server would roll back to a savepoint of that name if
                            // one existed.
                            if (req == 8 && name.Length > 0 && name != tranName) throw new SqlServerError(6401, "Cannot roll back " + name + ". Savepoints are not supported.");
                            if (req == 7)
                            {
                                if (!session.InTransaction) throw new SqlServerError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                                session.CommitTransaction(); TransactionEnv(9);
                            }
                            else { if (session.InTransaction) session.RollbackTransaction(); TransactionEnv(10); }
                            // As with a plain begin request, the isolation-level byte of the
                            // chained new transaction is read and ignored here.
                            if ((flags & 1) != 0) { r.U8(); tranName = r.BVarChar(); session.BeginTransaction(); TransactionEnv(8); }
                            break;
                        }
                    // Every save request fails, whereas SQL Server creates a savepoint of the
                    // given name inside the open transaction.
                    case 9: throw new SqlServerError(6401, "Savepoints are not supported.");
                    default: throw new SqlServerError(50000, "Unsupported transaction manager request " + req + ".");
                }
                Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                var se = e as SqlServerError;
                ErrorToken(se?.Number ?? 50000, se?.State ?? 1, se?.Severity ?? 16, e.Message, 1, "");
                Done(0xFD, 2, 0, 0);
            }
        }

        /// <summary>Turns the engine's calls into tokens; holds back each DONE until it knows whether more follows.</summary>
        sealed class Sink : IResultSink
        {
            readonly TdsConnection c;
            readonly bool rpc;
            bool pending, afterResult, errorSinceDone, anyError;
            ushort pStatus, pCmd;
            long pCount, rows;
            int ordinal;

            public Sink(TdsConnection c, bool rpc) { this.c = c; this.rpc = rpc; }

            public void FlushPending()
            {
                if (pending) { c.Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(pStatus | 1), pCmd, pCount); pending = false; }
            }

            public void ResultSet(IList<ColumnInfo> columns, IEnumerable<object[]> data)
            {
                if (afterResult) Done(null);
                FlushPending();
                c.ColMetaData(columns);
                if (c.browse) c.BrowseInfo(columns);
                afterResult = true; rows = 0;
                if (c.fmtOnly) return;
                try
                {
                    foreach (var row in data)
                    {
                        c.rowBuf.SetLength(0);
                        c.rw.Write((byte)0xD1);
                        for (int i = 0; i < columns.Count; i++) TdsTypes.WriteValue(c.rw, columns[i], row != null && i < row.Length ? row[i] : null);
                        c.rw.Flush();
                        c.w.Write(c.rowBuf.GetBuffer(), 0, (int)c.rowBuf.Length);
                        rows++;
                        c.Flush(false);
                    }
                }
                catch (SqlServerError e) { Error(e.Number, e.State, e.Severity, e.Message, e.LineNumber); }
                catch (Exception e) { Error(245, 1, 16, e.Message, 1); }
            }

            public void Done(long? rowCount)
            {
                FlushPending();
                pending = true;
                bool counted = afterResult ? !c.fmtOnly : rowCount.HasValue;
                pCmd = afterResult ? (ushort)0xC1 : rowCount.HasValue ? (ushort)0xC5 : (ushort)0;
                pCount = afterResult ? rows : rowCount ?? 0;
                pStatus = (ushort)((counted ? 0x10 : 0) | (errorSinceDone ? 2 : 0));
                afterResult = errorSinceDone = false;
                c.Flush(false);
            }

            public void Error(int number, byte state, byte severity, string message, int line)
            {
                FlushPending();
                c.ErrorToken(number, state, severity, message, line, "");
                if (severity > 10) errorSinceDone = anyError = true;
            }

            public void Info(int number, string message) { FlushPending(); c.ErrorToken(number, 1, 0, message, 1, ""); }

            public void ReturnStatus(int value) { FlushPending(); c.w.Write((byte)0x79); c.w.Write(value); }

            public void ReturnValue(string name, ColumnInfo type, object value)
            {
                FlushPending();
                if (!string.IsNullOrEmpty(name) && name[0] != '@') name = "@" + name;
                c.w.Write((byte)0xAC); c.w.Write((ushort)ordinal++); BStr(c.w, name); c.w.Write((byte)1);
                c.w.Write(0u); c.w.Write((ushort)1);
                type = new ColumnInfo { Type = type.Type, Length = type.Length, Precision = type.Precision, Scale = type.Scale };
                TdsTypes.WriteTypeInfo(c.w, type, false);
                TdsTypes.WriteValue(c.w, type, value);
            }

            /// <summary>End of one batch or one RPC; moreFollows when another RPC of the same request comes after it.</summary>
            public void End(bool moreFollows)
            {
                if (afterResult || errorSinceDone) Done(null);
                ushort more = (ushort)(moreFollows ? 1 : 0);
                if (rpc)
                {
                    FlushPending();
                    c.Done(0xFE, (ushort)((anyError ? 2 : 0) | more), 0xE0, 0);
                }
                else if (pending) { c.Done(0xFD, (ushort)(pStatus | more), pCmd, pCount); pending = false; }
                else c.Done(0xFD, (ushort)((anyError ? 2 : 0) | more), 0, 0);
                anyError = false; ordinal = 0;
            }
        }
    }
}
