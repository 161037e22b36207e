// SQL Server stand-in (stubs/): not a SQL Server. The types shared by its TDS layer and its SQL engine.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    /// <summary>A column or parameter type as SQL Server names it.</summary>
    public enum SqlType { Int, SmallInt, TinyInt, BigInt, Bit, Real, Float, Money, Decimal, DateTime, Date, NVarChar, VarChar, NText, Text, Image, VarBinary, UniqueIdentifier, Xml, Variant }

    public sealed class ColumnInfo
    {
        public string Name = "";
        public SqlType Type;
        /// <summary>Characters for strings, bytes for binary; -1 for (max), ntext, text, image, xml.</summary>
        public int Size = -1;
        public byte Precision = 19, Scale = 4;
    }

    public sealed class ParamValue
    {
        /// <summary>With its @.</summary>
        public string Name = "";
        public SqlType Type;
        public int Size = -1;
        public byte Precision, Scale;
        /// <summary>int, short, byte, long, bool, float, double, decimal, DateTime, string, byte[], Guid; DBNull.Value for NULL.</summary>
        public object Value = DBNull.Value;
    }

    /// <summary>What one batch gives back, in order.</summary>
    public interface IResultSink
    {
        void BeginResultSet(IReadOnlyList<ColumnInfo> columns);
        /// <summary>DBNull.Value for NULL; otherwise the CLR type of the column's SqlType.</summary>
        void Row(object[] values);
        void EndResultSet(int rowCount);
        /// <summary>Rows that an INSERT, UPDATE or DELETE touched.</summary>
        void RowsAffected(int count);
        void DatabaseChanged(string database);
    }

    /// <summary>An error as SQL Server reports it; it ends the batch.</summary>
    public sealed class TSqlError : Exception
    {
        public int Number { get; }
        public byte Class { get; }
        public TSqlError(int number, string message, byte @class = 16) : base(message) { Number = number; Class = @class; }
    }
}
