/*
 * Runs a DevExpress XtraReport whose class is picked by name, in edit, preview or print mode. It
 * fills the report's typed DataSets either from a saved XML file or from the business layer.
 * Setting RepBase creates the report instance, and together with ExePath and Codigo it fixes the
 * template (.repx) and data (.xml) paths. ExecuteReport loads the template, wires the
 * printing-system and BeforePrint handlers, then opens the designer, the preview or the print.
 * With live data, report_BeforePrint finds by reflection the tables the report's bindings use and
 * loads each one, using the parameters in tableQueParams or letting BeforeLoadInfo subscribers
 * load it themselves.
 */
using System;
using System.Collections;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;
using System.Drawing.Printing;
using System.Reflection;
using DevExpress.XtraEditors;
using System.Data;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using RallaTor.GUI;
using RallaTor.Model;
using RallaTor.Utils;
using RallaTor.Model.Reports;
using RallaTor.Reports.Common;

namespace RallaTor.Reports.BaseReports
{
    public class XRBase
    {
        /// <summary>
        /// In these path patterns {0} is ExePath, which ends in a backslash. {1} is Codigo for the
        /// template and RepBase for the data file. With ExePath "C:\App\" and Codigo "FAC", the
        /// template becomes "C:\App\Reports\rep_FAC.repx".
        /// </summary>
        protected static string repPath = "{0}Reports\\";
        protected static string repPathBase = repPath + "rep_{1}.repx";
        protected static string repDataPath = "{0}Reports.data\\";
        protected static string repBaseData = repDataPath + "dat_{1}.xml";
        private string m_strExePath = "";
        private string m_strRepBase = "";
        private string m_strCodigo = "";
        private string m_strPlantilla = "";
        private string m_strDatos = "";
        private string m_strUsuario = "";
        /// <summary>
        /// Maps a table name to either a QueryParams or an object[] holding {QueryParams, type
        /// text}. It is recreated on each ExecuteReport, or replaced by the caller's table when one
        /// is passed.
        /// </summary>
        private Hashtable tableQueParams;
        private Hashtable tableQueNames;
        /// <summary>
        /// Maps a DataSet type to an ArrayList of the table names that the report's bindings use in
        /// it. It is recreated on each ExecuteReport and filled in report_BeforePrint.
        /// </summary>
        private Hashtable bindings;
        /// <summary>
        /// Set by ExecuteReport and cleared by the first StartPrint, so the configured copies and
        /// printer are applied once per run.
        /// </summary>
        private bool m_bStart = false;
        private ReflectorBar reflectorBar;
        private PrintingSystem printingSystem;
        private XtraReport m_objRep;
        private ProgressBarControl progressBar;
        private IBLL bllInstance;
        private System.Windows.Forms.Cursor saveCursor;
        /// <summary>
        /// Keeps its value across calls until a ToXml overload sets it or a run with saved data
        /// clears it.
        /// </summary>
        private bool WriteToXml = false;
        public string Usuario
        {
            get { return m_strUsuario; }
            set { m_strUsuario = value; }
        }
        public string ExePath
        {
            get { return m_strExePath; }
            set
            {
                m_strExePath = value;
                // The path patterns append directly after ExePath, so the trailing backslash is
                // required. Both derived paths are rebuilt here, so ExePath may be set before or
                // after Codigo and RepBase.
                if (!m_strExePath.EndsWith("\\")) m_strExePath += "\\";
                m_strDatos = string.Format(XRBase.repBaseData, m_strExePath, m_strRepBase);
                m_strPlantilla = string.Format(XRBase.repPathBase, m_strExePath, m_strCodigo);

            }
        }
        public string RepBase
        {
            get { return m_strRepBase; }
            set
            {
                m_strRepBase = value;
                m_strDatos = string.Format(XRBase.repBaseData, m_strExePath, m_strRepBase);
                // Type.GetType with throwOnError true throws when no class of this name can be
                // resolved, so an unknown RepBase fails here rather than later.
                string lstr = "RallaTor.Reports.BaseReports." + m_strRepBase;
                Type ltype = Type.GetType(lstr, true);
                // The current instance is kept when the type is unchanged, so setting the same
                // RepBase again keeps its loaded layout and data.
                if (m_objRep == null || m_objRep.GetType() != ltype) m_objRep = (XtraReport)Activator.CreateInstance(ltype);
            }
        }
        public string Codigo
        {
            get { return m_strCodigo; }
            set
            {
                m_strCodigo = value;
                m_strPlantilla = string.Format(XRBase.repPathBase, m_strExePath, m_strCodigo);
            }
        }

