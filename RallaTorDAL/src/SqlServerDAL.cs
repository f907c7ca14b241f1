/*
 * Satisfies the IDAL contract for SQL Server with members that do nothing or return null, zero or
 * false. The only member holding data is QueryMap, which the constructor fills with a single count
 * template by raising OnLoadQueries.
 */
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace RallaTor.DAL
{
	public class SqlServerDAL : System.Windows.Forms.UserControl, IDAL
	{
		private Hashtable queryMap;
        
    	/// <summary>
    	/// Returns null, whereas OracleDAL falls back to its current connection string.
    	/// </summary>
    	public string ConnectionString( string connName )
        {
            return null;    
        }
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SqlServerDAL()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Raising the event here runs LoadQueries, so QueryMap exists as soon as construction
			// ends.
			OnLoadQueries += new OnLoadQueriesEventHandler(this.LoadQueries);
			OnLoadQueries();
		}
		#region Virtual Methods
		/// <summary>
		/// Loads only the count template; a Hashtable lookup for any other key, such as PageCmd,
		/// yields null.
		/// </summary>
		private void LoadQueries()
		{
			queryMap = new Hashtable();

			queryMap.Add("count", "SELECT COUNT(1) FROM &TABLENAME&");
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
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// SqlServerDAL
			// 
			this.Name = "SqlServerDAL";
			this.Size = new System.Drawing.Size(24, 24);
		}
		#endregion
		#endregion

		#region IDAL Members
		public void BeginTransaction()
		{
		}

		public void Commit()
		{
		}

		public void Rollback()
		{
		}

		public void Update(IDataAdapter adp, ref DataSet ds)
		{
		}

		public int ExecuteNonQuery(string sql)
		{
			return 0;
		}

		public object ExecuteScalar(string sql)
		{
			return null;
		}

		public event OnLoadQueriesEventHandler OnLoadQueries;

		public Hashtable QueryMap
		{
			get
			{
				return queryMap;
			}
			set
			{
				queryMap = value;
			}
		}

		/// <summary>
		/// Returns false for every name and sets no connection string.
		/// </summary>
		public bool Connect(string connName)
		{
			return false;
		}

		public IDbConnection Connection
		{
			get
			{
				return null;
			}
		}

		public IDataAdapter SelectAdapter
		{
			get
			{
				return null;
			}
		}

		public IDataAdapter PagingAdapter
		{
			get
			{
				return null;
			}
		}

		public IDbCommand SingleCommand
		{
			get
			{
				return null;
			}
		}

		public string FindSelectCmdText(string pTableName)
		{
			return null;
		}

		/// <summary>
		/// Returns null rather than the empty string OracleDAL returns on success.
		/// </summary>
		public string SetSelectCommand(string sql)
		{
			return null;
		}

		/// <summary>
		/// This member, ExecuteScalar(sql, hidden) and FillDataSet(ds, adapter) are explicit
		/// implementations, reachable only through an IDAL reference.
		/// </summary>
		string RallaTor.DAL.IDAL.SetSelectCommand(string sql, long startRecord, long endRecord)
		{
			return null;
		}


		public IDataAdapter FindAdapter(string pTableName)
		{
			return null;
		}

		/// <summary>
		/// Returns null instead of the dataset passed in, so callers that chain on the result
		/// receive nothing to work with.
		/// </summary>
		public DataSet FillDataSet(DataSet ds, string pTableName, IDataAdapter adapter)
		{
			return null;
		}

		object RallaTor.DAL.IDAL.ExecuteScalar(string sql, bool hidden)
		{
			return null;
		}

		DataSet RallaTor.DAL.IDAL.FillDataSet(DataSet ds, IDataAdapter adapter)
		{
			return null;
		}
		public string FindQueryInDB(string pQueryName)
		{
			return null;
		}

		#endregion
	}
}
