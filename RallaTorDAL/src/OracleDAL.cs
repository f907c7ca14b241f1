/*
 * Gives the application Oracle access through one shared connection and two designer-built
 * adapters: one for single statements and whole reads, one for paged reads bound to :beginPaging
 * and :endPaging. Construction resolves the install directory from app settings, then the
 * registry, then the startup folder; it then opens a log directory and loads SQL templates into
 * the query map. BeginTransaction, Commit and Rollback keep a nesting count, so ExecuteNonQuery,
 * ExecuteScalar and Update each run in one transaction or join an outer one. The connection closes
 * when the count returns to zero. Connection strings come from Esquemas.xml in the install
 * directory.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.ComponentModel;
using System.Data.OracleClient;
using System.Reflection;
using RallaTor.Controls;
using Microsoft.Win32;

namespace RallaTor.DAL
{
	/// <summary>
	/// Derives from UserControl so it can sit on a designer surface; InitializeComponent builds the
	/// connection, the two commands and the two adapters that share it.
	/// </summary>
	public class OracleDAL : System.Windows.Forms.UserControl, IDAL
	{
	/// <summary>
	/// Static, so every instance shares the log and both directories, and each new instance
	/// reassigns them in its constructor.
	/// </summary>
	public static LLEventLog EventLog;	
	public static string ExeDir;
	public static string ExeLogDir;
	/// <summary>
	/// Both commands use this connection; Connect replaces its connection string.
	/// </summary>
	public OracleConnection cnn;
	public OracleDataAdapter adpSelect;
	public OracleDataAdapter adpPagingSelect;
	private Hashtable queryMap;
	private OracleCommand cmd;
	private OracleCommand cmdPaging;
	private OracleTransaction activeTrans;
	public event OnLoadQueriesEventHandler OnLoadQueries;
        /// <summary>
        /// Looks up connName in the Nombre column of the first table in Esquemas.xml and returns
        /// that row's Conexion value without touching cnn; with no match it returns the current
        /// connection string instead.
        /// </summary>
        public string ConnectionString(string connName)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(ExeDir + "Esquemas.xml");
            ds.Tables[0].PrimaryKey = new DataColumn[] { ds.Tables[0].Columns["Nombre"] };
            DataRow dr = ds.Tables[0].Rows.Find(connName);
            if (dr != null)
                return dr["Conexion"].ToString();
            else
                return cnn.ConnectionString;
        }
		/// <summary>
		/// Nesting depth of BeginTransaction calls: only the call that moves it up from 0 starts a
		/// transaction, and only the Commit or Rollback that brings it back to 0 ends one.
		/// </summary>
		int transactionLevel =0;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OracleDAL()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // File names are appended straight to ExeDir later, so it is expected to end in a
            // separator, as the startup-folder fallback does.
            ExeDir = GetDirByAppConfig();

            if (ExeDir == null || ExeDir == "")
            {
                ExeDir = GetDirByRegistry();
                if (ExeDir == null || ExeDir == "")
                    ExeDir = Application.StartupPath + "\\";
            }
            //------------------------------------------------------------------------
            #region CODIGO: Directorio para el LOG

            // GENERA EL LOG DENTRO DE:  (directorio)

            // Where there is no drive C: (Mono on Linux), the log goes to LogPos in the temp folder.
            ExeLogDir = Environment.OSVersion.Platform == PlatformID.Unix ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LogPos") + "/" : @"C:\LogPos\";

            // Creates the log directory when it is missing; either way the log is opened there and
            // the chosen path is written to it.
            if (System.IO.Directory.Exists(ExeLogDir))
            {
                EventLog = new LLEventLog(ExeLogDir);
                EventLog.WriteLog("MESSAGES", "Directorio dal Log: " + ExeLogDir);
            }
            else
            {
                System.IO.Directory.CreateDirectory(ExeLogDir);
                EventLog = new LLEventLog(ExeLogDir);
                EventLog.WriteLog("MESSAGES", "Directorio dal Log: " + ExeLogDir);
            }
            #endregion

			// Raising the event runs LoadQueries, so QueryMap is filled before the constructor
			// returns.
			OnLoadQueries += new OnLoadQueriesEventHandler(this.LoadQueries);
			OnLoadQueries();
		}

        /// <summary>
        /// A missing setting gives null from Get and any exception gives an empty string; the
        /// constructor treats both as not found.
        /// </summary>
        private string GetDirByAppConfig()
        {
            string dir = "";

            try
            {
                dir = ConfigurationSettings.AppSettings.Get("DalPath");
            }
            catch
            {
                dir = "";
            }

            return dir;
        }

        /// <summary>
        /// An absent key makes OpenSubKey return null, so the next call throws and the catch yields
        /// an empty string; an absent value instead yields the startup folder.
        /// </summary>
        private string GetDirByRegistry()
		{
			string dir;
		
			try
			{
				RegistryKey rk = Registry.LocalMachine;
				rk = rk.OpenSubKey( @"Software\Telbefen", false );
				dir = rk.GetValue("DalPath",Application.StartupPath + "\\").ToString();
			}
			catch 
			{
				dir ="";
			}
			return dir;
			
		}

		public Hashtable QueryMap
		{
			get{return queryMap;}
			set{queryMap = value;}
		}
		#region Members of IDAL
		public IDataAdapter PagingAdapter
		{
			get
			{
				return this.adpPagingSelect;
			}
		}
		
		public IDbCommand SingleCommand
		{
			get{return this.adpSelect.SelectCommand;}
		}


		public IDbConnection Connection
		{
			get{return this.cnn;}
		}

		

		public IDataAdapter SelectAdapter
		{
			get{return this.adpSelect;}
		}

		#endregion

		#region Trans
		public void BeginTransaction()
		{
			// Opens the shared connection when closed; the Commit or Rollback that ends the
			// transaction closes it again.
			if ((cnn.State & ConnectionState.Open)==0)
				cnn.Open();
			// Example: Begin, Begin gives depth 2 but one transaction; the first Commit drops to 1
			// with no effect; the second reaches 0 and commits.
			if (transactionLevel++ == 0 && activeTrans == null)
			{
				activeTrans = cnn.BeginTransaction();
			}
		}

		public void Commit()
		{
			// The call that brings the depth to 0 decides whether the shared transaction commits
			// or rolls back; the finally closes the connection and clears activeTrans even when
			// Commit throws.
			if (--transactionLevel == 0 && this.activeTrans != null)
			{
				// Captured before committing so the connection can still be closed afterwards.
				OracleConnection tmpConnection = this.activeTrans.Connection;
				try
				{
					activeTrans.Commit();
				}
				finally
				{
					if ((tmpConnection.State & ConnectionState.Open)!= 0 )
						tmpConnection.Close();
					activeTrans = null;
				}
			}		
		}
		
                
        public void Rollback()
		{
			// Same depth rule as Commit; the connection is closed and activeTrans cleared after
			// the rollback.
			if (--transactionLevel == 0 && this.activeTrans != null)
			{
				OracleConnection tmpConnection = this.activeTrans.Connection;
				activeTrans.Rollback();
				if ((tmpConnection.State & ConnectionState.Open)!= 0 )
					tmpConnection.Close();
				activeTrans = null;
			}		
		}
                
        #endregion
                
        #region Update
        /// <summary>
        /// Saves the adapter's pending changes inside a transaction. Each existing delete, insert
        /// and update command is bound to the active transaction first. If the dataset then holds
        /// row errors, each RowError is logged and the work is rolled back instead of committed.
        /// </summary>
        public void Update(IDataAdapter adp, ref DataSet ds)
        {
            OracleDataAdapter oraAdp = adp as OracleDataAdapter;

            oraAdp.RowUpdating += new OracleRowUpdatingEventHandler(this.oraAdp_RowUpdating);
            oraAdp.RowUpdated += new OracleRowUpdatedEventHandler(this.oraAdp_RowUpdated);
            
            // inTrans is cleared before Commit or Rollback so that, if either throws, the catch
            // does not roll back a second time.
            bool inTrans = false;
            try
            {
                this.BeginTransaction();
                inTrans = true;
                if (oraAdp.DeleteCommand != null)
                    oraAdp.DeleteCommand.Transaction = this.activeTrans;
                if (oraAdp.InsertCommand != null)
                    oraAdp.InsertCommand.Transaction = this.activeTrans;
                if (oraAdp.UpdateCommand != null)
                    oraAdp.UpdateCommand.Transaction = this.activeTrans;

                int result = oraAdp.Update(ds);

                if (ds.HasErrors)
                {
                    foreach (DataTable dt in ds.Tables)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr.HasErrors)
                            {
                                EventLog.WriteLog("MESSAGES", dr.RowError);
                            }
                        }
                    }
                    inTrans = false;
                    this.Rollback();
                }
                else
                {
                    inTrans = false;
                    this.Commit();
                }

            }
            catch (Exception e)
            {
                // After rolling back and logging, the error is rethrown as a plain Exception
                // carrying only the message.
                if (inTrans) this.Rollback();
                EventLog.WriteLog("MESSAGES", e.Message);
                throw new Exception(e.Message);
            }
        }
		#endregion
                
        #region Events

        private void oraAdp_RowUpdating(object sender, OracleRowUpdatingEventArgs e)
        {
        }

        private void oraAdp_RowUpdated(object sender, OracleRowUpdatedEventArgs e)
        {
        }

        #endregion
               
        #region ExecuteNonQuery and ExecuteScalar
        /// <summary>
        /// Runs sql on the select adapter's command, which SingleCommand also returns, so it
        /// replaces any text set by SetSelectCommand(sql); do a pending FillDataSet first. It joins
        /// an outer transaction if one is open, otherwise it commits on its own.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            int result = 0;
            EventLog.WriteLog("MESSAGES",sql);
            bool inTrans = false;
            try
            {
                this.BeginTransaction();
                inTrans = true;
                this.SingleCommand.CommandText = sql;
                this.SingleCommand.Transaction = this.activeTrans;
                result = this.adpSelect.SelectCommand.ExecuteNonQuery();
                inTrans = false;
                this.Commit();
            }
            catch (Exception e)
            {
                if (inTrans) this.Rollback();
                EventLog.WriteLog("MESSAGES", e.Message);
                throw new Exception(e.Message);
            }
            return result;
        }
                
        public object ExecuteScalar(string sql)
        {
            return this.ExecuteScalar(sql,false);
        }

                
        /// <summary>
        /// hidden only stops the SQL text being logged; errors are still logged.
        /// </summary>
        public object ExecuteScalar(string sql, bool hidden)
        {
            object result = null;
            if (!hidden) EventLog.WriteLog("MESSAGES",sql);
            bool inTrans = false;
            try
            {
                this.BeginTransaction();
                inTrans = true;
                this.SingleCommand.CommandText = sql;
                this.SingleCommand.Transaction = this.activeTrans;
                result = this.adpSelect.SelectCommand.ExecuteScalar();
                inTrans = false;
                this.Commit();
            }
            catch (Exception e)
            {
                if (inTrans) this.Rollback();
                EventLog.WriteLog("MESSAGES", e.Message);
                throw new Exception(e.Message);
            }
            return result;
        }
                
        #endregion
                
        #region Fill and Refresh
        /// <summary>
        /// Turns off EnforceConstraints so rows breaking keys or relations in ds do not abort the
        /// fill. Errors from Fill are logged and swallowed, so the caller gets ds with whatever
        /// rows loaded; the overload with a table name lets them propagate instead.
        /// </summary>
        public DataSet FillDataSet(DataSet ds, IDataAdapter adapter)
		{
            OracleDataAdapter oraAdp = (OracleDataAdapter)adapter;
			
			ds.EnforceConstraints=false;
			EventLog.WriteLog("MESSAGES", oraAdp.SelectCommand.CommandText.ToString()); 
            try
			{
				// Fill opens the connection itself when it is closed and closes it again
				// afterwards.
				oraAdp.Fill(ds);
			}
			catch(Exception e)
			{
				EventLog.WriteLog(e);
			}
            return ds;
		}

		public DataSet FillDataSet(DataSet ds, string pTableName, IDataAdapter adapter)
		{
			OracleDataAdapter oraAdp = (OracleDataAdapter)adapter;
			ds.EnforceConstraints=false;
			EventLog.WriteLog("MESSAGES", oraAdp.SelectCommand.CommandText.ToString()); 
		
			// Loads into the table named pTableName rather than the adapter's default table
			// mapping.
			oraAdp.Fill(ds, pTableName);

			return ds;
		}

		#endregion

		#region Client-Site Paging
        /// <summary>
        /// Sets the text that the next FillDataSet with SelectAdapter runs; returns an empty
        /// string, the same success value as the paging overload.
        /// </summary>
        public string SetSelectCommand(string sql)
		{
            this.adpSelect.SelectCommand.CommandText = sql;
            return "";
		}
		#endregion

		#region Server-Site Paging
        /// <summary>
        /// Returns an empty string on success or the exception message on failure, so callers test
        /// the result instead of catching. The SQL must contain both bind names, as the beginPaging
        /// and endPaging templates supply; both bounds are inclusive, so 11 and 20 return rows 11
        /// to 20. The command joins the active transaction, or none when activeTrans is null.
        /// </summary>
        public string SetSelectCommand(string sql, long startRecord, long endRecord)
		{
			try
			{
				this.adpPagingSelect.SelectCommand.CommandText = sql;	 
				this.adpPagingSelect.SelectCommand.Parameters[":beginPaging"].Value=startRecord;
				this.adpPagingSelect.SelectCommand.Parameters[":endPaging"].Value=endRecord;
				this.adpPagingSelect.SelectCommand.Transaction = this.activeTrans;
			}
			catch(Exception e)
			{
				return e.Message;
			}
			return "";
		}

        /// <summary>
        /// Same effect as the three-bound overload; it is not part of IDAL, so it is reached only
        /// through an OracleDAL reference.
        /// </summary>
        public string SetSelectCommand(string sql, long startRecord, long endRecord, string rank, string rankFilter, string rankSort)
		{
			try
			{
				adpPagingSelect.SelectCommand.CommandText = sql;	 
				adpPagingSelect.SelectCommand.Parameters[":beginPaging"].Value=startRecord;
				adpPagingSelect.SelectCommand.Parameters[":endPaging"].Value=endRecord;
				adpPagingSelect.SelectCommand.Transaction = this.activeTrans;
			}
			catch(Exception e)
			{
				return e.Message;
			}
			return "";
		}
		#endregion

		#region Connect
		/// <summary>
		/// Finds connName in the Nombre column of the first table read from Esquemas.xml and
		/// installs that row's Conexion string on cnn. It returns false and leaves cnn unchanged
		/// when no row matches. It only sets the string; the connection is opened later by
		/// BeginTransaction or by Fill.
		/// </summary>
		public virtual bool Connect(string connName)
		{
            DataSet ds = new DataSet();

            ds.ReadXml(ExeDir + "Esquemas.xml");

			// Making Nombre the primary key is what lets Rows.Find search by name; duplicate names
			// make this assignment throw.
			ds.Tables[0].PrimaryKey = new DataColumn[] {ds.Tables[0].Columns["Nombre"]};
			DataRow dr = ds.Tables[0].Rows.Find(connName);
			if (dr != null)
			{
				this.cnn.ConnectionString = dr["Conexion"].ToString();
				return true;
			}
			return false;
		}
		#endregion
      
		#region FindAdapter
		/// <summary>
		/// Scans the public fields of the runtime type, so a subclass's public adapters count too.
		/// It returns the first one, in reflection order, whose table mappings name pTableName as a
		/// dataset table. GetByDataSetTable throws when no such mapping exists; the catch prints
		/// the message and the scan moves on. The result is null when nothing matches.
		/// </summary>
		public virtual IDataAdapter FindAdapter(string pTableName)
		{
			foreach (FieldInfo field in this.GetType().GetFields())
			{
				Type isAdapter = field.FieldType.GetInterface("IDataAdapter");
				if (isAdapter != null)
				{
					OracleDataAdapter oraAdp = (OracleDataAdapter)field.GetValue(this);
					try
					{
						ITableMapping mapping = oraAdp.TableMappings.GetByDataSetTable(pTableName); 
						return oraAdp;
					}
					catch (Exception e)
					{
						Console.WriteLine(e.Message);
					}
						
				}
			}
			return null;
		}

		/// <summary>
		/// Same scan as FindAdapter, but returns the matching adapter's select text instead of the
		/// adapter.
		/// </summary>
		public virtual string FindSelectCmdText(string pTableName)
		{
			foreach (FieldInfo field in this.GetType().GetFields())
			{
				Type isAdapter = field.FieldType.GetInterface("IDataAdapter");
				if (isAdapter != null)
				{
					OracleDataAdapter oraAdp = (OracleDataAdapter)field.GetValue(this);
					try
					{
						ITableMapping mapping = oraAdp.TableMappings.GetByDataSetTable(pTableName); 
						return oraAdp.SelectCommand.CommandText;
					}
					catch (Exception e)
					{
						Console.WriteLine(e.Message);
					}
						
				}
			}
			return null;
		}

		/// <summary>
		/// Reads a stored query from CG_QUERIES, keyed by this object's runtime class name and the
		/// query name. Quotes in the name are doubled, so a'b becomes a''b, and null is treated as
		/// empty. It goes through SetSelectCommand and FillDataSet, so it replaces the select
		/// adapter's text; with no matching row, Rows[0] throws.
		/// </summary>
		public string FindQueryInDB(string pQueryName)
		{
			DataSet ds = new DataSet();
			string queryName = (pQueryName ?? "").Replace("'", "''");
			this.SetSelectCommand("SELECT QUERY FROM CG_QUERIES WHERE DALMODULE = '"+this.GetType().Name+"' AND QUERYNAME = '"+queryName+"'");
			this.FillDataSet(ds, this.SelectAdapter);
			return ds.Tables[0].Rows[0]["QUERY"].ToString();
		}
		#endregion

		#region Virtual methods
		/// <summary>
		/// Replaces queryMap with a fresh table of SQL templates, so any entries set earlier
		/// through QueryMap are lost.
		/// </summary>
		private void LoadQueries()
		{
			queryMap = new Hashtable();

			// Concatenating beginPaging, an inner query and endPaging numbers rows with ROWNUM and
			// keeps those between the two bind values.
			queryMap.Add("beginPaging", "SELECT * FROM (" +
				"\tSELECT x.*, ROWNUM tupla FROM (");
			queryMap.Add("endPaging", ") x" +
				"\tWHERE ROWNUM <= :endPaging ) y WHERE tupla >= :beginPaging");
			// &TABLENAME& is stored literally; nothing in this class substitutes it.
			queryMap.Add("count", "SELECT COUNT(1) FROM &TABLENAME&");
			// Composite-format template: {0} is the inner query, {1} the last row and {2} the
			// first, so 20 and 11 keep rows 11 to 20.
			queryMap.Add("PageCmd", "select yo.* from (select xo.*, rownum tupla from ({0}) xo where rownum <= {1}) yo where tupla >= {2} ");
			queryMap.Add("RankCmd", "select * from ({0}) {1}");
			queryMap.Add("SelectRankCmd", "select zo.* from ({0}) zo where (1 = 1) {1} {2}");
			queryMap.Add("TotCmd", "select {0} from ({1}) xo");
			queryMap.Add("TotCount", "select count(1) from ({0}) xo");
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmd = new OracleCommand();
			this.cnn = new OracleConnection();
			this.adpSelect = new OracleDataAdapter();
			this.adpPagingSelect = new OracleDataAdapter();
			this.cmdPaging = new OracleCommand();
			// 
			// cmd
			// 
			this.cmd.Connection = this.cnn;
			// 
			// cnn
			// 
			this.cnn.ConnectionString = "data source=dbhost.example;pooling=true;Min Po" +
				"ol Size=10;Connection Lifetime=120;";
			// 
			// adpSelect
			// 
			this.adpSelect.SelectCommand = this.cmd;
			// 
			// adpPagingSelect
			// 
			this.adpPagingSelect.SelectCommand = this.cmdPaging;
			// 
			// cmdPaging
			// 
			this.cmdPaging.Connection = this.cnn;
			this.cmdPaging.Parameters.Add(new System.Data.OracleClient.OracleParameter(":BeginPaging", System.Data.OracleClient.OracleType.Number));
			this.cmdPaging.Parameters.Add(new System.Data.OracleClient.OracleParameter(":EndPaging", System.Data.OracleClient.OracleType.Number));
			// 
			// OracleDAL
			// 
			this.Name = "OracleDAL";
			this.Size = new System.Drawing.Size(32, 32);
		}
		#endregion	
	}
}
