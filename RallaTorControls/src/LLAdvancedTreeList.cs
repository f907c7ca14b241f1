/*
 * A DevExpress button editor that lets the user pick a value from a hierarchical list shown in a
 * dialog. It also looks up the full data row for a typed value when the editor validates. Both
 * paths build a dlgAdvancedTreeList over the DataView bound to EditValue and load it through the
 * dialog's toolbar, using the BLL instance, connection name and query params set on this control.
 * They then store the chosen row in Tag and raise AfterGetRow. The button and F4 open the dialog,
 * while Validating with a non-empty value runs the lookup without showing it. EditValue must be
 * bound to a DataView before either path runs.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RallaTor.Utils;

namespace RallaTor.Controls
{
    #region Controls.LLAdvancedTreeList
    public class LLAdvancedTreeList : DevExpress.XtraEditors.ButtonEdit
    {
        #region Attributes
        #region Private
        RallaTor.Model.IBLL bllInstance;
        RallaTor.Utils.QueryParams externPList;
        string connectionName;
        /// <summary>
        /// Holds the dialog from the latest open or lookup; each call replaces it with a new
        /// instance.
        /// </summary>
        dlgAdvancedTreeList dlg;
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors
        public LLAdvancedTreeList()
        {
            InitializeComponent();
            // Only the button click is wired here; KeyDown and Validating are wired in
            // InitializeComponent.
            this.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(LLAdvancedTreeList_ButtonClick);
        }
        #endregion
        #endregion

        #region Methods
        #region Overrides
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Component's initialization
        /// Called from constructor
        /// </summary>
        private void InitializeComponent()
        {
            this.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.Properties)).Name = "Properties";
            this.Size = new System.Drawing.Size(75, 20);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LLAdvancedTreeList_KeyDown);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.LLAdvancedTreeList_Validating);
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// BLL Instance
        /// </summary>
        public RallaTor.Model.IBLL BllInstance
        {
            get { return bllInstance; }
            set { bllInstance = value; }
        }
        /// <summary>
        /// Query Params
        /// </summary>
        public RallaTor.Utils.QueryParams QueryParams
        {
            get { return externPList; }
            set { externPList = value; }
        }
        /// <summary>
        /// Connection name
        /// </summary>
        public string ConnectionName
        {
            get { return connectionName; }
            set { connectionName = value; }
        }
        #endregion

        #region Events
        public event AfterGetRowEventHandler AfterGetRow;
        #endregion

        #region Events Methods
        private void OpenListOfValues()
        {
            // EditValue and Tag are saved so a cancelled dialog can restore them.
            object dataValue = this.EditValue;
            object tagValue = base.Tag;
            dlg = new dlgAdvancedTreeList();
            dlg.dataView = base.DataBindings["EditValue"].DataSource as DataView;
            // Emptying the bound table means the dialog shows only the rows loaded by the
            // toolbar's Open call below.
            dlg.dataView.Table.Clear();
            dlg.llToolbar.SetDataBinding(dlg.dataView);
            // Columns are matched by Caption: "Key" becomes the tree's key field, "Value" its
            // parent field and "Display" its preview field. The Display column's caption is then
            // set to its column name.
            foreach (DataColumn dc in dlg.dataView.Table.Columns)
            {
                if (dc.Caption == "Key") dlg.Grid.KeyFieldName = dc.ColumnName;
                if (dc.Caption == "Value") dlg.Grid.ParentFieldName = dc.ColumnName;
                if (dc.Caption == "Display")
                {
                    dlg.Grid.PreviewFieldName = dc.ColumnName;
                    dc.Caption = dc.ColumnName;
                }
            }
            // Columns are generated before the data source is attached.
            dlg.Grid.PopulateColumns();
            dlg.Grid.DataSource = dlg.dataView;
            dlg.llToolbar.Open(this.bllInstance, this.connectionName, this.externPList);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataRowView drv = null;
                // If OK is pressed with no rows, Tag and EditValue keep their current values.
                if (dlg.BindingContext[dlg.dataView].Count > 0)
                {
                    drv = dlg.BindingContext[dlg.dataView].Current as DataRowView;
                    base.Tag = drv.Row;
                    // EditValue takes the string form of the row's field that EditValue is bound
                    // to.
                    this.EditValue = drv.Row[base.DataBindings["EditValue"].BindingMemberInfo.BindingField].ToString();
                }
                // The event is raised even when there is no row; Row is then left unset.
                if (this.AfterGetRow != null)
                {
                    AdvancedListEventArgs aevArgs = new AdvancedListEventArgs();
                    if (dlg.BindingContext[dlg.dataView].Count > 0)
                    {
                        aevArgs.Row = drv.Row;
                    }
                    this.AfterGetRow(this, aevArgs);
                }
            }
            else
            {
                base.Tag = tagValue;
                this.EditValue = dataValue;
            }
        }

        void LLAdvancedTreeList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenListOfValues();
        }

        private void getRow()
        {
            // Initialize QueryParams
            QueryParams savedPList = this.externPList;
            string fieldName = base.DataBindings["EditValue"].BindingMemberInfo.BindingField.ToString();
            QueryParams newParams = new QueryParams();
            // The text is quoted with inner single quotes doubled, e.g. ab'c becomes 'ab''c'.
            string value = "'" + this.EditValue.ToString().Replace("'", "''") + "'";
            // Adds the condition fieldName = value, joined with AND, under the tag for all
            // toolbars.
            newParams.AddRecursiveConditionParam(QueryParams.PredefinedTags.AllToolbarsTag, "AND", fieldName, "=", value);
            this.externPList = newParams;
            // The dialog is never shown here; only its toolbar and binding are used to load
            // matching rows.
            dlg = new dlgAdvancedTreeList();
            dlg.dataView = base.DataBindings["EditValue"].DataSource as DataView;
            dlg.llToolbar.SetDataBinding(dlg.dataView);
            dlg.Grid.DataSource = dlg.dataView;
            dlg.llToolbar.Open(this.bllInstance, this.connectionName, this.externPList);
            this.externPList = savedPList;
            DataRowView drv = null;
            // The current row of the loaded view is taken as the match; with no rows, Tag keeps
            // its old value.
            if (dlg.BindingContext[dlg.dataView].Count > 0)
            {
                drv = dlg.BindingContext[dlg.dataView].Current as DataRowView;
                base.Tag = drv.Row;
            }
            if (this.AfterGetRow != null)
            {
                AdvancedListEventArgs aevArgs = new AdvancedListEventArgs();
                if (dlg.BindingContext[dlg.dataView].Count > 0)
                {
                    aevArgs.Row = drv.Row;
                }
                this.AfterGetRow(this, aevArgs);
            }
        }

        private void LLAdvancedTreeList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Return is handled but does nothing.
                case Keys.Return:
                    break;
                case Keys.F4:
                    OpenListOfValues();
                    break;
            }
        }

        private void LLAdvancedTreeList_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validation never cancels. A non-empty value triggers the row lookup, and an empty
            // one clears EditValue to null.
            if (Helpers.ObjToStr(this.EditValue) != "")
            {
                getRow();
            }
            else
            {
                this.EditValue = null;
            }
        }
        #endregion
    }
    #endregion
}
