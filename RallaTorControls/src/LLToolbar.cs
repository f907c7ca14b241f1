/*
 * Paged data-navigation and filtering toolbar built on a DevExpress BarManager, bound to one
 * DataView of a typed DataSet and fed by an IBLL business-layer instance. The host calls
 * SetDataBinding first, which creates the toolbar's parameter list and hooks position tracking,
 * then Open, which loads saved user filters and runs the first query. Every fetch goes through
 * getData, which clears the bound table and reloads only rows startRecord..endRecord, using host
 * parameters merged with toolbar parameters. Navigation shifts that window by PageSize,
 * UpdateButtons recomputes button states and the counter, and saved filters live in dsFilters,
 * written back on save and on Dispose.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using RallaTor.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using RallaTor.Model;
using RallaTor.Model.General;

namespace RallaTor.Controls
{
    /// <summary>
    /// Inherits BarManager, so the toolbar owns its bars, items and dock windows directly. The host
    /// form must be assigned to the manager's Form before DataSource is set, because binding looks
    /// up this.Form.BindingContext.
    /// </summary>
    public class LLToolbar : DevExpress.XtraBars.BarManager
    {
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public DevExpress.XtraBars.BarManager tbNavegacion;
        public DevExpress.XtraBars.BarButtonItem btnFirstPage;
        public DevExpress.XtraBars.BarButtonItem btnPreviousPage;
        public DevExpress.XtraBars.BarButtonItem btnPreviousRecord;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Shows the current absolute record and the known upper bound; only UpdateButtons writes
        /// it, for example "24-40..." while further pages may exist, or "24-27" once the end is
        /// known.
        /// </summary>
        public BarStaticItem txtCount;
        public DevExpress.XtraBars.BarButtonItem btnNextRecord;
        public DevExpress.XtraBars.BarButtonItem btnNextPage;
        public DevExpress.XtraBars.BarButtonItem btnLastPage;
        public DevExpress.XtraBars.BarButtonItem btnPagingSize;
        /// <summary>
        /// cmbColumns and txtFilter form the quick filter; runQuery adds a LIKE condition only when
        /// both have a non-null value.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem cmbColumns;
        public DevExpress.XtraBars.BarEditItem txtFilter;
        public DevExpress.XtraBars.BarButtonItem btnRunQuery;
        public DevExpress.XtraBars.BarButtonItem btnSave;
        public DevExpress.XtraBars.BarButtonItem btnDelete;
        public DevExpress.XtraBars.BarButtonItem btnAdd;
        public DevExpress.XtraBars.Bar tblNavigator;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repCmbColumns;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTxtFilter;
        public DevExpress.XtraBars.Bar tblFilter;
        public DevExpress.XtraBars.Bar tblChanges;
        /// <summary>
        /// Choosing an entry loads that saved filter's WHERE and ORDER BY texts into the memo
        /// fields and reruns the query through cbMyFilters_EditValueChanged.
        /// </summary>
        public DevExpress.XtraBars.BarEditItem cbMyFilters;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repcbMyFilters;
        /// <summary>
        /// tabFiltarCls holds trlCls and mmCCondition; runQuery joins mmCCondition's text with AND
        /// to the Filtrar text.
        /// </summary>
        public DevExpress.XtraBars.BarDockWindow tabFiltarCls;
        /// <summary>
        /// tabFiltrar holds the condition builder whose result accumulates in mmFCondition.
        /// </summary>
        public DevExpress.XtraBars.BarDockWindow tabFiltrar;
        /// <summary>
        /// tabOrdenar holds the sort builder whose result accumulates in mmOCondition.
        /// </summary>
        public DevExpress.XtraBars.BarDockWindow tabOrdenar;
        public DevExpress.XtraEditors.ComboBoxEdit cbFColumns;
        public DevExpress.XtraEditors.ComboBoxEdit cbFOper;
        public DevExpress.XtraEditors.TextEdit txtFValue;
        /// <summary>
        /// WHERE-fragment text built by btnFAgregar_Click or loaded from a saved filter; runQuery
        /// sends it under AdvancedToolbarTag.
        /// </summary>
        public DevExpress.XtraEditors.MemoEdit mmFCondition;
        public DevExpress.XtraEditors.SimpleButton btnFAgregar;
        public DevExpress.XtraEditors.SimpleButton btnFLimpiar;
        public DevExpress.XtraEditors.SimpleButton btnOLimpiar;
        public DevExpress.XtraEditors.SimpleButton btnOAgregar;
        /// <summary>
        /// Complete "ORDER BY ..." text built by btnOAgregar_Click or loaded from a saved filter;
        /// runQuery passes it under OrderByToolbarTag.
        /// </summary>
        public DevExpress.XtraEditors.MemoEdit mmOCondition;
        public DevExpress.XtraEditors.ComboBoxEdit cbOOper;
        public DevExpress.XtraEditors.ComboBoxEdit cbOColumns;
        public DevExpress.XtraEditors.SimpleButton btnCLimpiar;
        public DevExpress.XtraEditors.SimpleButton btnCAgregar;
        public DevExpress.XtraEditors.MemoEdit mmCCondition;
        public DevExpress.XtraTreeList.TreeList trlCls;
        public DevExpress.XtraBars.BarButtonItem btnClearQuery;
        public DevExpress.XtraBars.BarButtonItem btnAdvancedQuery;
        public DevExpress.XtraBars.BarButtonItem btnSaveQuery;
        public DevExpress.XtraEditors.SimpleButton btnFEjecutar;
        public DevExpress.XtraEditors.SimpleButton btnOEjecutar;
        public DevExpress.XtraEditors.SimpleButton btnCEjecutar;
        private IContainer components;
        /// <summary>
        /// Holds this user's saved filters for the module, loaded by fillColumnsCombo. Changes made
        /// to it (LAST_USED stamps, new or edited filters) are sent by btnSaveQuery_ItemClick, and
        /// whatever is still pending is sent in Dispose.
        /// </summary>
        private Filters dsFilters;

        public ImageList ilsSmall;
        public ImageList ilsLarge;
        public DevExpress.XtraBars.BarButtonItem btnRefresh;
        /// <summary>
        /// Every read, count, update and SQL call goes through this instance; Open or BllInstance
        /// sets it, and checkInitConnection reports it missing.
        /// </summary>
        private IBLL bllInstance;

        /// <summary>
        /// Nesting depth of BeginUCInit/EndUCInit; the PositionChanged handler stays detached while
        /// this is above zero.
        /// </summary>
        private int initCount = 0;
        private bool active;
        /// <summary>
        /// The PositionChanged delegate currently attached to CManager, kept so it can be detached
        /// later; null means none is attached.
        /// </summary>
        private EventHandler eh = null;

        /// <summary>
        /// The view the toolbar pages through; a DataTable passed to DataSource is replaced by its
        /// DefaultView.
        /// </summary>
        private System.Data.DataView dataSource = null;
        /// <summary>
        /// Resolved from the bound table on every access, so it fails when dataSource is null and
        /// returns null when the table belongs to no DataSet.
        /// </summary>
        private DataSet dataSet
        {
            get
            {
                return dataSource.Table.DataSet;
            }
        }
        /// <summary>
        /// Stays empty until one of the Open overloads sets it, either from the argument or from
        /// bllInstance.DefaultConnName.
        /// </summary>
        private string connectionName = "";
        /// <summary>
        /// Conditions the toolbar itself builds (quick filter, advanced filter, ORDER BY).
        /// SetDataBinding creates it and initPagingValues empties it before each new query.
        /// </summary>
        private QueryParams pList = null;
        private EntityClasifications entityClasifications = null;
        /// <summary>
        /// Parameters supplied by the host through Open or the QueryParams setter; this class never
        /// edits it and only copies its entries ahead of pList in joinQueryParams.
        /// </summary>
        private QueryParams externPList = null;
        /// <summary>
        /// Maps the Spanish operator captions shown in cbFOper to SQL fragments. "&amp;&amp;" marks
        /// where btnFAgregar_Click inserts the value; the two null tests have no placeholder, so a
        /// typed value is dropped for them.
        /// </summary>
        private System.Collections.Hashtable HOpers;
        private string modulePrefix;
        private string moduleName;
        private string user;
        private string queryName;

        private System.Windows.Forms.BindingManagerBase cManager;

        /// <summary>
        /// endRecord and startRecord form a 1-based inclusive window passed to each fetch; with
        /// pageSize 20 the first page is 1..20 and the next is 21..40.
        /// </summary>
        private long endRecord;
        /// <summary>
        /// Total row count. It is meaningful only after endReached is set or btnLastPage_ItemClick
        /// has asked for a count; otherwise it stays 0.
        /// </summary>
        private long recordCount = 0;
        private int pageSize = 20;
        /// <summary>
        /// Set when a fetch returns fewer than pageSize rows or the last page was loaded;
        /// UpdateButtons then treats recordCount as the upper bound.
        /// </summary>
        private bool endReached = false;
        private long startRecord = 1;
        /// <summary>
        /// Highest absolute row number seen while the end is unknown. It only grows through
        /// Math.Max until a reset puts it back to 0.
        /// </summary>
        private long lastRecord = 0;

        #region Constructor

        /// <summary>
        /// InitializeToolBar must run before any handler is wired, because it is what assigns the
        /// button fields used below. btnRefresh is the exception: its handler is attached inside
        /// InitializeToolBar.
        /// </summary>
        public LLToolbar()
        {
            InitializeComponent();
            InitializeToolBar();
            btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnDelete_ItemClick);
            btnPreviousRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnPreviousRecord_ItemClick);
            btnFirstPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnFirstPage_ItemClick);
            btnPreviousPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnPreviousPage_ItemClick);
            btnNextRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnNextRecord_ItemClick);
            btnNextPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnNextPage_ItemClick);
            btnLastPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnLastPage_ItemClick);
            btnPagingSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnPagingSize_ItemClick);
            btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSave_ItemClick);
            btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnAdd_ItemClick);
            btnRunQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnRunQuery_ItemClick);
            btnClearQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnClearQuery_ItemClick);
            btnAdvancedQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnAdvancedQuery_ItemClick);
            btnSaveQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSaveQuery_ItemClick);

            // All three Ejecutar buttons share one handler that just calls runQuery, and runQuery
            // reads every memo field no matter which panel was used.
            btnFEjecutar.Click += new EventHandler(btnEjecutar_Click);
            btnOEjecutar.Click += new EventHandler(btnEjecutar_Click);
            btnCEjecutar.Click += new EventHandler(btnEjecutar_Click);


            btnFAgregar.Click += new EventHandler(btnFAgregar_Click);
            btnOAgregar.Click += new EventHandler(btnOAgregar_Click);

            btnFLimpiar.Click += new EventHandler(btnFLimpiar_Click);
            btnOLimpiar.Click += new EventHandler(btnOLimpiar_Click);

            cbMyFilters.EditValueChanged += new EventHandler(cbMyFilters_EditValueChanged);

            // The keys of this table become the cbFOper items in fillColumnsCombo, so captions
            // typed elsewhere must match these strings exactly.
            HOpers = new System.Collections.Hashtable();
            HOpers["igual a"] = " = && ";
            HOpers["mayor que"] = " > && ";
            HOpers["menor que"] = " < && ";
            HOpers["mayor o igual que"] = " >= && ";
            HOpers["menor o igual que"] = " <= && ";
            // With value ab this template becomes " like '%ab%' "; the LIKE templates supply their
            // own quotes, which is why isLikeOper makes btnFAgregar_Click skip its quoting step.
            HOpers["contiene"] = " like '%&&%' ";
            HOpers["empieza con"] = " like '&&%' ";
            HOpers["termina con"] = " like '%&&' ";
            HOpers["es nulo"] = " is null ";
            HOpers["no es nulo"] = " is not null ";
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Before components are released, pending dsFilters changes (such as LAST_USED stamps from
        /// choosing a saved filter) are sent through bllInstance. Any failure is shown in a message
        /// box and not rethrown, so disposal carries on.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (dsFilters != null && dsFilters.HasChanges())
                    {
                        bllInstance.updateDataSet(dsFilters.GetChanges());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error guardando último filtro usado: " + ex.Message, "Error en Filtros", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code
    
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LLToolbar));
            this.dsFilters = new Filters();
            this.ilsSmall = new System.Windows.Forms.ImageList(this.components);
            this.ilsLarge = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dsFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.dsFilters.DataSetName = "Filters";
            this.dsFilters.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // ilsSmall
            // 
            this.ilsSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsSmall.ImageStream")));
            this.ilsSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ilsLarge
            // 
            this.ilsLarge.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsLarge.ImageStream")));
            this.ilsLarge.TransparentColor = System.Drawing.Color.Transparent;
            ((System.ComponentModel.ISupportInitialize)(this.dsFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Creates every bar, item, repository editor and dock window, then lays out three bars at
        /// the top (navigation, filters, changes) and three panels at the bottom. The panels end up
        /// hidden until btnAdvancedQuery_ItemClick shows them. Images come from a ResourceManager
        /// keyed on the runtime type. This method reassigns components, ilsSmall and ilsLarge after
        /// InitializeComponent has set them.
        /// </summary>
        public void InitializeToolBar()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
            this.tblNavigator = new DevExpress.XtraBars.Bar();
            this.btnFirstPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreviousPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreviousRecord = new DevExpress.XtraBars.BarButtonItem();
            this.txtCount = new DevExpress.XtraBars.BarStaticItem();
            this.btnNextRecord = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnLastPage = new DevExpress.XtraBars.BarButtonItem();
            this.btnPagingSize = new DevExpress.XtraBars.BarButtonItem();
            this.tblFilter = new DevExpress.XtraBars.Bar();
            this.cmbColumns = new DevExpress.XtraBars.BarEditItem();
            this.repCmbColumns = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.txtFilter = new DevExpress.XtraBars.BarEditItem();
            this.repTxtFilter = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnRunQuery = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearQuery = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdvancedQuery = new DevExpress.XtraBars.BarButtonItem();
            this.cbMyFilters = new DevExpress.XtraBars.BarEditItem();
            this.repcbMyFilters = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnSaveQuery = new DevExpress.XtraBars.BarButtonItem();
            this.tblChanges = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ilsSmall = new System.Windows.Forms.ImageList(this.components);
            this.ilsLarge = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            //tabFiltarCls
            this.tabFiltarCls = new DevExpress.XtraBars.BarDockWindow();
            this.trlCls = new DevExpress.XtraTreeList.TreeList();
            this.btnCLimpiar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.mmCCondition = new DevExpress.XtraEditors.MemoEdit();
            //tabFiltrar
            this.tabFiltrar = new DevExpress.XtraBars.BarDockWindow();
            this.btnFLimpiar = new DevExpress.XtraEditors.SimpleButton();
            this.btnFAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.mmFCondition = new DevExpress.XtraEditors.MemoEdit();
            this.txtFValue = new DevExpress.XtraEditors.TextEdit();
            this.cbFOper = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbFColumns = new DevExpress.XtraEditors.ComboBoxEdit();
            //ordenar
            this.tabOrdenar = new DevExpress.XtraBars.BarDockWindow();
            this.btnOLimpiar = new DevExpress.XtraEditors.SimpleButton();
            this.btnOAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.mmOCondition = new DevExpress.XtraEditors.MemoEdit();
            this.cbOOper = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbOColumns = new DevExpress.XtraEditors.ComboBoxEdit();
            //
            //paneles genenerales
            this.btnFEjecutar = new DevExpress.XtraEditors.SimpleButton();
            this.btnOEjecutar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCEjecutar = new DevExpress.XtraEditors.SimpleButton();

            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();



            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCmbColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repcbMyFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFiltarCls)).BeginInit();
            // Layout is suspended on each dock window while its child controls are added, and
            // resumed at the end of this method.
            this.tabFiltarCls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlCls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmCCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabFiltrar)).BeginInit();
            this.tabFiltrar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmFCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFOper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFColumns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabOrdenar)).BeginInit();
            this.tabOrdenar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mmOCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOOper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOColumns.Properties)).BeginInit();
            // All three bars dock at the top in row 0; DockCol 0, 1 and 2, together with their
            // Offset values, place navigation, filters and changes side by side.
            this.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.tblNavigator,
            this.tblFilter,
            this.tblChanges});
            this.DockControls.Add(this.barDockControlTop);
            this.DockControls.Add(this.barDockControlBottom);
            this.DockControls.Add(this.barDockControlLeft);
            this.DockControls.Add(this.barDockControlRight);
            // The ImageIndex values set on the items below index into ilsSmall; ilsLarge is
            // registered as LargeImages.
            this.Images = this.ilsSmall;
            this.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFirstPage,
            this.btnPreviousPage,
            this.btnPreviousRecord,
            this.txtCount,
            this.btnNextRecord,
            this.btnNextPage,
            this.btnLastPage,
            this.btnPagingSize,
            this.cmbColumns,
            this.txtFilter,
            this.btnRunQuery,
            this.btnSave,
            this.btnDelete,
            this.btnAdd,
            this.btnClearQuery,
            this.btnAdvancedQuery,
            this.btnSaveQuery,
            this.cbMyFilters,
            this.btnRefresh});
            this.LargeImages = this.ilsLarge;
            this.MaxItemId = 21;
            this.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repCmbColumns,
            this.repTxtFilter,
            this.repcbMyFilters
            });
            // 
            // tblNavigator
            // 
            this.tblNavigator.BarName = "tblNavigator";
            this.tblNavigator.DockCol = 0;
            this.tblNavigator.DockRow = 0;
            this.tblNavigator.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            // The link order sets the on-screen order: page and record buttons on either side of
            // the txtCount counter, then paging size and refresh.
            this.tblNavigator.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFirstPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPreviousPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPreviousRecord),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNextRecord),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNextPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLastPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPagingSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh)});
            this.tblNavigator.Offset = 1;
            this.tblNavigator.Text = "Navegación";
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.Caption = "btnFirstPage";
            this.btnFirstPage.Hint = "Primera Página";
            this.btnFirstPage.Id = 1;
            this.btnFirstPage.ImageIndex = 1;
            this.btnFirstPage.ImageIndexDisabled = 1;
            this.btnFirstPage.Name = "btnFirstPage";
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.Caption = "btnPreviousPage";
            this.btnPreviousPage.Hint = "Pagina Anterior";
            this.btnPreviousPage.Id = 2;
            this.btnPreviousPage.ImageIndex = 0;
            this.btnPreviousPage.ImageIndexDisabled = 0;
            this.btnPreviousPage.Name = "btnPreviousPage";
            // 
            // btnPreviousRecord
            // 
            this.btnPreviousRecord.Caption = "btnPreviousRecord";
            this.btnPreviousRecord.Hint = "Registro Anterior";
            this.btnPreviousRecord.Id = 3;
            this.btnPreviousRecord.ImageIndex = 2;
            this.btnPreviousRecord.ImageIndexDisabled = 2;
            this.btnPreviousRecord.Name = "btnPreviousRecord";
            // 
            // txtCount
            // 
            this.txtCount.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtCount.Caption = "txtCount";
            this.txtCount.Id = 5;
            this.txtCount.Name = "txtCount";
            this.txtCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnNextRecord
            // 
            this.btnNextRecord.Caption = "btnNextRecord";
            this.btnNextRecord.Hint = "Registro Siguiente";
            this.btnNextRecord.Id = 6;
            this.btnNextRecord.ImageIndex = 3;
            this.btnNextRecord.ImageIndexDisabled = 3;
            this.btnNextRecord.Name = "btnNextRecord";
            // 
            // btnNextPage
            // 
            this.btnNextPage.Caption = "btnNextPage";
            this.btnNextPage.Hint = "Página Siguiente";
            this.btnNextPage.Id = 7;
            this.btnNextPage.ImageIndex = 5;
            this.btnNextPage.ImageIndexDisabled = 5;
            this.btnNextPage.Name = "btnNextPage";
            // 
            // btnLastPage
            // 
            this.btnLastPage.Caption = "btnLastPage";
            this.btnLastPage.Hint = "Última Página";
            this.btnLastPage.Id = 8;
            this.btnLastPage.ImageIndex = 4;
            this.btnLastPage.ImageIndexDisabled = 4;
            this.btnLastPage.Name = "btnLastPage";
            // 
            // btnPagingSize
            // 
            this.btnPagingSize.Caption = "btnPagingSize";
            this.btnPagingSize.Hint = "Tamaño de Página";
            this.btnPagingSize.Id = 8;
            this.btnPagingSize.ImageIndex = 36;
            this.btnPagingSize.ImageIndexDisabled = 36;
            this.btnPagingSize.Name = "btnPagingSize";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "btnRefresh";
            this.btnRefresh.Hint = "Actualizar consulta";
            this.btnRefresh.Id = 22;
            this.btnRefresh.ImageIndex = 23;
            this.btnRefresh.ImageIndexDisabled = 23;
            this.btnRefresh.Name = "btnRefresh";
            // The refresh handler is attached here, not in the constructor with the other bar
            // buttons.
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnRefresh_ItemClick);
            // 
            // tblFilter
            // 
            this.tblFilter.BarName = "tblFilter";
            this.tblFilter.DockCol = 1;
            this.tblFilter.DockRow = 0;
            this.tblFilter.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            // cmbColumns and txtFilter are linked with explicit user widths of 157 and 150 pixels;
            // the other links use the item defaults.
            this.tblFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.cmbColumns, "", false, true, true, 157),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.txtFilter, "", false, true, true, 150),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRunQuery),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearQuery),
            new DevExpress.XtraBars.LinkPersistInfo(this.cbMyFilters),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdvancedQuery),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveQuery)});
            this.tblFilter.Offset = 214;
            this.tblFilter.OptionsBar.AllowRename = true;
            this.tblFilter.Text = "Filtros";
            // 
            // cmbColumns
            // 
            this.cmbColumns.Caption = "cmbColumns";
            this.cmbColumns.Hint = "Columna con la que se desea filtrar la consulta";
            this.cmbColumns.Edit = this.repCmbColumns;
            this.cmbColumns.Id = 9;
            this.cmbColumns.Name = "cmbColumns";
            this.cmbColumns.Width = 150;
            // 
            // repCmbColumns
            // 
            this.repCmbColumns.AllowFocused = false;
            this.repCmbColumns.AutoHeight = false;
            this.repCmbColumns.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repCmbColumns.Name = "repCmbColumns";
            this.repCmbColumns.PopupSizeable = true;
            // 
            // txtFilter
            // 
            this.txtFilter.Caption = "txtFilter";
            this.txtFilter.Hint = " Condición que debe cumplir la columna seleccionada";
            this.txtFilter.Edit = this.repTxtFilter;
            this.txtFilter.Id = 10;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Width = 150;
            // 
            // repTxtFilter
            // 
            this.repTxtFilter.AutoHeight = false;
            this.repTxtFilter.Name = "repTxtFilter";
            // 
            // btnRunQuery
            // 
            this.btnRunQuery.Caption = "btnRunQuery";
            this.btnRunQuery.Hint = "Ejecutar Filtro";
            this.btnRunQuery.Id = 11;
            this.btnRunQuery.ImageIndex = 9;
            this.btnRunQuery.ImageIndexDisabled = 9;
            this.btnRunQuery.Name = "btnRunQuery";
            // 
            // btnClearQuery
            // 
            this.btnClearQuery.Caption = "Clear";
            this.btnClearQuery.Hint = "Limpiar Filtro";
            this.btnClearQuery.Id = 17;
            this.btnClearQuery.ImageIndex = 10;
            this.btnClearQuery.Name = "btnClearQuery";
            // 
            // btnAdvancedQuery
            // 
            this.btnAdvancedQuery.Caption = "Advanced";
            this.btnAdvancedQuery.Hint = "Filtros Avanzados";
            this.btnAdvancedQuery.Id = 18;
            this.btnAdvancedQuery.ImageIndex = 11;
            this.btnAdvancedQuery.Name = "btnAdvancedQuery";
            // 
            // cbMyFilters
            // 
            this.cbMyFilters.Caption = "cbMyFilters";
            this.cbMyFilters.Hint = "Listado de filtros predeterminados disponibles para esta consulta";
            this.cbMyFilters.Edit = this.repcbMyFilters;
            this.cbMyFilters.Id = 20;
            this.cbMyFilters.Name = "cbMyFilters";
            // AutoFillWidth lets the saved-filter combo take up the spare width of its bar.
            this.cbMyFilters.AutoFillWidth = true;
            // 
            // repcbMyFilters
            // 
            this.repcbMyFilters.AutoHeight = false;
            this.repcbMyFilters.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repcbMyFilters.Name = "repcbMyFilters";
            this.repcbMyFilters.AllowFocused = false;
            this.repcbMyFilters.PopupSizeable = true;
            // 
            // btnSaveQuery
            // 
            this.btnSaveQuery.Caption = "btnSaveFilter";
            this.btnSaveQuery.Hint = "Guardar Filtro";
            this.btnSaveQuery.Id = 19;
            this.btnSaveQuery.ImageIndex = 27;
            this.btnSaveQuery.Name = "btnSaveQuery";
            // 
            // tblChanges
            // 
            this.tblChanges.BarName = "tblChanges";
            this.tblChanges.DockCol = 2;
            this.tblChanges.DockRow = 0;
            this.tblChanges.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tblChanges.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd)});
            this.tblChanges.Offset = 426;
            this.tblChanges.OptionsBar.AllowRename = true;
            this.tblChanges.Text = "Cambios";
            // 
            // btnSave
            // 
            this.btnSave.Caption = "btnSave";
            this.btnSave.Hint = "Guardar Cambios";
            this.btnSave.Id = 12;
            this.btnSave.ImageIndex = 6;
            this.btnSave.ImageIndexDisabled = 6;
            this.btnSave.Name = "btnSave";
            // Ctrl+S raises btnSave_ItemClick just like clicking the button.
            this.btnSave.ItemShortcut = new BarShortcut(System.Windows.Forms.Shortcut.CtrlS);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "btnDelete";
            this.btnDelete.Hint = "Eliminar Registro";
            this.btnDelete.Id = 15;
            this.btnDelete.ImageIndex = 7;
            this.btnDelete.ImageIndexDisabled = 7;
            this.btnDelete.Name = "btnDelete";
            // 
            // btnAdd
            // 
            this.btnAdd.Caption = "btnAdd";
            this.btnAdd.Hint = "Nuevo Registro";
            this.btnAdd.Id = 16;
            this.btnAdd.ImageIndex = 8;
            this.btnAdd.ImageIndexDisabled = 8;
            this.btnAdd.Name = "btnAdd";
            // 
            // ilsSmall
            // 
            this.ilsSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsSmall.ImageStream")));
            this.ilsSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ilsLarge
            // 
            this.ilsLarge.ImageSize = new System.Drawing.Size(16, 16);
            this.ilsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsLarge.ImageStream")));
            this.ilsLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

            //
            // treeList1
            //
            this.trlCls.Location = new System.Drawing.Point(16, 16);
            this.trlCls.Name = "trlCls";
            this.trlCls.Size = new System.Drawing.Size(184, 144);
            this.trlCls.TabIndex = 14;
            this.trlCls.Text = "treeList1";

            //tabFiltarCls
            //


            this.btnCLimpiar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCLimpiar.Location = new System.Drawing.Point(483, 56);
            this.btnCLimpiar.Name = "btnCLimpiar";
            this.btnCLimpiar.TabIndex = 12;
            this.btnCLimpiar.Text = "Limpiar";

            this.btnCAgregar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCAgregar.Location = new System.Drawing.Point(483, 16);
            this.btnCAgregar.Name = "btnCAgregar";
            this.btnCAgregar.TabIndex = 11;
            this.btnCAgregar.Text = "Agregar";

            this.mmCCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mmCCondition.EditValue = "";
            this.mmCCondition.Location = new System.Drawing.Point(216, 48);
            this.mmCCondition.Name = "mmCCondition";
            this.mmCCondition.Size = new System.Drawing.Size(245, 112);
            this.mmCCondition.TabIndex = 10;

            //tabFiltrar
            this.tabFiltrar.Controls.Add(this.btnFEjecutar);
            this.tabFiltrar.Controls.Add(this.btnFLimpiar);
            this.tabFiltrar.Controls.Add(this.btnFAgregar);
            this.tabFiltrar.Controls.Add(this.mmFCondition);
            this.tabFiltrar.Controls.Add(this.txtFValue);
            this.tabFiltrar.Controls.Add(this.cbFOper);
            this.tabFiltrar.Controls.Add(this.cbFColumns);
            // The three panels share bottom docking in row 1, column 0, with the same docked and
            // floating sizes.
            this.tabFiltrar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabFiltrar.DockCaption = "Filtrar";
            this.tabFiltrar.DockCol = 0;
            this.tabFiltrar.DockedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabFiltrar.DockedSize = new System.Drawing.Size(200, 219);
            this.tabFiltrar.DockRow = 1;
            this.tabFiltrar.FloatSize = new System.Drawing.Size(579, 214);
            this.tabFiltrar.Manager = this;
            this.tabFiltrar.Name = "tabFiltrar";
            this.tabFiltrar.ShowCloseButton = true;
            this.tabFiltrar.Size = new System.Drawing.Size(575, 173);
            this.tabFiltrar.TabCaption = "Filtrar";
            this.tabFiltrar.TabIndex = 0;

            //
            //tabOrdenar
            //
            this.tabOrdenar.Controls.Add(this.btnOEjecutar);
            this.tabOrdenar.Controls.Add(this.btnOLimpiar);
            this.tabOrdenar.Controls.Add(this.btnOAgregar);
            this.tabOrdenar.Controls.Add(this.mmOCondition);
            this.tabOrdenar.Controls.Add(this.cbOOper);
            this.tabOrdenar.Controls.Add(this.cbOColumns);
            this.tabOrdenar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabOrdenar.DockCaption = "Ordenar";
            this.tabOrdenar.DockCol = 0;
            this.tabOrdenar.DockedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabOrdenar.DockedSize = new System.Drawing.Size(200, 219);
            this.tabOrdenar.DockRow = 1;
            this.tabOrdenar.FloatSize = new System.Drawing.Size(579, 214);
            this.tabOrdenar.Manager = this;
            this.tabOrdenar.Name = "tabOrdenar";
            this.tabOrdenar.ShowCloseButton = true;
            this.tabOrdenar.Size = new System.Drawing.Size(575, 173);
            this.tabOrdenar.TabIndex = 0;

            //
            //tabFiltarCls
            //
            this.tabFiltarCls.Controls.Add(this.btnCEjecutar);
            this.tabFiltarCls.Controls.Add(this.trlCls);
            this.tabFiltarCls.Controls.Add(this.btnCLimpiar);
            this.tabFiltarCls.Controls.Add(this.btnCAgregar);
            this.tabFiltarCls.Controls.Add(this.mmCCondition);
            this.tabFiltarCls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabFiltarCls.DockCaption = "Filtrar por Clasificación";
            this.tabFiltarCls.DockCol = 0;
            this.tabFiltarCls.DockedBorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabFiltarCls.DockedSize = new System.Drawing.Size(200, 219);
            this.tabFiltarCls.DockRow = 1;
            this.tabFiltarCls.FloatSize = new System.Drawing.Size(579, 214);
            this.tabFiltarCls.Manager = this;
            this.tabFiltarCls.Name = "tabFiltarCls";
            this.tabFiltarCls.ShowCloseButton = true;
            this.tabFiltarCls.Size = new System.Drawing.Size(575, 173);
            this.tabFiltarCls.TabIndex = 0;

            //btnFLimpiar
            this.btnFLimpiar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFLimpiar.Location = new System.Drawing.Point(483, 56);
            this.btnFLimpiar.Name = "btnFLimpiar";
            this.btnFLimpiar.TabIndex = 5;
            this.btnFLimpiar.Text = "Limpiar";

            this.btnFAgregar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFAgregar.Location = new System.Drawing.Point(483, 16);
            this.btnFAgregar.Name = "btnFAgregar";
            this.btnFAgregar.TabIndex = 4;
            this.btnFAgregar.Text = "Agregar";

            this.mmFCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mmFCondition.EditValue = "";
            this.mmFCondition.Location = new System.Drawing.Point(16, 48);
            this.mmFCondition.Name = "mmFCondition";
            this.mmFCondition.Size = new System.Drawing.Size(445, 112);
            this.mmFCondition.TabIndex = 3;
            //
            // txtFValue
            //
            this.txtFValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFValue.EditValue = "";
            this.txtFValue.Location = new System.Drawing.Point(340, 16);
            this.txtFValue.Name = "txtFValue";
            this.txtFValue.Size = new System.Drawing.Size(123, 19);
            this.txtFValue.TabIndex = 2;
            // 
            // cbFOper
            // 
            this.cbFOper.EditValue = "";
            this.cbFOper.Location = new System.Drawing.Point(216, 16);
            this.cbFOper.Name = "cbFOper";
            this.cbFOper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFOper.Properties.DropDownRows = 10;
            this.cbFOper.Properties.PopupSizeable = true;
            this.cbFOper.Size = new System.Drawing.Size(104, 19);
            this.cbFOper.TabIndex = 1;
            // 
            // cbFColumns
            // 
            this.cbFColumns.EditValue = "";
            this.cbFColumns.Location = new System.Drawing.Point(16, 16);
            this.cbFColumns.Name = "cbFColumns";
            this.cbFColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFColumns.Properties.PopupSizeable = true;
            this.cbFColumns.Size = new System.Drawing.Size(184, 19);
            this.cbFColumns.TabIndex = 0;
            //
            //orden
            //

            // 
            // btnoolimpiar
            //
            this.btnOLimpiar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOLimpiar.Location = new System.Drawing.Point(483, 56);
            this.btnOLimpiar.Name = "btnOLimpiar";
            this.btnOLimpiar.TabIndex = 12;
            this.btnOLimpiar.Text = "Limpiar";
            // 
            // btnoagregar
            //
            this.btnOAgregar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOAgregar.Location = new System.Drawing.Point(483, 16);
            this.btnOAgregar.Name = "btnOAgregar";
            this.btnOAgregar.TabIndex = 11;
            this.btnOAgregar.Text = "Agregar";
            // 
            // mmocondition
            // 
            this.mmOCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mmOCondition.EditValue = "";
            this.mmOCondition.Location = new System.Drawing.Point(16, 48);
            this.mmOCondition.Name = "mmOCondition";
            this.mmOCondition.Size = new System.Drawing.Size(445, 112);
            this.mmOCondition.TabIndex = 10;
            // 
            // cboper
            // 
            this.cbOOper.EditValue = "";
            this.cbOOper.Location = new System.Drawing.Point(216, 16);
            this.cbOOper.Name = "cbOOper";
            this.cbOOper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbOOper.Properties.PopupSizeable = true;
            this.cbOOper.Size = new System.Drawing.Size(104, 19);
            this.cbOOper.TabIndex = 8;
            // 
            // cbocolumns
            // 
            this.cbOColumns.EditValue = "";
            this.cbOColumns.Location = new System.Drawing.Point(16, 16);
            this.cbOColumns.Name = "cbOColumns";
            this.cbOColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbOColumns.Properties.PopupSizeable = true;
            this.cbOColumns.Size = new System.Drawing.Size(184, 19);
            this.cbOColumns.TabIndex = 7;
            //
            //paneles genenerales
            //
            //filtrar
            this.btnFEjecutar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFEjecutar.Location = new System.Drawing.Point(483, 96);
            this.btnFEjecutar.Name = "btnFEjecutar";
            this.btnFEjecutar.TabIndex = 7;
            this.btnFEjecutar.Text = "Ejecutar";
            //orden
            this.btnOEjecutar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOEjecutar.Location = new System.Drawing.Point(483, 96);
            this.btnOEjecutar.Name = "btnOEjecutar";
            this.btnOEjecutar.TabIndex = 14;
            this.btnOEjecutar.Text = "Ejecutar";
            //filtracls
            this.btnCEjecutar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCEjecutar.Location = new System.Drawing.Point(483, 96);
            this.btnCEjecutar.Name = "btnCEjecutar";
            this.btnCEjecutar.TabIndex = 15;
            this.btnCEjecutar.Text = "Ejecutar";
            // All three panels start hidden; showFilter later re-shows only Filtrar and Ordenar.
            hideFilter();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCmbColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTxtFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repcbMyFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            // tabFiltrarCls
            //
            ((System.ComponentModel.ISupportInitialize)(this.tabFiltarCls)).EndInit();
            this.tabFiltarCls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trlCls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmCCondition.Properties)).EndInit();
            // tabFiltrar
            //
            ((System.ComponentModel.ISupportInitialize)(this.tabFiltrar)).EndInit();
            this.tabFiltrar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mmFCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFOper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFColumns.Properties)).EndInit();
            // tabOrdenar
            //
            ((System.ComponentModel.ISupportInitialize)(this.tabOrdenar)).EndInit();
            this.tabOrdenar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mmOCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOOper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOColumns.Properties)).EndInit();
        }
        #endregion

        /// <summary>
        /// Hides the three bottom panels; called once at the end of InitializeToolBar.
        /// </summary>
        private void hideFilter()
        {
            this.tabFiltarCls.HideDockWindow();
            this.tabFiltrar.HideDockWindow();
            this.tabOrdenar.HideDockWindow();
        }

        #region PrivateMethods

        /// <summary>
        /// Reloads the bound table with rows start..end of the current query. Constraints are
        /// switched off, and the table is cleared so it holds exactly one page. OnAfterGetData
        /// fires before constraints are restored. If the merged rows break a constraint, turning
        /// EnforceConstraints back on throws; that exception is only written to the console, and
        /// constraints stay off.
        /// </summary>
        private void getData(long start, long end)
        {
            bool oldEnfCons = dataSource.Table.DataSet.EnforceConstraints;
            dataSource.Table.DataSet.EnforceConstraints = false;
            dataSource.Table.Clear();

            // The business layer gets the typed DataSet type, table name, connection name,
            // inclusive window, the freshly merged parameters and queryName; its result is passed
            // together with dataSet to Helpers.Merge.
            Helpers.Merge(bllInstance.getConnTypedDataSet(dataSet.GetType(), dataSource.Table.TableName, connectionName, start, end, joinQueryParams(), queryName), dataSet);

            if (OnAfterGetData != null)
                OnAfterGetData();
            try
            {
                dataSource.Table.DataSet.EnforceConstraints = oldEnfCons;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Gives Filtrar and Ordenar the same GroupId and the same InnerWindows list so they appear
        /// as one tabbed group, then shows them and floats them; tabFiltarCls stays hidden.
        /// </summary>
        private void showFilter()
        {
            this.tabOrdenar.GroupId = new System.Guid("95ad75e9-c1cc-40db-98b5-371ee0f2c128");
            this.tabOrdenar.InnerWindows.AddRange(new DevExpress.XtraBars.BarDockWindow[] {
                this.tabFiltrar, this.tabOrdenar});
            this.tabFiltrar.GroupId = new System.Guid("95ad75e9-c1cc-40db-98b5-371ee0f2c128");
            this.tabFiltrar.InnerWindows.AddRange(new DevExpress.XtraBars.BarDockWindow[] {
            this.tabFiltrar, this.tabOrdenar});
            this.tabOrdenar.ShowDockWindow();
            this.tabFiltrar.ShowDockWindow();
            this.tabFiltrar.DockStyle = BarDockStyle.Float;
            this.tabOrdenar.DockStyle = BarDockStyle.Float;
        }

        /// <summary>
        /// Rebuilds pList from scratch and loads the first page. initPagingValues has to run first
        /// because it empties pList. The quick filter, advanced filter and ORDER BY are then added
        /// under their tags, and btnFirstPage_ItemClick fetches rows 1..pageSize. The wait cursor
        /// is restored even if the fetch throws.
        /// </summary>
        private void runQuery()
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                initPagingValues();
                // Example: a caption that maps to column NAME with text O'Neil adds NAME LIKE
                // '%O''Neil%'; single quotes are doubled so the text stays inside the literal.
                if (cmbColumns.EditValue != null && txtFilter.EditValue != null)
                {
                    string columnName = getFieldNameFromCaption(cmbColumns.EditValue.ToString());
                    pList.AddRecursiveConditionParam(QueryParams.PredefinedTags.ToolbarTag, "AND", columnName, "LIKE", "'%" + txtFilter.EditValue.ToString().Replace("'", "''") + "%'");
                }
                else
                {
                    // With no quick filter, the tag is registered with an empty value.
                    pList.AddReplaceParam(QueryParams.PredefinedTags.ToolbarTag, "");
                }

                string advancedFilter = "";
                // The Filtrar text and the classification text are joined with AND only when both
                // are non-empty: A = 1 and B = 2 give "A = 1 AND B = 2", and either one alone
                // passes through unchanged.
                if (Helpers.ObjToStr(this.mmFCondition.EditValue) != "")
                {
                    advancedFilter = Helpers.ObjToStr(this.mmFCondition.EditValue);
                    if (Helpers.ObjToStr(this.mmCCondition.EditValue) != "")
                    {
                        advancedFilter = advancedFilter + " AND " + Helpers.ObjToStr(this.mmCCondition.EditValue);
                    }
                }
                else
                {
                    if (Helpers.ObjToStr(this.mmCCondition.EditValue) != "")
                    {
                        advancedFilter = Helpers.ObjToStr(this.mmCCondition.EditValue);
                    }
                }
                pList.ReplaceConditionParam(QueryParams.PredefinedTags.AdvancedToolbarTag, advancedFilter);

                pList.AddOrderByParam(QueryParams.PredefinedTags.OrderByToolbarTag, Helpers.ObjToStr(this.mmOCondition.EditValue.ToString()));
                // When Helpers.psocio or Helpers.pdocumento is set, an extra AND clause on SOCIO
                // or DOCUMENTO is registered under its own tag, with quotes doubled.
                if (Helpers.psocio != null)
                {
                    pList.AddOrderByParam(QueryParams.PredefinedTags.PosToolbarTag, " AND SOCIO = '" + Helpers.psocio.ToString().Replace("'", "''") + "'");
                }
                if (Helpers.pdocumento != null)
                {
                    pList.AddOrderByParam(QueryParams.PredefinedTags.RepToolbarTag, " AND DOCUMENTO = '" + Helpers.pdocumento.ToString().Replace("'", "''") + "'");

                }
                // This is runQuery's only fetch: page one, loaded with the parameters just built.
                btnFirstPage_ItemClick(null, null);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// The combos list Helpers.InitCap(Caption), so this applies the same transformation before
        /// comparing and then returns ColumnName. The first match wins; an unknown caption yields
        /// an empty string, which callers place into SQL text unchanged.
        /// </summary>
        private string getFieldNameFromCaption(string caption)
        {
            foreach (DataColumn col in dataSource.Table.Columns)
            {
                if (Helpers.InitCap(col.Caption) == caption)
                {
                    return col.ColumnName;
                }
            }
            return "";
        }

        /// <summary>
        /// Same caption match as getFieldNameFromCaption, but returns the DataColumn itself, or
        /// null when nothing matches.
        /// </summary>
        private DataColumn getDataColumnFromCaption(string caption)
        {
            foreach (DataColumn col in dataSource.Table.Columns)
            {
                if (Helpers.InitCap(col.Caption) == caption)
                {
                    return col;
                }
            }
            return null;
        }

        /// <summary>
        /// Resets the window to 1..pageSize, marks the end as unknown and empties pList, so callers
        /// must add parameters after calling this, not before.
        /// </summary>
        private void initPagingValues()
        {
            recordCount = 0;
            endReached = false;
            startRecord = 1;
            endRecord = pageSize;
            lastRecord = 0;
            pList.Clear();
        }


        /// <summary>
        /// Builds a new list on every call, host parameters first and toolbar parameters after, so
        /// neither source list is changed. pList must already exist; SetDataBinding creates it.
        /// </summary>
        private QueryParams joinQueryParams()
        {
            QueryParams qp = new QueryParams();
            if (externPList != null)
                foreach (ParamBase pb in externPList)
                {
                    qp.AddParamBase(pb);
                }
            foreach (ParamBase pb in pList)
            {
                qp.AddParamBase(pb);
            }
            return qp;
        }


        /// <summary>
        /// Throws when SetDataBinding or DataSource has not supplied a view yet.
        /// </summary>
        private void checkInitBinding()
        {
            if (dataSource == null)
            {
                throw new System.Exception("Debe configurar un DataSource");
            }
        }


        /// <summary>
        /// Extends checkInitBinding with the requirement that bllInstance is set.
        /// </summary>
        private void checkInitConnection()
        {
            checkInitBinding();
            if (bllInstance == null)
            {
                throw new System.Exception("Debe configurar una instancia de la capa de negocios");
            }
        }


        /// <summary>
        /// Recomputes button states and the counter from the absolute position startRecord +
        /// CManager.Position. Example with pageSize 20, startRecord 21, position 3, 20 rows and end
        /// unknown: first and previous page are enabled because 24 &gt; 20, previous record because
        /// 24 &gt; 1, and the caption becomes 24-40....
        /// </summary>
        private void UpdateButtons(object sender, EventArgs e)
        {
            checkInitBinding();
            btnFirstPage.Enabled = btnPreviousPage.Enabled = CManager.Count > 0 && startRecord + CManager.Position > PageSize;
            btnPreviousRecord.Enabled = CManager.Count > 0 && startRecord + CManager.Position > 1;
            // While rows exist and the end is unknown, next and last page stay enabled; once
            // endReached is set they depend on the absolute position compared with recordCount -
            // PageSize.
            btnLastPage.Enabled = btnNextPage.Enabled = (CManager.Count > 0 && !endReached) || startRecord + (CManager.Position == PageSize ? CManager.Position - 1 : CManager.Position) < recordCount - PageSize;
            // Example with the end known, recordCount 27 and startRecord 21: at position 6 the
            // absolute row is 27, so next record is disabled.
            btnNextRecord.Enabled = CManager.Count > 0 && (!endReached || startRecord + CManager.Position != recordCount);
            btnDelete.Enabled = CManager.Count > 0;
            long tmpPos = CManager.Position; tmpPos += startRecord;
            // Once the end is known the caption shows the true total, for example 24-27.
            if (endReached)
            {
                txtCount.Caption = tmpPos.ToString() + "-" + recordCount.ToString();
            }
            else
            {
                lastRecord = System.Math.Max(lastRecord, startRecord + CManager.Count - 1);
                txtCount.Caption = tmpPos.ToString() + "-" + lastRecord.ToString() + "...";
            }
        }


        /// <summary>
        /// Only the outermost call detaches the PositionChanged handler, so nested calls
        /// (SetDataBinding wraps the DataSource setter, which calls this again) do not run
        /// UpdateButtons while the binding is half set.
        /// </summary>
        private void BeginUCInit()
        {
            if (initCount++ == 0)
            {
                if (dataSource != null && eh != null)
                {
                    CManager.PositionChanged -= eh;
                    eh = null;
                }
            }
        }


        /// <summary>
        /// Only the call that brings the depth back to zero reattaches the handler, and only if a
        /// data source exists and nothing is attached yet; it then runs UpdateButtons once.
        /// Example: SetDataBinding takes initCount to 2, the setter returns it to 1, and
        /// SetDataBinding's own final call reaches 0 after pList is ready.
        /// </summary>
        private void EndUCInit()
        {
            if (--initCount == 0)
            {
                if (dataSource != null)
                {
                    if (eh == null)
                    {
                        eh = new System.EventHandler(this.UpdateButtons);
                        CManager.PositionChanged += eh;
                        this.UpdateButtons(null, null);
                    }
                }
            }
        }


        /// <summary>
        /// Fills the column and operator lists, loads the saved filters and starts the first query.
        /// Columns captioned NoCaption or TUPLA, or with a blank caption, are left out. Items are
        /// appended, not replaced, so this runs once per Open.
        /// </summary>
        private void fillColumnsCombo()
        {
            foreach (DataColumn c in dataSource.Table.Columns)
                if (c.Caption != "NoCaption" && c.Caption != "TUPLA" && c.Caption.Trim() != "")
                {
                    repCmbColumns.Items.Add(Helpers.InitCap(c.Caption));
                    cbFColumns.Properties.Items.Add(Helpers.InitCap(c.Caption));
                    cbOColumns.Properties.Items.Add(Helpers.InitCap(c.Caption));
                }
            cbOOper.Properties.Items.Add("Ascendente");
            cbOOper.Properties.Items.Add("Descendente");
            foreach (string s in HOpers.Keys)
                cbFOper.Properties.Items.Add(s);
            // Saved filters are fetched with MODULE_NAME and USER replace parameters and merged
            // into dsFilters with constraints switched off.
            QueryParams pl = new QueryParams();
            pl.AddReplaceParam("MODULE_NAME", this.ModuleName);
            pl.AddReplaceParam("USER", this.User);
            dsFilters.EnforceConstraints = false;
            Helpers.Merge(bllInstance.getConnTypedDataSet(dsFilters.GetType(), dsFilters.CG_USER_FILTERS.TableName, connectionName, pl), dsFilters);
            if (dsFilters.CG_USER_FILTERS.Rows.Count > 0)
            {
                // An empty first entry lets the user pick no saved filter, which
                // cbMyFilters_EditValueChanged treats as clearing every filter field.
                repcbMyFilters.Items.Add("");
                foreach (Filters.CG_USER_FILTERSRow r in dsFilters.CG_USER_FILTERS.Rows)
                {
                    string filter_name = r["FILTER_NAME"].ToString();
                    repcbMyFilters.Items.Add(filter_name);
                }
                // The most recently used filter is reselected. Setting EditValue raises
                // cbMyFilters_EditValueChanged, which loads that filter and runs the query, so
                // runQuery is called directly only when no filter has a LAST_USED date or no
                // filters exist.
                DataRow[] rows = dsFilters.CG_USER_FILTERS.Select("LAST_USED is not null", "LAST_USED DESC");
                if (rows.Length > 0)
                {

                    cbMyFilters.EditValue = rows[0]["FILTER_NAME"].ToString();
                }
                else
                {

                    runQuery();

                }
            }
            else
            {
                runQuery();

            }

        }


        /// <summary>
        /// These three templates in HOpers already wrap the value in quotes, so btnFAgregar_Click
        /// must not quote it again.
        /// </summary>
        private bool isLikeOper(string oper)
        {
            return (oper == "contiene" || oper == "empieza con" || oper == "termina con");
        }


        /// <summary>
        /// Fetches the window and, if it comes back short, works out the total from the offset:
        /// start 21 with 7 rows sets endReached and recordCount 21 + 7 - 1 = 27. The window fields
        /// change only after the fetch returns.
        /// </summary>
        private void nextPage(long pStartRecord, long pEndRecord)
        {
            getData(pStartRecord, pEndRecord);
            if (dataSet.Tables[dataSource.Table.TableName].Rows.Count < pageSize)
            {
                endReached = true;
                recordCount = pStartRecord + dataSet.Tables[dataSource.Table.TableName].Rows.Count - 1;
            }
            startRecord = pStartRecord;
            endRecord = pEndRecord;
            UpdateButtons(null, null);
        }


        /// <summary>
        /// Works like nextPage, but because the window starts at 1 a short result's row count is
        /// itself the total: 13 rows with pageSize 20 gives recordCount 13.
        /// </summary>
        private void firstPage(long pStartRecord, long pEndRecord)
        {
            getData(pStartRecord, pEndRecord);
            if (dataSet.Tables[dataSource.Table.TableName].Rows.Count < pageSize)
            {
                endReached = true;
                recordCount = dataSet.Tables[dataSource.Table.TableName].Rows.Count;
            }
            startRecord = pStartRecord;
            endRecord = pEndRecord;
            UpdateButtons(null, null);
        }


        /// <summary>
        /// The caller has already set recordCount. This marks the end as reached and puts the
        /// cursor on the first loaded row; for example recordCount 95 with pageSize 20 loads window
        /// 75..95.
        /// </summary>
        private void lastPage(long pStartRecord, long pEndRecord)
        {
            getData(pStartRecord, pEndRecord);
            endReached = true;
            startRecord = pStartRecord;
            endRecord = pEndRecord;
            CManager.Position = 0;
            UpdateButtons(null, null);
        }

        /// <summary>
        /// Puts the cursor on the last loaded row, so stepping back record by record across a page
        /// boundary continues from the neighbouring row; endReached is left as it was.
        /// </summary>
        private void previousPage(long pStartRecord, long pEndRecord)
        {
            getData(pStartRecord, pEndRecord);
            startRecord = pStartRecord;
            endRecord = pEndRecord;
            CManager.Position = CManager.Count - 1;
            UpdateButtons(null, null);
        }

        /// <summary>
        /// Applies or clears a saved filter. OnFilterChanging can cancel the change, and in that
        /// case OnFilterChanged is not raised.
        /// </summary>
        private void cbMyFilters_EditValueChanged(object sender, EventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool cancel = false;
                if (OnFilterChanging != null)
                    OnFilterChanging(ref cancel);
                if (cancel)
                    return;
                // Nothing is applied unless saved filters were loaded into the combo.
                if (repcbMyFilters.Items.Count > 0)
                {
                    // Choosing the blank entry empties the quick filter, the Filtrar fields and
                    // the ORDER BY text, then reruns the unfiltered query.
                    if (Helpers.ObjToStr(cbMyFilters.EditValue) == "")
                    {
                        this.cmbColumns.EditValue = null;
                        this.txtFilter.EditValue = null;
                        this.mmFCondition.EditValue = "";
                        this.mmOCondition.EditValue = "";
                        this.cbFColumns.EditValue = "";
                        this.txtFValue.EditValue = "";
                        this.cbFOper.EditValue = "";
                        this.cbMyFilters.EditValue = "";
                        foreach (Filters.CG_USER_FILTERSRow fr in dsFilters.CG_USER_FILTERS.Rows)
                        {
                            // Clearing every LAST_USED date means no filter is preselected on the
                            // next Open, once dsFilters is saved.
                            fr["LAST_USED"] = System.DBNull.Value;
                        }
                        runQuery();
                    }
                    else
                    {
                        // The saved row is found by its exact name; if nothing matches, the memo
                        // fields and the loaded data stay as they were.
                        DataRow[] rows = dsFilters.CG_USER_FILTERS.Select("FILTER_NAME = '" + cbMyFilters.EditValue + "'");
                        if (rows.Length > 0)
                        {
                            this.mmFCondition.EditValue = rows[0]["WHERE_CLAUSE"].ToString();
                            this.mmOCondition.EditValue = rows[0]["ORDERBY_CLAUSE"].ToString();
                            // This stamp marks the filter for reselection next time; it reaches
                            // the store the next time dsFilters changes are sent, at the latest in
                            // Dispose.
                            rows[0]["LAST_USED"] = System.DateTime.Now;
                            runQuery();
                        }
                    }
                }
                // Raised after both branches, and also when no saved filters exist.
                if (OnFilterChanged != null)
                    OnFilterChanged(null);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting this does not reset the current window; the new size takes effect from the next
        /// navigation. btnPagingSize_ItemClick, by contrast, also stores the size and restarts at
        /// record 1.
        /// </summary>
        public int PageSize
        {
            get
            {
                return pageSize;
            }
            set
            {
                pageSize = value;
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

        public EntityClasifications EntityClasifications
        {
            get
            {
                return entityClasifications;
            }
            set
            {
                entityClasifications = value;
            }
        }

        /// <summary>
        /// Reading returns a new merged copy (host parameters, then toolbar parameters), or null at
        /// design time; writing replaces only the host parameters, so what is read back differs
        /// from what was assigned.
        /// </summary>
        public QueryParams QueryParams
        {
            get
            {
                if (!DesignMode)
                    return joinQueryParams();
                else
                    return null;
            }
            set
            {
                externPList = value;
            }
        }

        public string ConnectionName
        {
            get
            {
                return connectionName;
            }
            set
            {
                connectionName = value;
            }
        }

        public string QueryName
        {
            get
            {
                return queryName;
            }
            set
            {
                queryName = value;
            }
        }

        /// <summary>
        /// Open does work only while this is false; setting it back to false lets a later Open run
        /// again.
        /// </summary>
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }


        public string ModuleName
        {
            get
            {
                return moduleName;
            }
            set
            {
                moduleName = value;
            }
        }

        public string ModulePrefix
        {
            get
            {
                return modulePrefix;
            }
            set
            {
                modulePrefix = value;
            }
        }

        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }


        /// <summary>
        /// Absolute 1-based number of the first row in the loaded page; add CManager.Position to
        /// get the current row.
        /// </summary>
        public long StartRecord
        {
            get
            {
                return startRecord;
            }
        }

        #endregion

        #region Data Binding

        /// <summary>
        /// Ignores null and the value already bound. A DataView is paged directly. For a DataTable,
        /// its DefaultView is paged but the binding manager is taken for the table object itself.
        /// The manager comes from the host Form's BindingContext, and any other type throws.
        /// </summary>
        public object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                if (value != null && dataSource != value)
                {
                    BeginUCInit();
                    if (value is DataView)
                    {
                        this.dataSource = value as DataView;
                        this.cManager = this.Form.BindingContext[value];
                    }
                    else
                        if (value is DataTable)
                        {
                            this.dataSource = (value as DataTable).DefaultView;
                            this.cManager = this.Form.BindingContext[value];
                        }
                        else
                            throw new System.Exception("El tipo de datos del DataSource es desconocido.");
                    EndUCInit();
                }
            }
        }


        /// <summary>
        /// Its Position is relative to the loaded page (0..Count-1); add startRecord for the
        /// absolute row number.
        /// </summary>
        public System.Windows.Forms.BindingManagerBase CManager
        {
            get
            {
                return cManager;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Efectúa la apertura completa de la herramienta incluyendo la ejecución de la consulta,
        /// de no ejecutarse esto no muestra los campos para que los usuarios puedan filtrar.
        /// </summary>
        /// <param name="pBllInstance">Instancia de la BLL a utilizar</param>
        /// <param name="pConnName">Nombre de la conexión que desea utilizar</param>
        /// <param name="pExList">Lista de parámetros de consulta, si se opto por utilizar un SP generar el QueryName sino esto no funciona.</param>
        public void Open(IBLL pBllInstance, string pConnName, QueryParams pExList)
        {
            // The active flag turns repeated calls into no-ops. This is the only overload that
            // stores host parameters and calls fillColumnsCombo, which fills the lists and saved
            // filters and triggers the first query; a null connection name falls back to
            // bllInstance.DefaultConnName.
            if (!active)
            {
                active = true;
                externPList = pExList;
                bllInstance = pBllInstance;
                if (pConnName == null)
                    connectionName = bllInstance.DefaultConnName;
                else
                    connectionName = pConnName;
                fillColumnsCombo();
            }
        }

        /// <summary>
        /// Efectúa la apertura completa de la herramienta incluyendo la ejecución de la consulta,
        /// de no ejecutarse esto no muestra los campos para que los usuarios puedan filtrar.
        /// </summary>
        /// <param name="pBllInstance">Instancia de la BLL a utilizar</param>
        public void Open(IBLL pBllInstance)
        {
            // This overload keeps any host parameters already set, uses the default connection and
            // calls runQuery directly, so the column combos and the saved-filter list are not
            // filled here.
            if (!active)
            {
                active = true;
                bllInstance = pBllInstance;
                connectionName = bllInstance.DefaultConnName;
                runQuery();
            }
        }

        /// <summary>
        /// Efectúa la apertura completa de la herramienta incluyendo la ejecución de la consulta,
        /// de no ejecutarse esto no muestra los campos para que los usuarios puedan filtrar.
        /// </summary>
        /// <param name="pBllInstance">Instancia de la BLL a utilizar</param>
        /// <param name="pConnName">Nombre de la conexión que desea utilizar</param>
        public void Open(IBLL pBllInstance, string pConnName)
        {
            // Like the one-argument overload, but with an optional connection name; null falls
            // back to bllInstance.DefaultConnName.
            if (!active)
            {
                active = true;
                bllInstance = pBllInstance;
                if (pConnName == null)
                    connectionName = bllInstance.DefaultConnName;
                else
                    connectionName = pConnName;
                runQuery();
            }
        }


        /// <summary>
        /// Establece la propiedad DataSource que indica que tabla o DataSource (DataView) se desea vincular con el
        /// LLToolbar.
        /// </summary>
        /// <param name="dataSource"></param>
        public void SetDataBinding(object dataSource)
        {
            // Wraps the DataSource assignment in one extra init level so the PositionChanged
            // handler is reattached only after pList exists. An existing pList is emptied even
            // when the same source is passed again, which drops the previous toolbar conditions.
            BeginUCInit();
            DataSource = dataSource;
            if (pList == null)
            {
                pList = new QueryParams();
            }
            else
            {
                pList.Clear();
            }
            EndUCInit();
        }

        /// <summary>
        /// Refresca el filtro en uso
        /// </summary>
        public void Refresh()
        {
            // OnRefreshing can cancel the reload, but OnRefreshed is raised either way. At the end
            // of the data it recounts through btnLastPage_ItemClick; otherwise it refetches the
            // current window, and a short result marks the end with recordCount set to the
            // returned row count.
            bool cancel = false;
            if (OnRefreshing != null) OnRefreshing(ref cancel);
            if (!cancel)
            {
                if (endReached)
                {
                    btnLastPage_ItemClick(null, null);
                }
                else
                {
                    getData(startRecord, endRecord);
                    if (dataSet.Tables[dataSource.Table.TableName].Rows.Count < pageSize)
                    {
                        endReached = true;
                        recordCount = dataSet.Tables[dataSource.Table.TableName].Rows.Count;
                    }
                    UpdateButtons(null, null);
                }
            }
            if (OnRefreshed != null) OnRefreshed(btnRefresh);
        }

        /// <summary>
        /// Muestra la primera página de resultados
        /// </summary>
        public void FirstPage()
        {
            // These wrappers pass null sender and args; the handlers never read them.
            btnFirstPage_ItemClick(null, null);
        }

        /// <summary>
        /// Muestra la última página de resultados
        /// </summary>
        public void LastPage()
        {
            btnLastPage_ItemClick(null, null);
        }

        /// <summary>
        /// Muestra la página siguiente de resultados
        /// </summary>
        public void NextPage()
        {
            btnNextPage_ItemClick(null, null);
        }

        /// <summary>
        /// Muestra la página anterior de resultados
        /// </summary>
        public void PreviousPage()
        {
            btnPreviousPage_ItemClick(null, null);
        }

        /// <summary>
        /// Moverse al siguiente registro de la página
        /// </summary>
        public void NextRecord()
        {
            btnNextRecord_ItemClick(null, null);
        }

        /// <summary>
        /// Moverse al registro anterior de la página
        /// </summary>
        public void PreviousRecord()
        {
            btnPreviousRecord_ItemClick(null, null);
        }

        /// <summary>
        /// Guardar cambios realizados hasta el momento en la fuente de datos
        /// </summary>
        public void SaveData()
        {
            btnSave_ItemClick(null, null);
        }

        #endregion

        /// <summary>
        /// Clears the Filtrar fields and the saved-filter selection, then reruns the query. If
        /// cbMyFilters held a name, clearing it raises cbMyFilters_EditValueChanged, whose blank
        /// branch also empties the quick filter and ORDER BY text and runs the query before the
        /// runQuery call here.
        /// </summary>
        private void btnFLimpiar_Click(object sender, EventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.mmFCondition.EditValue = "";
                this.cbFColumns.EditValue = "";
                this.txtFValue.EditValue = "";
                this.cbFOper.EditValue = "";
                cbMyFilters.EditValue = ""; runQuery();
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Clears the sort fields and the saved-filter selection, then reruns; the same
        /// selection-handler side effect as in btnFLimpiar_Click applies.
        /// </summary>
        private void btnOLimpiar_Click(object sender, EventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.mmOCondition.EditValue = "";
                this.cbOOper.EditValue = "";
                this.cbOColumns.EditValue = "";
                cbMyFilters.EditValue = "";
                runQuery();
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Appends one condition to mmFCondition, joined with AND to any text already there.
        /// Example: column NAME, operator igual a, value O'Neil, on a column that Helpers.IsQuoted
        /// accepts, appends NAME followed by the = template with 'O''Neil' in place of &amp;&amp;.
        /// </summary>
        private void btnFAgregar_Click(object sender, EventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A column and an operator are required; an empty value is accepted and ends up in
                // the template as is.
                if (Helpers.ObjToStr(this.cbFColumns.EditValue.ToString()) == "" || Helpers.ObjToStr(this.cbFOper.EditValue.ToString()) == "")
                {
                    System.Windows.Forms.MessageBox.Show("Debe llenar los valores requeridos");
                    return;
                }
                if (this.mmFCondition.Text != "")
                {
                    this.mmFCondition.Text += " AND ";
                }
                string val = "";
                // The value is quoted only for non-LIKE operators on columns that Helpers.IsQuoted
                // accepts; quotes inside the value are always doubled.
                if (!isLikeOper(this.cbFOper.EditValue.ToString()) && Helpers.IsQuoted(getDataColumnFromCaption(this.cbFColumns.EditValue.ToString())))
                {
                    val = " '" + Helpers.ObjToStr(txtFValue.EditValue).Replace("'", "''") + "'";
                }
                else
                {
                    val = Helpers.ObjToStr(txtFValue.EditValue).Replace("'", "''");
                }
                this.mmFCondition.Text += getFieldNameFromCaption(this.cbFColumns.EditValue.ToString()) + " " + ((string)HOpers[this.cbFOper.EditValue.ToString()]).Replace("&&", val);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Builds the ORDER BY text one column at a time. Example: NAME Ascendente on empty text
        /// gives "ORDER BY NAME ASC", and then AGE Descendente gives "ORDER BY NAME ASC, AGE DESC".
        /// </summary>
        private void btnOAgregar_Click(object sender, EventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (Helpers.ObjToStr(this.cbOColumns.EditValue.ToString()) == "" || Helpers.ObjToStr(this.cbOOper.EditValue.ToString()) == "")
                {
                    System.Windows.Forms.MessageBox.Show("Debe llenar los valores requeridos");
                    return;
                }
                if (Helpers.ObjToStr(this.mmOCondition.EditValue.ToString()) == "")
                {
                    this.mmOCondition.EditValue = "ORDER BY " + getFieldNameFromCaption(this.cbOColumns.EditValue.ToString());
                }
                else
                {
                    this.mmOCondition.EditValue += ", " + getFieldNameFromCaption(this.cbOColumns.EditValue.ToString());
                }
                // Any operator other than Ascendente, including an unexpected one, yields DESC.
                if (Helpers.ObjToStr(this.cbOOper.EditValue.ToString()) == "Ascendente")
                {
                    this.mmOCondition.EditValue += " ASC";
                }
                else
                {
                    this.mmOCondition.EditValue += " DESC";
                }
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Saves the current Filtrar and ORDER BY texts as a named filter; at least one of them
        /// must be non-empty. The dialog starts with the currently selected name.
        /// </summary>
        private void btnSaveQuery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (Helpers.ObjToStr(this.mmFCondition.EditValue) == "" && Helpers.ObjToStr(this.mmOCondition.EditValue) == "")
                {
                    System.Windows.Forms.MessageBox.Show("Debe definir las condiciones del filtro");
                    return;
                }
                dlgSaveFilter dlgNda = new dlgSaveFilter();
                dlgNda.txtFilterName.EditValue = Helpers.ObjToStr(this.cbMyFilters.EditValue);
                if (dlgNda.ShowDialog() == DialogResult.OK && Helpers.ObjToStr(dlgNda.txtFilterName.EditValue) != "")
                {
                    bool newFilter = false;
                    // A name that differs from the current selection adds a new row stamped with
                    // User, ModuleName and the current time; the same name updates the existing
                    // row instead.
                    if (Helpers.ObjToStr(dlgNda.txtFilterName.EditValue) != Helpers.ObjToStr(this.cbMyFilters.EditValue))
                    {
                        dsFilters.CG_USER_FILTERS.AddCG_USER_FILTERSRow(Helpers.ObjToStr(dlgNda.txtFilterName.EditValue),
                                                                    Helpers.ObjToStr(mmFCondition.EditValue),
                                                                    Helpers.ObjToStr(mmOCondition.EditValue),
                                                                    User,
                                                                    ModuleName,
                                                                    "X",
                                                                    System.DateTime.Now,
                                                                    (byte[])null);
                        newFilter = true;
                    }
                    else
                    {
                        // The first row matching the name and module that belongs to this user or
                        // has a null PRIVATE_FILTER is updated; if no row matches, the [0] index
                        // throws.
                        Filters.CG_USER_FILTERSRow cufr = (dsFilters.Tables[0].Select("FILTER_NAME = '" + Helpers.ObjToStr(dlgNda.txtFilterName.EditValue) + "' AND MODULE_NAME = '" + ModuleName + "' AND (USER_ID = '" + User + "' OR PRIVATE_FILTER IS NULL) ")[0]) as Filters.CG_USER_FILTERSRow;
                        cufr.WHERE_CLAUSE = Helpers.ObjToStr(mmFCondition.EditValue);
                        cufr.ORDERBY_CLAUSE = Helpers.ObjToStr(mmOCondition.EditValue);
                    }
                    // Only pending changes are sent, and the set returned by the business layer is
                    // merged back into dsFilters.
                    Helpers.Merge(BllInstance.updateDataSet(dsFilters.GetChanges()), dsFilters);
                    if (newFilter)
                    {
                        // The new name is added and selected, which raises
                        // cbMyFilters_EditValueChanged and reruns the query with the saved text;
                        // DropDownRows grows by one so the list shows the extra entry.
                        repcbMyFilters.Items.Add(Helpers.ObjToStr(dlgNda.txtFilterName.EditValue));
                        cbMyFilters.EditValue = Helpers.ObjToStr(dlgNda.txtFilterName.EditValue);
                        repcbMyFilters.DropDownRows++;
                    }
                }
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnFirstPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Always loads window 1..pageSize, whatever the current position.
                firstPage(1, pageSize);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnPreviousPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                checkInitBinding();
                // Example with pageSize 20: from window 41..60 the Max calls give 21..40; from
                // 1..20 they keep 1..20.
                previousPage(System.Math.Max(1, startRecord - pageSize), System.Math.Max(pageSize, endRecord - pageSize));
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnPreviousRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                checkInitBinding();
                // At the first row of the page, stepping back loads the previous page and lands on
                // its last row.
                if (CManager.Position == 0)
                {
                    btnPreviousPage_ItemClick(sender, e);
                }
                else
                {
                    CManager.Position--;
                }
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnNextRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                checkInitBinding();
                // At the last row of the page, stepping forward loads the next page.
                if (CManager.Position == CManager.Count - 1)
                {
                    btnNextPage_ItemClick(sender, e);
                }
                else
                {
                    CManager.Position++;
                }
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnNextPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                checkInitBinding();
                // Shifts both ends by one page, so 1..20 becomes 21..40; nextPage decides from the
                // result whether the end was reached.
                nextPage(startRecord + pageSize, endRecord + pageSize);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnLastPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The total comes from a separate count call using the same DataSet type, table,
                // merged parameters and QueryName, and lastPage uses it to place the final window.
                recordCount = bllInstance.GetCount(dataSet.GetType(), dataSource.Table.TableName, joinQueryParams(), QueryName);
                lastPage(System.Math.Max(1, recordCount - pageSize), recordCount);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Stores the chosen size through bllInstance.ExecuteSql under SavePageSize and General,
        /// keyed by modulePrefix + moduleName, before applying it. The window is then reset to
        /// 1..pageSize and Refresh reloads it, firing OnRefreshing and OnRefreshed. Int32.Parse
        /// throws if the editor value is not an integer.
        /// </summary>
        private void btnPagingSize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                dlgSavePagingSize dsps = new dlgSavePagingSize();
                dsps.spPagingSize.EditValue = pageSize;
                dsps.ShowDialog();

                if (dsps.DialogResult == DialogResult.OK)
                {
                    QueryParams qp = new QueryParams();
                    qp.AddReplaceParam("MODULE", modulePrefix + moduleName);
                    qp.AddReplaceParam("PAGING_SIZE", dsps.spPagingSize.EditValue.ToString());
                    bllInstance.ExecuteSql("SavePageSize", qp, "General");
                    pageSize = Int32.Parse(dsps.spPagingSize.EditValue.ToString());
                    recordCount = 0;
                    endReached = false;
                    startRecord = 1;
                    endRecord = pageSize;
                    lastRecord = 0;
                    Refresh();
                }
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Refresh();
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// OnUpdating can cancel the save. OnUpdated is raised whether the save was cancelled, had
        /// nothing to send, or succeeded.
        /// </summary>
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool cancel = false;
                if (OnUpdating != null) OnUpdating(ref cancel);
                if (!cancel)
                {
                    if (dataSet.HasChanges())
                    {
                        try
                        {
                            // Only changed rows are sent. Local changes are accepted only when the
                            // returned set reports no row errors; otherwise they stay pending for
                            // another save.
                            DataSet changed = bllInstance.updateConnDataSet(dataSet.GetChanges(), connectionName);
                            if (!changed.HasErrors)
                            {
                                dataSet.AcceptChanges();
                            }
                            else
                            {
                                MessageBox.Show("No se pudieron guardar algunos registros.", "Error al guardar", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        } catch (Exception ex)
                        {
                            // On an exception every local change is discarded with RejectChanges,
                            // then the exception is passed to the caller.
                            dataSet.RejectChanges();
                            throw ex;
                        }
                    }
                }
                if (OnUpdated != null) OnUpdated(btnSave);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// EndCurrentEdit commits any edit in progress before the row at the current page position
        /// is deleted from the view. A row that already exists in the store is only marked deleted
        /// until Save sends it. OnDeleted is raised even if the action was cancelled.
        /// </summary>
        private void btnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool cancel = false;
                if (OnDeleting != null) OnDeleting(ref cancel);
                if (!cancel)
                {
                    CManager.EndCurrentEdit();
                    dataSource.Delete(CManager.Position);
                }
                if (OnDeleted != null) OnDeleted(btnDelete);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// AddNew appends a row to the view, and the cursor moves to it as the last position.
        /// OnAdded is raised even if the action was cancelled.
        /// </summary>
        private void btnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                bool cancel = false;
                if (OnAdding != null) OnAdding(ref cancel);
                if (!cancel)
                {
                    dataSource.AddNew();
                    CManager.Position = CManager.Count - 1;
                }
                if (OnAdded != null) OnAdded(btnAdd);
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Runs the query only when both the quick-filter column and value are set; otherwise it
        /// asks for them and loads nothing.
        /// </summary>
        private void btnRunQuery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                checkInitBinding();
                if (cmbColumns.EditValue != null && txtFilter.EditValue != null)
                {
                    runQuery();
                }
                else
                {
                    MessageBox.Show("Debe seleccionar una columna e indicar un valor");
                }
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Removes only the quick filter. The advanced and ORDER BY texts stay and are applied
        /// again by runQuery.
        /// </summary>
        private void btnClearQuery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                checkInitBinding();
                this.cmbColumns.EditValue = null;
                this.txtFilter.EditValue = null;
                runQuery();
            } finally
            {
                Cursor.Current = crsOld;
            }
        }

        /// <summary>
        /// Shows the Filtrar and Ordenar panels; nothing is queried until one of the Ejecutar
        /// buttons is pressed.
        /// </summary>
        private void btnAdvancedQuery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                showFilter();
            } finally
            {
                Cursor.Current = crsOld;
            }
        }
        /// <summary>
        /// Shared by the three panel Ejecutar buttons; all of them rebuild the whole query from
        /// every field.
        /// </summary>
        private void btnEjecutar_Click(object sender, EventArgs e)
        {
            Cursor crsOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                runQuery();
            } finally
            {
                Cursor.Current = crsOld;
            }
        }


        /// <summary>
        /// Before-events receive a ref bool, and setting it to true skips the action.
        /// </summary>
        public event BeforeActionEventHandler OnUpdating;
        public event BeforeActionEventHandler OnDeleting;
        public event BeforeActionEventHandler OnAdding;
        public event BeforeActionEventHandler OnRefreshing;
        public event BeforeActionEventHandler OnFilterChanging;

        /// <summary>
        /// After-events receive the button whose action ran, or null for OnFilterChanged.
        /// </summary>
        public event AfterActionEventHandler OnUpdated;
        public event AfterActionEventHandler OnDeleted;
        public event AfterActionEventHandler OnAdded;
        public event AfterActionEventHandler OnRefreshed;
        public event AfterActionEventHandler OnFilterChanged;

        /// <summary>
        /// Raised inside getData after each page is merged and before constraints are restored.
        /// </summary>
        public event AfterGetDataEventHandler OnAfterGetData;


    }
}
