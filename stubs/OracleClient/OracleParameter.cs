// Stand-in for System.Data.OracleClient.OracleParameter, OracleParameterCollection and OracleType. A name
// is looked up with or without its leading colon and in any case (":BeginPaging" is found as
// ":beginPaging", AddWithValue("idioma") binds ":idioma").
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OracleClient
{
    /// <summary>
    /// Only four types are defined here, where the framework's OracleType has many more, such as
    /// Clob, Int32 and Timestamp.
    /// </summary>
    public enum OracleType
    {
        Char,
        DateTime,
        Number,
        VarChar
    }

    public sealed class OracleParameter : DbParameter
    {
        private OracleType oracleType = OracleType.VarChar;

        public OracleParameter()
        {
        }

        public OracleParameter(string name, OracleType oracleType)
        {
            ParameterName = name;
            OracleType = oracleType;
        }

        public OracleParameter(string name, OracleType oracleType, int size, string srcColumn)
            : this(name, oracleType)
        {
            Size = size;
            SourceColumn = srcColumn;
        }

        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        internal string BareName
        {
            get { return (ParameterName ?? "").TrimStart(':'); }
        }

        public OracleType OracleType
        {
            get { return oracleType; }
            set { oracleType = value; }
        }

        public override DbType DbType
        {
            get
            {
                // Char and VarChar both give AnsiString, and Number gives Decimal, in this stub;
                // the framework's class gives AnsiStringFixedLength for Char and VarNumeric for
                // Number.
                switch (oracleType)
                {
                    case OracleType.Number: return DbType.Decimal;
                    case OracleType.DateTime: return DbType.DateTime;
                    default: return DbType.AnsiString;
                }
            }
            set
            {
                switch (value)
                {
                    case DbType.DateTime: case DbType.Date: oracleType = OracleType.DateTime; break;
                    case DbType.String: case DbType.AnsiString: oracleType = OracleType.VarChar; break;
                    case DbType.StringFixedLength: case DbType.AnsiStringFixedLength: oracleType = OracleType.Char; break;
                    default: oracleType = OracleType.Number; break;
                }
            }
        }

        public override void ResetDbType()
        {
            oracleType = OracleType.VarChar;
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter value)
        {
            items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            // A null value is added without a check in this stub, where the framework's collection
            // throws ArgumentNullException; a later lookup by name would then fail when it reads
            // BareName on that null entry.
            items.Add((OracleParameter)value);
            return items.Count - 1;
        }

        public OracleParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OracleParameter(parameterName, value));
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public new OracleParameter this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public new OracleParameter this[string parameterName]
        {
            get { return items[RequireIndex(parameterName)]; }
            set { items[RequireIndex(parameterName)] = value; }
        }

        private int RequireIndex(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("Invalid index " + parameterName + " for this OracleParameterCollection.");
            return index;
        }

        public override int IndexOf(string parameterName)
        {
            string bare = (parameterName ?? "").TrimStart(':');
            return items.FindIndex(p => string.Equals(p.BareName, bare, StringComparison.OrdinalIgnoreCase));
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf((OracleParameter)value);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override bool Contains(object value)
        {
            return items.Contains((OracleParameter)value);
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (OracleParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove((OracleParameter)value);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(RequireIndex(parameterName));
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return this[parameterName];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (OracleParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            this[parameterName] = (OracleParameter)value;
        }
    }
}
