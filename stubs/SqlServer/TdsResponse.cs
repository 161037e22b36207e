// SQL Server stand-in (stubs/): not a SQL Server. Builds one TDS reply (tokens) and takes an engine's results as an IResultSink.
using System.Text;

namespace SqlServerStandIn
{
    sealed class TdsResponse : IResultSink
    {
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        public const ushort DoneAttn = 0x20;
        const ushort CmdSelect = 0xC1, CmdInsert = 0xC3;

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        readonly bool rpc;
        readonly string serverName;
        IReadOnlyList<ColumnInfo> columns;
        bool pending;
        ushort pendingStatus, pendingCmd;
        long pendingCount;

        /// <summary>An ERROR token was sent.</summary>
        public bool Failed { get; private set; }

        /// <summary>The current database, for the old value of a database ENVCHANGE.</summary>
        public string Database;

        /// <param name="rpc">Statement results end in DONEINPROC and the reply in DONEPROC.</param>
        public TdsResponse(bool rpc, string serverName, string database)
        {
            w = new BinaryWriter(ms, Encoding.Unicode);
            this.rpc = rpc; this.serverName = serverName; Database = database;
        }

        public byte[] ToArray() { w.Flush(); return ms.ToArray(); }

        // ---- IResultSink ----

        public void BeginResultSet(IReadOnlyList<ColumnInfo> cols)
        {
            FlushDone();
            columns = cols;
            w.Write((byte)0x81); w.Write((ushort)cols.Count);
            foreach (var c in cols)
            {
                w.Write(0);                 // user type
                // The flags are always nullable and read/write here, whatever the column. SQL
                // Server sets these bits for each column, so it marks a NOT NULL or identity
                // column as such.
                w.Write((ushort)0x0005);    // nullable, read/write
                TdsTypes.WriteTypeInfo(w, c);
                BVarChar(c.Name ?? "");
            }
        }

        public void Row(object[] values)
        {
            w.Flush();
            long start = ms.Position;
            try
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < columns.Count; i++) TdsTypes.WriteValue(w, columns[i], i < values.Length ? values[i] : DBNull.Value);
                w.Flush();
            }
            catch { w.Flush(); ms.SetLength(start); ms.Position = start; throw; }
        }

        public void EndResultSet(int rowCount) => SetDone(DoneCount, CmdSelect, rowCount);

        public void RowsAffected(int count) => SetDone(DoneCount, CmdInsert, count);

        public void DatabaseChanged(string database)
        {
            FlushDone();
            EnvChange(1, database, Database ?? "");
            Database = database;
        }

        // ---- tokens ----

        void SetDone(ushort status, ushort cmd, long count)
        {
            FlushDone();
            pending = true; pendingStatus = status; pendingCmd = cmd; pendingCount = count;
        }

        /// <summary>Writes the waiting statement DONE, marked that more follows.</summary>
        void FlushDone()
        {
            if (!pending) return;
            pending = false;
            Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(pendingStatus | DoneMore), pendingCmd, pendingCount);
        }

        public void Done(byte token, ushort status, ushort cmd, long count)
        {
            w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
        }

        /// <summary>ERROR token; the statement that failed ends with a DONE carrying the error bit.</summary>
        public void Error(int number, byte @class, string message)
        {
            FlushDone();
            Message(0xAA, number, @class, message);
            SetDone(DoneError, 0, 0);
            Failed = true;
        }

        void Message(byte token, int number, byte @class, string message)
        {
            var body = new MemoryStream();
            var b = new BinaryWriter(body, Encoding.Unicode);
            // State is fixed at 1, the procedure name is empty and the line is 1 below. SQL Server
            // sends the real state, the procedure that raised the error and the line of the batch.
            b.Write(number); b.Write((byte)1); b.Write(@class);
            b.Write((ushort)message.Length); b.Write(message.ToCharArray());
            b.Write((byte)serverName.Length); b.Write(serverName.ToCharArray());
            b.Write((byte)0);               // procedure name
            b.Write(1);                     // line number
            b.Flush();
            w.Write(token); w.Write((ushort)body.Length); w.Write(body.ToArray());
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            FlushDone();
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write(type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            FlushDone();
            w.Write((byte)0xE3); w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write((byte)newValue.Length); w.Write(newValue);
            w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        public void LoginAck()
        {
            // The program name and version are fixed. SQL Server reports its own product name and
            // build.
            const string prog = "SQL Server stand-in";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1);                                   // interface: T-SQL
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });     // TDS 7.4
            BVarChar(prog);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });          // version 15.0.2000
        }

        /// <summary>Closes the reply: the last statement's DONE (no "more" bit), or RETURNSTATUS and DONEPROC for an RPC.</summary>
        public void Finish()
        {
            if (rpc)
            {
                FlushDone();
                // This is always zero here. For a procedure call, SQL Server returns the value of
                // the procedure's RETURN.
                w.Write((byte)0x79); w.Write(0);                     // return status
                Done(0xFE, Failed ? DoneError : (ushort)0, 0, 0);
            }
            else if (pending) { pending = false; Done(0xFD, pendingStatus, pendingCmd, pendingCount); }
            else Done(0xFD, 0, 0, 0);
        }

        void BVarChar(string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            w.Write((byte)s.Length); w.Write(s.ToCharArray());
        }
    }
}
