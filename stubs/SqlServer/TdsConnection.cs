// SQL Server stand-in (stubs/): not a SQL Server. One client connection: TDS 7.4 packets, PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql, transactions.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    sealed class TdsConnection
    {
        const byte PktBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransaction = 0x0E, PktLogin7 = 0x10, PktPrelogin = 0x12;
        static long lastTransactionId;
        static readonly string ServerName = Environment.MachineName;

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly Engine engine;
        readonly ushort spid;
        EngineSession session;
        string loginDatabase;
        int packetSize = 4096;
        byte packetId;
        long transactionId;

        public TdsConnection(TcpClient client, Engine engine, ushort spid)
        {
            this.client = client; this.engine = engine; this.spid = spid;
            stream = client.GetStream();
        }

        public void Close() { try { client.Close(); } catch { } }

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] payload))
                {
                    switch (type)
                    {
                        case PktPrelogin: Send(Prelogin()); break;
                        case PktLogin7: if (!Login(payload)) return; break;
                        // Attention is answered at once with a DONE acknowledgement. Requests run
                        // on this thread before the next packet is read, so a running batch is
                        // never cancelled, unlike on SQL Server.
                        case PktAttention: var a = new TdsResponse(false, ServerName, null); a.Done(0xFD, TdsResponse.DoneAttn, 0, 0); Send(a.ToArray()); break;
                        case PktBatch: case PktRpc: case PktTransaction:
                            if (session == null) return;
                            Request(type, status, payload);
                            break;
                        default: return;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                try { session?.Dispose(); } catch { }
                Close();
            }
        }

        // ---- packets ----

        bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            type = status = 0; payload = null;
            var ms = new MemoryStream();
            var header = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!ReadExact(header, !first)) return false;
                if (first) { type = header[0]; status = header[1]; }
                var data = new byte[((header[2] << 8) | header[3]) - 8];
                ReadExact(data, true);
                ms.Write(data);
                if ((header[1] & 0x01) != 0) break; // EOM
            }
            payload = ms.ToArray();
            return true;
        }

        bool ReadExact(byte[] buf, bool required)
        {
            for (int got = 0; got < buf.Length;)
            {
                int n = stream.Read(buf, got, buf.Length - got);
                if (n == 0) { if (got == 0 && !required) return false; throw new IOException("connection closed"); }
                got += n;
            }
            return true;
        }

        /// <summary>Sends a reply as packets of the negotiated size, the last one marked EOM.</summary>
        void Send(byte[] data)
        {
            var output = new MemoryStream();
            int off = 0;
            do
            {
                int n = Math.Min(packetSize - 8, data.Length - off);
                bool last = off + n == data.Length;
                output.Write(new byte[] { PktReply, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, ++packetId, 0 });
                output.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            stream.Write(output.GetBuffer(), 0, (int)output.Length);
        }

        // ---- PRELOGIN and LOGIN7 ----

        static byte[] Prelogin()
        {
            // options: VERSION, ENCRYPTION = not supported, INSTOPT, THREADID (empty), MARS = off
            var options = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }),
            };
            var ms = new MemoryStream();
            int offset = options.Length * 5 + 1;
            foreach (var (token, data) in options)
            {
                ms.Write(new byte[] { token, (byte)(offset >> 8), (byte)offset, (byte)(data.Length >> 8), (byte)data.Length });
                offset += data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var (_, data) in options) ms.Write(data);
            return ms.ToArray();
        }

        bool Login(byte[] p)
        {
            // Only the packet size and the database are read. User name and password are ignored
            // and every login is accepted, where SQL Server authenticates.
            var r = new TdsReader(p, 8);
            int requested = r.I32();
            r.Pos = 68;
            int ibDatabase = r.U16(), cchDatabase = r.U16();
            string database = Encoding.Unicode.GetString(p, ibDatabase, cchDatabase * 2);

            var resp = new TdsResponse(false, ServerName, "master");
            try { session = engine.Open(database); loginDatabase = database; }
            catch (Exception e)
            {
                resp.Error(e is TSqlError t ? t.Number : 4060, 14, e.Message);
                resp.Finish();
                Send(resp.ToArray());
                return false;
            }
            int size = requested == 0 ? 4096 : Math.Clamp(requested, 512, 32767);
            resp.EnvChange(1, session.Database, "master");
            resp.EnvChange(7, TdsTypes.Collation, new byte[0]);
            resp.EnvChange(2, "us_english", "");
            resp.LoginAck();
            resp.EnvChange(4, size.ToString(), "4096");
            resp.Finish();
            Send(resp.ToArray());
            packetSize = size;
            return true;
        }

        // ---- requests ----

        void Request(byte type, byte status, byte[] payload)
        {
            var resp = new TdsResponse(type == PktRpc, ServerName, session?.Database);
            bool wasInTransaction = session.InTransaction;
            try
            {
                if ((status & 0x18) != 0) ResetSession((status & 0x10) != 0);
                var r = new TdsReader(payload);
                r.SkipAllHeaders();
                if (type == PktBatch) session.Execute(Encoding.Unicode.GetString(payload, r.Pos, payload.Length - r.Pos), Array.Empty<ParamValue>(), resp);
                else if (type == PktRpc) Rpc(r, resp);
                else Transaction(r, resp);
            }
            catch (TSqlError e) { resp.Error(e.Number, e.Class, e.Message); }
            catch (Exception e) { resp.Error(50000, 16, e.Message); }
            // Transaction changes from batches and RPCs are reported once, after the request, by
            // comparing the state before and after. SQL Server sends each ENVCHANGE where it
            // happens, so a transaction begun and ended in one batch gets none here.
            if (type != PktTransaction && session != null && session.InTransaction != wasInTransaction)
            {
                if (session.InTransaction) BeganTransaction(resp);
                else EndedTransaction(resp, resp.Failed ? (byte)10 : (byte)9);
            }
            resp.Finish();
            Send(resp.ToArray());
        }

        /// <summary>Status RESETCONNECTION (0x08) on a pooled connection: a fresh session on the login database, as sp_reset_connection.</summary>
        void ResetSession(bool keepTransaction)
        {
            // With RESETCONNECTIONSKIPTRAN inside a transaction nothing is reset here, where SQL
            // Server resets the session and keeps only the transaction.
            if (keepTransaction && session.InTransaction) return;
            session.Dispose();
            session = null;
            transactionId = 0;
            session = engine.Open(loginDatabase);
        }

        void Rpc(TdsReader r, TdsResponse resp)
        {
            int nameLength = r.U16();
            string proc = nameLength == 0xFFFF ? null : r.UStr(nameLength);
            int procId = nameLength == 0xFFFF ? r.U16() : 0;
            r.U16(); // option flags
            var args = new List<(ParamValue value, bool supplied)>();
            while (!r.End && r.U8() is var nl && nl != 0xFF) // 0xFF: next RPC of a batch (not used by the client here)
            {
                var p = new ParamValue { Name = r.UStr(nl) };
                bool supplied = (r.U8() & 0x02) == 0; // fDefaultValue: sent without a value
                var ti = TdsTypes.ReadTypeInfo(r);
                p.Value = TdsTypes.ReadValue(r, ti);
                p.Type = TdsTypes.ParamType(ti); p.Size = TdsTypes.ParamSize(ti); p.Precision = ti.Precision; p.Scale = ti.Scale;
                args.Add((p, supplied));
            }
            string name = proc?.Replace("[", "").Replace("]", "") ?? "";
            // Only sp_executesql, by name or by ProcID 10, is run. Any other RPC fails with 2812
            // here, where SQL Server would run the procedure.
            if (procId != 10 && !name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !name.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new TSqlError(2812, $"Could not find stored procedure '{proc ?? "#" + procId}'.");
            if (args.Count == 0 || args[0].value.Value is not string statement)
                throw new TSqlError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");

            int first = 1;
            string declaration = null;
            if (args.Count > 1 && (args[1].value.Name == "" || args[1].value.Name.Equals("@params", StringComparison.OrdinalIgnoreCase)) && args[1].value.Value is string d)
            {
                declaration = d; first = 2;
            }
            var values = args.Skip(first).ToList();
            if (declaration != null)
            {
                var declared = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (string n in DeclaredNames(declaration))
                {
                    if (!declared.Add(n))
                        throw new TSqlError(134, $"The variable name '{n}' has already been declared. Variable names must be unique within a query batch or stored procedure.", 15);
                    if (!values.Any(a => a.supplied && a.value.Name.Equals(n, StringComparison.OrdinalIgnoreCase)))
                        throw new TSqlError(8178, $"The parameterized query '({declaration})' expects the parameter '{n}', which was not supplied.");
                }
            }
            session.Execute(statement, values.Where(a => a.supplied).Select(a => a.value).ToList(), resp);
        }

        /// <summary>The @names of an sp_executesql parameter declaration such as "@a int,@b decimal(18,2) output".</summary>
        static IEnumerable<string> DeclaredNames(string declaration)
        {
            int depth = 0, start = 0;
            for (int i = 0; i <= declaration.Length; i++)
            {
                char c = i < declaration.Length ? declaration[i] : ',';
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0)
                {
                    string piece = declaration.Substring(start, i - start).Trim();
                    start = i + 1;
                    if (piece.Length > 0) yield return piece.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries)[0];
                }
            }
        }

        /// <summary>Transaction manager request: begin, commit, rollback (optionally beginning a new one), DTC address.</summary>
        void Transaction(TdsReader r, TdsResponse resp)
        {
            ushort kind = r.U16();
            switch (kind)
            {
                case 0: break; // TM_GET_DTC_ADDRESS: no DTC here
                case 5:
                    // The isolation level and the transaction name are read and ignored.
                    r.U8(); r.BVarChar();
                    session.BeginTransaction();
                    BeganTransaction(resp);
                    break;
                case 7: case 8:
                    r.BVarChar();
                    byte flags = r.U8();
                    if (kind == 7) session.Commit(); else session.Rollback();
                    EndedTransaction(resp, kind == 7 ? (byte)9 : (byte)10);
                    if ((flags & 0x01) != 0)
                    {
                        r.U8(); r.BVarChar();
                        session.BeginTransaction();
                        BeganTransaction(resp);
                    }
                    break;
                // Only begin, commit, rollback and DTC-address requests are handled. Others, such
                // as save-point requests, fail here.
                default: throw new TSqlError(50000, $"Transaction manager request {kind} is not supported by the stand-in.");
            }
        }

        void BeganTransaction(TdsResponse resp)
        {
            transactionId = Interlocked.Increment(ref lastTransactionId);
            resp.EnvChange(8, BitConverter.GetBytes(transactionId), new byte[0]);
        }

        void EndedTransaction(TdsResponse resp, byte envType)
        {
            resp.EnvChange(envType, new byte[0], BitConverter.GetBytes(transactionId));
            transactionId = 0;
        }
    }
}
