/*
 * Declares the data-access contract that the Oracle and SQL Server classes implement. It covers
 * transaction bracketing, running single statements, and saving or filling datasets through
 * adapters. It also covers finding an adapter or its select text by table name, setting select
 * text for whole or paged reads, and a query map filled when OnLoadQueries is raised.
 */
using System.Collections;
using System.Data;
using System.Data.OracleClient;

namespace RallaTor.DAL
{
	public delegate void OnLoadQueriesEventHandler();
	
	public interface IDAL
	{
		void BeginTransaction();	
		void Commit();
		void Rollback();
		void Update(IDataAdapter adp, ref DataSet ds);
		int ExecuteNonQuery(string sql);
		object ExecuteScalar(string sql);
        object ExecuteScalar(string sql, bool hidden);
		/// <summary>
		/// Both implementations subscribe their own LoadQueries to this event and raise it in their
		/// constructors.
		/// </summary>
		event OnLoadQueriesEventHandler OnLoadQueries;
		Hashtable QueryMap{get;set;}
		bool Connect(string connName);
        string ConnectionString( string connName );

		IDbConnection Connection{get;}
		IDataAdapter SelectAdapter{get;}
		IDataAdapter PagingAdapter{get;}
		IDbCommand SingleCommand{get;}

		// return a string with the select statement sql type 
		// use for search from dataadapter init for draw securities
		string FindSelectCmdText(string pTableName);
		string FindQueryInDB(string pQueryName);
		string SetSelectCommand(string sql);
		string SetSelectCommand(string sql, long startRecord, long endRecord);
		IDataAdapter FindAdapter(string pTableName); 
		DataSet FillDataSet(DataSet ds, IDataAdapter adapter);
		DataSet FillDataSet(DataSet ds, string pTableName, IDataAdapter adapter);

	}
}
