// Part of the stand-in for Microsoft SQL Server (see Program.cs): runs each statement on SQLite through
// Mono.Data.Sqlite, one SQLite connection per client session so that transactions stay per session,
// with the client's parameters passed as parameters. The statements of ClassDatabase's server helpers
// and ClassUserInfo need no translation: SQLite takes their SELECT COUNT(*)/MAX(...)/LIKE/inner join,
// UPDATE and DELETE as they are, and [brackets] as well. What differs is typing, handled here: each
// result column gets the type SQL Server would give it, from the column's declared type (datetime,
// decimal(p,s), int, nvarchar...) or, for an expression such as COUNT(*) or MAX(...), from its values
// (COUNT(*) is an int); a datetime stored as text (UpdateDateTime writes '<DateTime.ToString()>') is read
// back as a datetime, as SQL Server would have converted it on the way in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public enum Kind { String, Int, Float, Decimal, DateTime }

    /// <summary>One result set, or (Names null) the row count of a statement without one; Count -1 for none.</summary>
    public class Result
    {
        public string[] Names;
        public Kind[] Kinds;
        public byte[] Sizes; // Int: 4 or 8 bytes; Decimal: the scale.
        public List<object[]> Rows = new List<object[]>();
        public long Count;
    }

    public class Database : IDisposable
    {
        private readonly SqliteConnection connection;

        public Database(string file)
        {
            connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
        }

        public List<Result> Run(string sql, List<KeyValuePair<string, object>> parameters)
        {
            List<Result> results = new List<Result>();
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                if (parameters != null)
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                    }
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount > 0)
                        {
                            results.Add(Read(reader));
                        }
                    }
                    while (reader.NextResult());
                    if (results.Count == 0)
                    {
                        results.Add(new Result { Count = reader.RecordsAffected });
                    }
                }
            }
            return results;
        }

        private static Result Read(SqliteDataReader reader)
        {
            int n = reader.FieldCount;
            Result result = new Result { Names = new string[n], Kinds = new Kind[n], Sizes = new byte[n] };
            string[] declared = new string[n];
            for (int i = 0; i < n; i++)
            {
                result.Names[i] = reader.GetName(i);
                declared[i] = (reader.GetDataTypeName(i) ?? "").ToLowerInvariant();
            }
            while (reader.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    if (!reader.IsDBNull(i))
                    {
                        try
                        {
                            row[i] = reader.GetValue(i);
                        }
                        catch (FormatException)
                        {
                            // A datetime column holding text in the culture's format, not ISO 8601.
                            row[i] = reader.GetString(i);
                        }
                    }
                }
                result.Rows.Add(row);
                result.Count++;
            }
            for (int i = 0; i < n; i++)
            {
                object first = result.Rows.Find(row => row[i] != null)?[i];
                Kind kind = KindOf(declared[i], first);
                byte size = (byte)(kind == Kind.Int ? (declared[i].Contains("bigint") ? 8 : 4) : 0);
                foreach (object[] row in result.Rows)
                {
                    if (row[i] != null)
                    {
                        row[i] = Convert(row[i], kind);
                        if (kind == Kind.Int && ((long)row[i] > int.MaxValue || (long)row[i] < int.MinValue))
                        {
                            size = 8;
                        }
                        if (kind == Kind.Decimal)
                        {
                            size = Math.Max(size, (byte)(decimal.GetBits((decimal)row[i])[3] >> 16));
                        }
                    }
                }
                if (kind == Kind.Decimal && declared[i] != "")
                {
                    Match scale = Regex.Match(declared[i], @",\s*(\d+)\s*\)");
                    size = scale.Success ? byte.Parse(scale.Groups[1].Value) : (byte)(declared[i].Contains("money") ? 4 : 0);
                }
                result.Kinds[i] = kind;
                result.Sizes[i] = size;
            }
            return result;
        }

        // The SQL Server type of a column: from its declared type, or for an expression from its first value.
        private static Kind KindOf(string declared, object first)
        {
            if (declared.Contains("char") || declared.Contains("text")) return Kind.String;
            if (declared.Contains("int")) return Kind.Int;
            if (declared.Contains("dec") || declared.Contains("numeric") || declared.Contains("money")) return Kind.Decimal;
            if (declared.Contains("float") || declared.Contains("real") || declared.Contains("double")) return Kind.Float;
            if (declared.Contains("date") || declared.Contains("time")) return Kind.DateTime;
            if (first is long || first is int || first is short || first is byte) return Kind.Int;
            if (first is double || first is float) return Kind.Float;
            if (first is decimal) return Kind.Decimal;
            if (first is DateTime) return Kind.DateTime;
            return Kind.String;
        }

        private static object Convert(object value, Kind kind)
        {
            IFormatProvider invariant = CultureInfo.InvariantCulture;
            switch (kind)
            {
                case Kind.Int: return System.Convert.ToInt64(value, invariant);
                case Kind.Float: return System.Convert.ToDouble(value, invariant);
                case Kind.Decimal: return System.Convert.ToDecimal(value, invariant);
                case Kind.DateTime: return value is string ? DateTime.Parse((string)value, CultureInfo.CurrentCulture) : System.Convert.ToDateTime(value, invariant);
                default: return System.Convert.ToString(value, invariant);
            }
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
