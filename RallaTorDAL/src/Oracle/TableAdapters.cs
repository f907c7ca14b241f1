using System.Data;
using System.Data.Common;
using System.Data.OracleClient;

namespace RallaTor.DAL.Oracle
{
    /// <summary>
    /// Builds the data adapter through which a DAL module saves one table of a typed DataSet: mapped
    /// from the default source table to the DataSet table (as updateDataSet finds it), with insert,
    /// update and delete commands that bind the row's values by name. It has no select command: the
    /// typed fills read their SQL from CG_QUERIES ("DataSetName.TABLE").
    /// </summary>
    internal static class TableAdapters
    {
        public static OracleDataAdapter Create(OracleConnection cnn, string table, string[] keys, string[] columns)
        {
            OracleDataAdapter adp = new OracleDataAdapter();
            DataTableMapping mapping = new DataTableMapping("Table", table);
            foreach (string column in columns)
                mapping.ColumnMappings.Add(column, column);
            adp.TableMappings.Add(mapping);

            adp.InsertCommand = new OracleCommand("INSERT INTO " + table + " (" + string.Join(", ", columns) +
                ") VALUES (:" + string.Join(", :", columns) + ")", cnn);
            foreach (string column in columns)
                adp.InsertCommand.Parameters.Add(Bind(column, column, DataRowVersion.Current));

            string where = "";
            foreach (string key in keys)
                where += (where == "" ? " WHERE " : " AND ") + key + " = :Original_" + key;

            string set = "";
            adp.UpdateCommand = new OracleCommand("", cnn);
            foreach (string column in columns)
            {
                set += (set == "" ? "" : ", ") + column + " = :" + column;
                adp.UpdateCommand.Parameters.Add(Bind(column, column, DataRowVersion.Current));
            }
            adp.UpdateCommand.CommandText = "UPDATE " + table + " SET " + set + where;

            adp.DeleteCommand = new OracleCommand("DELETE FROM " + table + where, cnn);
            foreach (string key in keys)
            {
                adp.UpdateCommand.Parameters.Add(Bind("Original_" + key, key, DataRowVersion.Original));
                adp.DeleteCommand.Parameters.Add(Bind("Original_" + key, key, DataRowVersion.Original));
            }
            return adp;
        }

        private static OracleParameter Bind(string name, string column, DataRowVersion version)
        {
            OracleParameter p = new OracleParameter();
            p.ParameterName = ":" + name;
            p.SourceColumn = column;
            p.SourceVersion = version;
            return p;
        }
    }
}