        public string Plantilla
        {
            get { return m_strPlantilla; }
        }
        public string DatosBase
        {
            get { return m_strDatos; }
        }
        private XRInfo m_objInfo;
        public XRInfo Parametros
        {
            get { return m_objInfo; }
            set
            {
                m_objInfo = value;
                // Copies the base and code from the info into the report instance and the paths.
                // The handler then keeps them in step with later changes to BaseReport or
                // CodeReport on that info object.
                RepBase = m_objInfo.BaseReport;
                Codigo = m_objInfo.CodeReport;
                m_objInfo.OnAfterChangeInfo += new AfterChangeInfo(Info_OnAfterChangeInfo);
            }
        }
        public XtraReport Report
        {
            get
            {
                return m_objRep;
            }
        }

        public IBLL BllInstance
        {
            get
            {
                return bllInstance;
            }

            set
            {
                bllInstance = value;
            }
        }

        public XRBase()
        {
            InitObj();
        }
        public XRBase(string ReportBase)
        {
            InitObj();
            RepBase = ReportBase;
        }
        public XRBase(string ReportBase, ProgressBarControl Barra)
        {
            InitObj(Barra);
            RepBase = ReportBase;
        }
        public XRBase(string ReportBase, string ReportCode)
        {
            InitObj();
            RepBase = ReportBase;
            Codigo = ReportCode;
        }
        public XRBase(string ReportBase, string ReportCode, ProgressBarControl Barra)
        {
            InitObj(Barra);
            RepBase = ReportBase;
            // With an empty code the template path stays empty, File.Exists fails in
            // ExecuteReport, and the layout built into the report class is used.
            if (ReportCode.Length > 0)
                Codigo = ReportCode;
        }

        private void InitObj()
        {
            InitObj(null);
        }
        private void InitObj(ProgressBarControl Barra)
        {
            // Each XRBase owns one printing system that every run reuses; ExecuteReport clears its
            // content before each run.
            m_objInfo = new XRInfo();
            printingSystem = XtraReport.CreatePrintingSystem();
            SetProgressBar(Barra);

        }
        private void SetWaitProcess()
        {
            // The cursor is saved so that RestoreProcess, called from ExecuteReport's finally, can
            // put it back.
            saveCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
        }
        private void RestoreProcess()
        {
            System.Windows.Forms.Cursor.Current = saveCursor;
            if (progressBar != null) progressBar.Position = 0;
        }

        public event BeforeLoadInfoEvent BeforeLoadInfo;

        /// <summary>
        /// Raises BeforeLoadInfo for one table. A subscriber sets bHandle to true after loading the
        /// table into Ds itself, which skips the business-layer load in report_BeforePrint.
        /// </summary>
        private void dataLoad(QueryParams qParams, string TableName, DataSet Ds, ref bool bHandle)
        {
            if (this.BeforeLoadInfo != null)
            {
                this.BeforeLoadInfo(qParams, TableName, Ds, ref bHandle);
            }
        }

        private void setGeneralXRReportsParams()
        {
            // Acts only when the report binds WMS_USUARIOS through DsReports and no parameters
            // were given for that table. It adds a USUARIO filter taken from Usuario. Because
            // tableQueParams may be the caller's own Hashtable, the entry is added to that table
            // too.
            if (this.bindings.ContainsKey(typeof(DsReports)))
            {
                ArrayList localBinding = bindings[typeof(DsReports)] as ArrayList;
                string tableRef = "WMS_USUARIOS";
                if (localBinding.IndexOf(tableRef) != -1)
                {
                    if (tableQueParams.ContainsKey(tableRef)) return;
                    QueryParams qUsuarioParams = new QueryParams();
                    qUsuarioParams.AddReplaceParam("USUARIO", this.m_strUsuario);
                    this.tableQueParams.Add("WMS_USUARIOS", qUsuarioParams);
                }

            }

        }
        public void SetProgressBar(ProgressBarControl Barra)
        {
            progressBar = Barra;
            if (Barra != null)
                reflectorBar = new ReflectorBar(Barra);
        }

