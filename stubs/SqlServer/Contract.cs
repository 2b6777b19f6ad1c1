// Stand-in for SQL Server: the seam between the TDS endpoint (Tds/) and the T-SQL engine on SQLite (Engine/).
using System;
using System.Collections.Generic;
using System.Data;

namespace SqlServerStandIn
{
    /// <summary>One result column, typed as the schema declares it (so an int column goes out as int).</summary>
    public sealed class ColumnInfo
    {
        public string Name;
        public SqlDbType Type;
        /// <summary>Characters for char/varchar/nvarchar (-1 = max), bytes for binary/varbinary (-1 = max).</summary>
        public int Length;
        public byte Precision;
        public byte Scale;
        public bool Nullable = true;
        public bool IsIdentity;
        /// <summary>Base table and column the value came from, when known (for SqlCommandBuilder/FOR BROWSE); may be null.</summary>
        public string BaseTable;
        public string BaseColumn;
        public bool IsKey;
    }

    /// <summary>A parameter of an RPC call (sp_executesql or a procedure call by name).</summary>
    public sealed class RpcParameter
    {
        public string Name;          // with '@', or null/empty for positional
        public ColumnInfo Type;      // its declared TDS type
        public object Value;         // DBNull.Value for null; CLR value otherwise (string, int, long, decimal, double, DateTime, bool, byte[])
        public bool IsOutput;
    }

    /// <summary>What the engine produces while it runs a batch; the TDS side turns each call into tokens.</summary>
    public interface IResultSink
    {
        void ResultSet(IList<ColumnInfo> columns, IEnumerable<object[]> rows);
        /// <summary>End of one statement: rowCount is null when the statement has no count (e.g. DECLARE).</summary>
        void Done(long? rowCount);
        void Error(int number, byte state, byte severity, string message, int line);
        void Info(int number, string message);
        void ReturnStatus(int value);
        void ReturnValue(string name, ColumnInfo type, object value);
    }

    /// <summary>Thrown inside the engine for a T-SQL error; the TDS side sends it as an ERROR token.</summary>
    public class SqlServerError : Exception
    {
        public int Number; public byte State = 1; public byte Severity = 16; public int LineNumber = 1;
        public SqlServerError(int number, string message, byte severity = 16) : base(message) { Number = number; Severity = severity; }
    }
}
