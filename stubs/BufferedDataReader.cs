// Stand-in: the data reader of the EF4 provider for PostgreSQL that no package serves; it holds
// every row of a finished Npgsql reader in memory (see PgCommand).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace AutoWeb.Stubs
{
    /// <summary>A forward-only reader over result sets copied out of another reader.</summary>
    public sealed class BufferedDataReader : DbDataReader
    {
        private sealed class ResultSet
        {
            public string[] Names;
            public Type[] Types;
            public string[] TypeNames;
            public List<object[]> Rows = new List<object[]>();
        }

        private readonly List<ResultSet> results = new List<ResultSet>();
        private readonly int recordsAffected;
        private int resultIndex;
        private int rowIndex = -1;
        private bool closed;

        /// <summary>Reads every result set of the reader to its end; the caller closes the reader.</summary>
        public BufferedDataReader(DbDataReader source)
        {
            // Unlike a streaming reader, every row of every result set is copied into memory here,
            // and the source is closed before the first Read. The connection is therefore free
            // while the rows are walked, but memory use grows with the size of the whole result.
            do
            {
                ResultSet result = new ResultSet();
                int count = source.FieldCount;
                result.Names = new string[count];
                result.Types = new Type[count];
                result.TypeNames = new string[count];
                for (int i = 0; i < count; i++)
                {
                    result.Names[i] = source.GetName(i);
                    result.Types[i] = source.GetFieldType(i);
                    result.TypeNames[i] = source.GetDataTypeName(i);
                }
                while (source.Read())
                {
                    object[] row = new object[count];
                    source.GetValues(row);
                    result.Rows.Add(row);
                }
                results.Add(result);
            }
            while (source.NextResult());
            source.Close();
            recordsAffected = source.RecordsAffected;
        }

        private ResultSet Current
        {
            get { return results[resultIndex]; }
        }

        private object[] Row
        {
            get
            {
                if (rowIndex < 0 || rowIndex >= Current.Rows.Count)
                {
                    throw new InvalidOperationException("No current row.");
                }
                return Current.Rows[rowIndex];
            }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return Current.Names.Length; }
        }

        public override bool HasRows
        {
            get { return Current.Rows.Count > 0; }
        }

        public override bool IsClosed
        {
            get { return closed; }
        }

        public override int RecordsAffected
        {
            get { return recordsAffected; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool Read()
        {
            if (rowIndex < Current.Rows.Count)
            {
                rowIndex++;
            }
            return rowIndex < Current.Rows.Count;
        }

        public override bool NextResult()
        {
            if (resultIndex + 1 >= results.Count)
            {
                rowIndex = Current.Rows.Count;
                return false;
            }
            resultIndex++;
            rowIndex = -1;
            return true;
        }

        public override void Close()
        {
            // Close only sets the flag. Read, NextResult and the getters keep working on the
            // buffered rows afterwards, whereas a closed Npgsql or SqlClient reader throws
            // InvalidOperationException on Read.
            closed = true;
        }

        public override string GetName(int ordinal)
        {
            return Current.Names[ordinal];
        }

        public override int GetOrdinal(string name)
        {
            int index = Array.IndexOf(Current.Names, name);
            if (index < 0)
            {
                index = Array.FindIndex(Current.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            }
            if (index < 0)
            {
                throw new IndexOutOfRangeException(name);
            }
            return index;
        }

        public override Type GetFieldType(int ordinal)
        {
            return Current.Types[ordinal];
        }

        public override string GetDataTypeName(int ordinal)
        {
            return Current.TypeNames[ordinal];
        }

        public override object GetValue(int ordinal)
        {
            return Row[ordinal];
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            Array.Copy(Row, values, count);
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return Row[ordinal] is DBNull;
        }

        public override bool GetBoolean(int ordinal)
        {
            return (bool)GetValue(ordinal);
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal));
        }

        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(GetValue(ordinal));
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return (DateTime)GetValue(ordinal);
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal));
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal));
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal));
        }

        public override Guid GetGuid(int ordinal)
        {
            return (Guid)GetValue(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal));
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal));
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal));
        }

        public override string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return CopyArray((byte[])GetValue(ordinal), dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return CopyArray(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);
        }

        private static long CopyArray<T>(T[] data, long dataOffset, T[] buffer, int bufferOffset, int length)
        {
            if (buffer == null)
            {
                return data.Length;
            }
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override DataTable GetSchemaTable()
        {
            DataTable table = new DataTable("SchemaTable");
            table.Columns.Add("ColumnName", typeof(string));
            table.Columns.Add("ColumnOrdinal", typeof(int));
            table.Columns.Add("DataType", typeof(Type));
            table.Columns.Add("DataTypeName", typeof(string));
            table.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < FieldCount; i++)
            {
                // The schema table has only these five columns, and AllowDBNull is true for every
                // column. An Npgsql reader's schema table also carries columns such as ColumnSize
                // and IsKey.
                table.Rows.Add(Current.Names[i], i, Current.Types[i], Current.TypeNames[i], true);
            }
            return table;
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }
    }
}
