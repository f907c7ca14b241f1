// Stand-in for System.Data.OracleClient.OracleTransaction: a local transaction on a MariaDB connection.
// Like the real one, it lets go of its connection once committed or rolled back.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public sealed class OracleTransaction : DbTransaction
    {
        private OracleConnection connection;
        private readonly MySqlTransaction inner;

        internal OracleTransaction(OracleConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        internal MySqlTransaction Inner
        {
            get { return inner; }
        }

        public new OracleConnection Connection
        {
            get { return connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return inner.IsolationLevel; }
        }

        /// <summary>
        /// Unlike the real class, which commits on an Oracle server, this commits the wrapped
        /// MySqlConnector transaction on MariaDB, then releases the connection.
        /// </summary>
        public override void Commit()
        {
            inner.Commit();
            Finish();
        }

        public override void Rollback()
        {
            inner.Rollback();
            Finish();
        }

        private void Finish()
        {
            if (connection != null && connection.ActiveTransaction == this)
                connection.ActiveTransaction = null;
            connection = null;
        }
    }
}