        private void printingSystem_StartPrint(object sender,
            PrintDocumentEventArgs e)
        {
            // Handles StartPrint of the shared printing system. The settings it edits are those of
            // the document about to print.
            PrinterSettings prtSettings = e.PrintDocument.PrinterSettings;
            if (m_bStart)
            {
                m_bStart = false;
                // The configured copy count is used only when positive, and is narrowed to short
                // for PrinterSettings. An empty printer name leaves the printer as chosen in the
                // dialog or by default.
                if (m_objInfo.Copies > 0)
                    prtSettings.Copies = (short)m_objInfo.Copies;
                if (m_objInfo.PrinterName.Length > 0)
                    prtSettings.PrinterName = m_objInfo.PrinterName;
            }
        }

        public void EditReport()
        {
            EditReport(true, null);
        }
        public void EditReport(bool UseSavedData)
        {
            EditReport(UseSavedData, null);
        }

        public void EditReport(bool UseSavedData, Hashtable ptableQueParams)
        {
            ExecuteReport(XRExecution.XREdit, UseSavedData, ptableQueParams);
        }
        public void EditReport(bool UseSavedData, Hashtable pTableQueParams, Hashtable pTableQueNames)
        {
            ExecuteReport(XRExecution.XREdit, UseSavedData, pTableQueParams, pTableQueNames);
        }

        public void PrintReport(bool UseSavedData)
        {
            PrintReport(UseSavedData, null);
        }
        public void PrintReport(bool UseSavedData, Hashtable ptableQueParams)
        {
            ExecuteReport(XRExecution.XRPrint, UseSavedData, ptableQueParams);
        }
        public void PrintReport(bool UseSavedData, Hashtable ptableQueParams, Hashtable ptableQueNames)
        {
            ExecuteReport(XRExecution.XRPrint, UseSavedData, ptableQueParams, ptableQueNames);
        }

        public void PreviewReport()
        {
            PreviewReport(true, null);
        }
        public void PreviewReport(bool UseSavedData)
        {
            PreviewReport(UseSavedData, null);
        }
        public void PreviewReport(bool UseSavedData, Hashtable ptableQueParams)
        {
            ExecuteReport(XRExecution.XRPreview, UseSavedData, ptableQueParams);
        }
        public void PreviewReport(bool UseSavedData, Hashtable ptableQueParams, Hashtable ptableQueNames)
        {
            ExecuteReport(XRExecution.XRPreview, UseSavedData, ptableQueParams, ptableQueNames);
        }

        public void ExecuteReport(bool UseSavedData)
        {
            XRExecution process;
            // XRInfo.Preview picks preview over print; this overload passes no query parameters.
            if (m_objInfo.Preview)
                process = XRExecution.XRPreview;
            else
                process = XRExecution.XRPrint;
            ExecuteReport(process, UseSavedData, null);
        }
        public void ExecuteReport(Hashtable ptableQueParams)
        {
            XRExecution process;
            if (m_objInfo.Preview)
                process = XRExecution.XRPreview;
            else
                process = XRExecution.XRPrint;
            // This overload always loads live data, because UseSavedData is false.
            ExecuteReport(process, false, ptableQueParams);
        }
        public void ExecuteReport(XRExecution Proceso, bool UseSavedData, Hashtable ptableQueParams,bool ToXml)
        {
            this.WriteToXml = ToXml;
            ExecuteReport(Proceso, UseSavedData, ptableQueParams);
        }

        public void ExecuteReport(XRExecution Proceso, bool UseSavedData, Hashtable ptableQueParams, Hashtable ptableQueNames, bool ToXml)
        {
            this.WriteToXml = ToXml;
            ExecuteReport(Proceso, UseSavedData, ptableQueParams, ptableQueNames);
        }

        public void ExecuteReport(XRExecution Proceso, bool UseSavedData, Hashtable ptableQueParams)
        {
            ExecuteReport(Proceso, UseSavedData, ptableQueParams, null);
        }

