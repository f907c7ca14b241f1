// Stand-in for System.Data.OracleClient.OracleDataAdapter and its row-update events: the framework's
// DbDataAdapter does the filling and saving through the OracleCommand stand-ins.
using System.Data.Common;

namespace System.Data.OracleClient
{
    public delegate void OracleRowUpdatingEventHandler(object sender, OracleRowUpdatingEventArgs e);

    public delegate void OracleRowUpdatedEventHandler(object sender, OracleRowUpdatedEventArgs e);

    public sealed class OracleRowUpdatingEventArgs : RowUpdatingEventArgs
    {
        public OracleRowUpdatingEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping)
        {
        }
    }

    public sealed class OracleRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OracleRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping)
        {
        }
    }

    /// <summary>
    /// Unlike the framework's OracleDataAdapter, this stub has no constructor that takes a select
    /// text and a connection string, so callers must hand it an OracleCommand or an
    /// OracleConnection.
    /// </summary>
    public sealed class OracleDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        private OracleCommand selectCommand, insertCommand, updateCommand, deleteCommand;

        public event OracleRowUpdatingEventHandler RowUpdating;
        public event OracleRowUpdatedEventHandler RowUpdated;

        public OracleDataAdapter()
        {
        }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            selectCommand = new OracleCommand(selectCommandText, selectConnection);
        }

        public new OracleCommand SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = value; }
        }

        public new OracleCommand InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = value; }
        }

        public new OracleCommand UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = value; }
        }

        public new OracleCommand DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value; }
        }

        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = (OracleCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = (OracleCommand)value; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = (OracleCommand)value; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = (OracleCommand)value; }
        }

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OracleRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OracleRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null)
                RowUpdating(this, (OracleRowUpdatingEventArgs)value);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            if (RowUpdated != null)
                RowUpdated(this, (OracleRowUpdatedEventArgs)value);
        }
    }
}
