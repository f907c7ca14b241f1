// Stand-in for System.Data.OracleClient.OracleCommand: runs its text on the MariaDB connection of its
// OracleConnection. The Oracle binds ":name" of the text are bound by name from Parameters (the lookup
// ignores the colon and the case), inside the connection's pending transaction.
using System.Data.Common;
using System.Text;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand : DbCommand
    {
        private OracleConnection connection;
        private OracleTransaction transaction;
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();
        private string commandText = "";

        public OracleCommand()
        {
        }

        public OracleCommand(string commandText)
        {
            CommandText = commandText;
        }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public override bool DesignTimeVisible { get; set; }

        public new OracleConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OracleConnection)value; }
        }

        public new OracleParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>A committed or rolled back transaction reads as null, as in the real provider.</summary>
        public new OracleTransaction Transaction
        {
            get
            {
                if (transaction != null && transaction.Connection == null)
                    transaction = null;
                return transaction;
            }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { transaction = (OracleTransaction)value; }
        }

        public override int ExecuteNonQuery()
        {
            using (MySqlCommand command = Build())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (MySqlCommand command = Build())
                return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Build().ExecuteReader(behavior);
        }

        public override void Prepare()
        {
        }

        public override void Cancel()
        {
        }

        public new OracleParameter CreateParameter()
        {
            return new OracleParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        private MySqlCommand Build()
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Invalid operation. The connection is closed.");
            // Any command type other than Text throws here. The System.Data.OracleClient
            // OracleCommand also runs CommandType.StoredProcedure, calling the procedure named in
            // CommandText.
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("Only CommandType.Text is supported.");
            OracleTransaction pending = connection.ActiveTransaction;
            MySqlCommand command = new MySqlCommand("", connection.Inner, pending == null ? null : pending.Inner);
            command.CommandText = TranslateBinds(commandText, command.Parameters);
            if (CommandTimeout > 0)
                command.CommandTimeout = CommandTimeout;
            return command;
        }

        /// <summary>
        /// Rewrites each ":name" bind whose parameter is in Parameters as MariaDB's "@name" and binds its
        /// value, leaving string literals, quoted names and comments untouched.
        /// </summary>
        private string TranslateBinds(string sql, MySqlParameterCollection binds)
        {
            StringBuilder sb = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int end = sql.IndexOf(c, i + 1);
                    end = end < 0 ? sql.Length : end + 1;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? sql.Length : end + 2;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_')
                         && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_' || sql[i - 1] == ':')))
                {
                    int end = i + 1;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
                        end++;
                    string name = sql.Substring(i + 1, end - i - 1);
                    int index = parameters.IndexOf(name);
                    if (index >= 0)
                    {
                        if (!binds.Contains("@" + name))
                            binds.AddWithValue("@" + name, parameters[index].Value ?? DBNull.Value);
                        sb.Append("@" + name);
                    }
                    else
                        sb.Append(sql, i, end - i);
                    i = end;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }
    }
}