        public void ExecuteReport(XRExecution Proceso, bool UseSavedData, Hashtable ptableQueParams, Hashtable ptableQueNames)
        {
            // Margin warnings are turned off before anything is shown, even when there is no
            // report and the method returns next.
            printingSystem.ShowMarginsWarning = false;
            if (m_objRep == null) return;
            if (reflectorBar != null)
                ProgressReflector.RegisterReflector(reflectorBar);
            SetWaitProcess();
            // Collections are recreated each run, so bindings and parameters from an earlier run
            // do not leak into this one.
            this.bindings = new Hashtable();
            this.tableQueParams = new Hashtable();

            // A caller's table is used as-is, so entries added during the run, such as the
            // WMS_USUARIOS filter, show up in it.
            if (ptableQueParams != null) this.tableQueParams = ptableQueParams;
            if (ptableQueNames != null) this.tableQueNames = ptableQueNames;
            try
            {
                // When no template file exists, the layout built into the report class stays.
                if (File.Exists(m_strPlantilla))
                    m_objRep.LoadLayout(m_strPlantilla);
                m_objRep.Name = m_strCodigo;
                // This arms printingSystem_StartPrint so the next print start applies the XRInfo
                // copies and printer.
                m_bStart = true;
                printingSystem.ClearContent();
                m_objRep.PrintingSystem = printingSystem;
                printingSystem.StartPrint += new
                    PrintDocumentEventHandler(printingSystem_StartPrint);
                // Saved-data mode disables writing to XML and reads DatosBase into the report's
                // DataSource, which must be a DataSet.
                if (UseSavedData)
                {
                    WriteToXml = false;
                    DataSet ds = (DataSet)m_objRep.DataSource;
                    if (File.Exists(m_strDatos))
                    {
                        // Constraints are turned off so XML holding only some tables, such as
                        // child rows without parents, loads without constraint errors.
                        ds.EnforceConstraints = false;
                        ds.ReadXml(m_strDatos);
                    }
                }
                else
                {
                    // Removing before adding keeps exactly one BeforePrint subscription however
                    // many times the report is run with live data.
                    m_objRep.BeforePrint -= new PrintEventHandler(report_BeforePrint);
                    m_objRep.BeforePrint += new PrintEventHandler(report_BeforePrint);
                }

                switch (Proceso)
                {
                    case (XRExecution.XREdit):
                        // The designer opens non-modally, so the finally block runs as soon as it
                        // appears. FileName points the designer at the template path that later
                        // runs load.
                        DesignForm df = new DesignForm();
                        {
                            try
                            {
                                df.OpenReport(m_objRep);
                                df.FileName = m_strPlantilla;
                                df.Show();
                            }
                            catch (Exception e)
                            {
                                throw new Exception("Error mostrando pantalla de edicion", e);
                            }
                        }
                        break;
                    case (XRExecution.XRPreview):
                        // The preview opens as a modal dialog, centred and maximised, and
                        // report_BeforePrint runs while the document is built.
                        printingSystem.PreviewFormEx.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        printingSystem.PreviewFormEx.WindowState = FormWindowState.Maximized;
                        m_objRep.ShowPreviewDialog();
                        break;
                    case (XRExecution.XRPrint):
                        // With no printer configured the user picks one in the print dialog.
                        // Otherwise the report prints directly, and printingSystem_StartPrint sets
                        // the printer name.
                        if (m_objInfo.PrinterName.Length == 0)
                        {
                            m_objRep.PrintDialog();
                        }
                        else
                            m_objRep.Print();
                        break;
                }
            }
            finally
            {
                // Runs on success or exception, so the cursor, progress position and reflector
                // registration are always undone.
                RestoreProcess();
                if (reflectorBar != null)
                    ProgressReflector.UnregisterReflector(reflectorBar);
            }
        }


