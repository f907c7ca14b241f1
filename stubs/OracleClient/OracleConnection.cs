// Stand-in for System.Data.OracleClient.OracleConnection (framework assembly System.Data.OracleClient).
// It keeps the Oracle-style connection string the program sets ("user id=..;password=..;data source=
// host[:port][/database];pooling=..") and opens a MariaDB connection through MySqlConnector, setting
// sql_mode=ORACLE on it so that the program's Oracle SQL runs as it is.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : DbConnection
    {
        private string connectionString = "";
        private MySqlConnection inner;
        internal OracleTransaction ActiveTransaction;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal MySqlConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("The connection string can not be changed while the connection is open.");
                connectionString = value ?? "";
                if (inner != null)
                    inner.Dispose();
                inner = null;
            }
        }

        /// <summary>
        /// Turns an Oracle-style connection string into MySqlConnector's: the data source is read as
        /// host[:port][/database]; the pooling keys pass through; keys that only Oracle knows are dropped.
        /// </summary>
        internal static string ToMariaDb(string oracle)
        {
            DbConnectionStringBuilder src = new DbConnectionStringBuilder();
            src.ConnectionString = oracle;
            MySqlConnectionStringBuilder dst = new MySqlConnectionStringBuilder();
            foreach (string key in src.Keys)
            {
                string value = src[key].ToString();
                switch (key.ToLowerInvariant())
                {
                    case "user id": case "uid": case "user":
                        dst.UserID = value; break;
                    case "password": case "pwd":
                        dst.Password = value; break;
                    case "data source": case "server":
                        string host = value;
                        int slash = host.IndexOf('/');
                        if (slash >= 0)
                        {
                            dst.Database = host.Substring(slash + 1);
                            host = host.Substring(0, slash);
                        }
                        int colon = host.LastIndexOf(':');
                        if (colon >= 0)
                        {
                            dst.Port = uint.Parse(host.Substring(colon + 1));
                            host = host.Substring(0, colon);
                        }
                        dst.Server = host;
                        break;
                    case "pooling":
                        dst.Pooling = bool.Parse(value); break;
                    case "min pool size":
                        dst.MinimumPoolSize = uint.Parse(value); break;
                    case "max pool size":
                        dst.MaximumPoolSize = uint.Parse(value); break;
                    case "connection lifetime":
                        dst.ConnectionLifeTime = uint.Parse(value); break;
                }
            }
            dst.AllowUserVariables = true;
            return dst.ConnectionString;
        }

        public override void Open()
        {
            if (inner == null)
                inner = new MySqlConnection(ToMariaDb(connectionString));
            inner.Open();
            using (MySqlCommand mode = new MySqlCommand("SET sql_mode=ORACLE", inner))
                mode.ExecuteNonQuery();
        }

        public override void Close()
        {
            if (inner != null)
                inner.Close();
            ActiveTransaction = null;
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        public new OracleTransaction BeginTransaction()
        {
            return (OracleTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            if (ActiveTransaction != null)
                throw new InvalidOperationException("The connection already has a transaction.");
            // Any isolation level is handed on to MariaDB here, and with Unspecified the server's
            // default applies; the framework's OracleConnection accepts only ReadCommitted and
            // Serializable, treats Unspecified as ReadCommitted and throws on other levels.
            ActiveTransaction = new OracleTransaction(this, isolationLevel == IsolationLevel.Unspecified ? inner.BeginTransaction() : inner.BeginTransaction(isolationLevel));
            return ActiveTransaction;
        }

        public new OracleCommand CreateCommand()
        {
            return new OracleCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public override void ChangeDatabase(string databaseName)
        {
            inner.ChangeDatabase(databaseName);
        }

        public override string Database
        {
            get { return inner == null ? "" : inner.Database; }
        }

        public override string DataSource
        {
            get { return inner == null ? "" : inner.DataSource; }
        }

        public override string ServerVersion
        {
            // Before the first Open there is no MariaDB connection, so this throws
            // NullReferenceException here; the framework's class throws InvalidOperationException
            // on a closed connection.
            get { return inner.ServerVersion; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && inner != null)
            {
                inner.Dispose();
                inner = null;
            }
            base.Dispose(disposing);
        }
    }
}