        private void report_BeforePrint(object sender, PrintEventArgs e)
        {
            // The sender may be the main report or a subreport, since ExecuteXRSubReport attaches
            // this same handler to subreport sources.
            XtraReport rep = (XtraReport)sender;
            try
            {
                // Only non-public instance fields declared by the report's own class are scanned,
                // so controls held in base-class fields are not seen.
                foreach (FieldInfo fi in rep.GetType().GetFields(BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.NonPublic))
                {
                    if (fi.FieldType == typeof(Subreport))
                    {
                        Subreport subRep = (Subreport)fi.GetValue(rep);
                        // The subreport's source gets this handler, so its tables are gathered and
                        // loaded when it prints, using this run's bindings and parameters.
                        ExecuteXRSubReport(subRep.ReportSource);
                    }
                    if (fi.FieldType.IsSubclassOf(typeof(XRControl)))
                    {
                        XRControl xrControl = (XRControl)fi.GetValue(rep);
                        foreach (XRBinding binding in xrControl.DataBindings)
                        {
                            if (binding.DataSource != null)
                            {
                                if (bindings.ContainsKey(binding.DataSource.GetType()))
                                {
                                    ArrayList localBinding = bindings[binding.DataSource.GetType()] as ArrayList;
                                    string tableRef = binding.DataMember.ToString();
                                    // A DataMember of the form "TABLE.COLUMN" splits into two
                                    // parts, and TABLE is recorded. With three or more parts, the
                                    // second-to-last part names a relation, and that relation's
                                    // child table is recorded.
                                    string[] tableNames = tableRef.Split(".".ToCharArray());
                                    if (tableNames.Length == 2)
                                    {
                                        if (localBinding.IndexOf(tableNames[0]) == -1)
                                            localBinding.Add(tableNames[0]);
                                    }
                                    else if (tableNames.Length > 2)
                                    {
                                        DataSet ds = (DataSet)binding.DataSource;
                                        // For "ORDERS.ORDERS_LINES.QTY", the relation
                                        // "ORDERS_LINES" is looked up in the bound DataSet, and
                                        // its child table's name is the one added.
                                        DataRelation dr = ds.Relations[tableNames[tableNames.Length - 2]];
                                        string tableChild = dr.ChildTable.TableName;
                                        if (localBinding.IndexOf(tableChild) == -1)
                                            localBinding.Add(tableChild);
                                    }
                                }
                                else
                                {
                                    ArrayList localBinding = new ArrayList();
                                    string tableRef = binding.DataMember.ToString();
                                    // The first binding for a type is resolved the same way; a
                                    // DataMember without a dot makes Substring throw, which
                                    // is caught below.
                                    string[] tableNames = tableRef.Split(".".ToCharArray());
                                    if (tableNames.Length > 2)
                                    {
                                        DataRelation dr = ((DataSet)binding.DataSource).Relations[tableNames[tableNames.Length - 2]];
                                        localBinding.Add(dr.ChildTable.TableName);
                                    }
                                    else
                                        localBinding.Add(tableRef.Substring(0, tableRef.IndexOf(".")));
                                    bindings.Add(binding.DataSource.GetType(), localBinding);
                                }
                            }
                        }
                    }
                }
                // Runs after all bindings are gathered, because it checks whether WMS_USUARIOS is
                // among the DsReports tables.
                setGeneralXRReportsParams();
                foreach (object keyType in bindings.Keys)
                {
                    ArrayList localBindings = bindings[keyType] as ArrayList;
                    Type tBinding = keyType as Type;
                    DataSet ds = null;
                    foreach (FieldInfo fi in rep.GetType().GetFields(BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.NonPublic))
                    {
                        // The report field that has the binding's type, matched by type name, is
                        // used as the target.
                        if (fi.FieldType.ToString() == tBinding.ToString())
                        {
                            // This DataSet field of the report receives the loaded tables. If no
                            // field matches, ds stays null and the tables for that type are
                            // skipped.
                            ds = (DataSet)fi.GetValue(rep);
                            break;
                        }
                    }
                    if (ds != null)
                    {
                        foreach (object tableName in localBindings)
                        {
                            QueryParams qParams = null ;
                            string tableTipo = null;

                            // A table without an entry is loaded with null parameters and a null
                            // type.
                            if (tableQueParams != null && tableQueParams.ContainsKey(tableName.ToString()))
                            {
                                if (tableQueParams[tableName.ToString()] is QueryParams)
                                {
                                    qParams = tableQueParams[tableName.ToString()] as QueryParams;
                                }
                                else
                                {
                                    // The array form carries the QueryParams first and a type
                                    // value second, which is passed on to the business layer.
                                    object[] oParams = tableQueParams[tableName.ToString()] as object[];
                                    qParams = oParams[0] as QueryParams;
                                    tableTipo = oParams[1].ToString();
                                }
                            }

                            bool dataHandle = false;
                            dataLoad(qParams, tableName.ToString(), ds, ref dataHandle);
                            // Unless a BeforeLoadInfo subscriber handled the table, it is fetched
                            // as a typed DataSet from BllInstance and merged into the report's
                            // DataSet.
                            if (!dataHandle)
                                Utils.Helpers.Merge(bllInstance.getTypedDataSet(tBinding, tableName.ToString(), qParams, tableTipo), ds);
                        }

                    }

                    // The filled DataSet is written to DatosBase without a schema, and later
                    // saved-data runs read it back from there.
                    if (WriteToXml)
                        ds.WriteXml(m_strDatos, XmlWriteMode.IgnoreSchema);
                }
            }
            catch (Exception ex)
            {
                // Any failure while gathering or loading data is shown to the user, and cancelling
                // the event stops printing of that report.
                MessageBox.Show("Error en la ejecución del Reporte : \n" + ex.Message, "POS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        protected void ExecuteXRSubReport(XtraReport subReport)
        {
            // Removing before adding keeps a single subscription on a subreport source reached
            // again in a later run.
            subReport.BeforePrint -= new PrintEventHandler(report_BeforePrint);
            subReport.BeforePrint += new PrintEventHandler(report_BeforePrint);
        }

        /// <summary>
        /// Only BaseReport and CodeReport changes are acted on, and the change is never cancelled.
        /// </summary>
        private void Info_OnAfterChangeInfo(string FieldName, object FieldNewValue, object FieldOldValue, ref bool Cancel)
        {
            switch (FieldName)
            {
                case "BaseReport":
                    RepBase = FieldNewValue.ToString();
                    break;
                case "CodeReport":
                    Codigo = FieldNewValue.ToString();
                    break;
            }
        }

        public static DsWmsDoctos InitMenu(string Codigo)
        {
            QueryParams qParams = new QueryParams();
            // The code, passed through Helpers.scm, is appended as an AND CODIGO condition under
            // the predefined toolbars tag.
            qParams.AddReplaceParam(QueryParams.PredefinedTags.AllToolbarsTag,
                " AND CODIGO = " + RallaTor.Utils.Helpers.scm(Codigo));
            // This queries through the application-wide CApp.bll, not through BllInstance, since
            // the method is static.
            DsWmsDoctos ds = (DsWmsDoctos)RallaTor.GUI.CApp.bll.getTypedDataSet(typeof(DsWmsDoctos), "WMS_V_POSDOCTOS", qParams);
            return ds;
        }

        public static XRInfo SetInfo(string Codigo)
        {
            DsWmsDoctos ds = InitMenu(Codigo);
            DataTable dt = ds.WMS_V_POSDOCTOS;

            // A code with no configuration row shows an error and returns null, so callers must
            // check the result before assigning Parametros.
            if (dt.Rows.Count == 0)
            {
                XtraMessageBox.Show("No existe reporte de impresión configurado!", "Reportes", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            else
            {
                DataRow dr = dt.Rows[0];
                XRInfo info = new XRInfo();
                // Missing values default to 0 for the format and 1 for copies. With NO_COPIAS
                // null, Copies is 1 and printingSystem_StartPrint sets one copy.
                info.ReportID = Convert.ToInt32(RallaTor.Utils.Helpers.Nvl(dr["FORMATO"], 0));
                info.BaseReport = dr["BASE_FORMATO"].ToString();
                info.CodeReport = dr["CODIGO_FORMATO"].ToString();
                info.Copies = Convert.ToInt32(RallaTor.Utils.Helpers.Nvl(dr["NO_COPIAS"], 1));
                // Preview is chosen only when PREIMPRESION is exactly "X"; any other value, or
                // null, means direct print.
                info.Preview = RallaTor.Utils.Helpers.Nvl(dr["PREIMPRESION"], "").ToString() == "X";
                // A null IMPRESORA becomes an empty name, which makes ExecuteReport show the print
                // dialog.
                info.PrinterName = RallaTor.Utils.Helpers.Nvl(dr["IMPRESORA"], "").ToString();
                info.Tipo = RallaTor.Utils.Helpers.Nvl(dr["TIPO"], "").ToString();
                return info;
            }
        }
        /// <summary>
        /// The designer form used for editing, with empty SaveLayout and RestoreLayout overrides,
        /// so the base form's own layout saving and restoring steps do nothing.
        /// </summary>
        private class DesignForm : XRDesignFormEx
        {
            protected override void SaveLayout()
            {
            }

            protected override void RestoreLayout()
            {
            }
        }
    }
}
