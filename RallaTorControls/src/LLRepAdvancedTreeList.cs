/*
 * A DevExpress repository item that lets the user pick a row from a tree shown in a
 * dlgAdvancedTreeList. The tree shows the DataView bound to actEditor's EditValue, and the
 * dialog's toolbar loads it with BllInstance, ConnectionName and QueryParams. The tree's key,
 * parent and preview fields come from columns captioned Key, Value and Display. On OK, the chosen
 * row's fields for the editor's EditValue and Tag bindings are written into actEditor as text and
 * AfterButtonClick is raised. On cancel, the saved values are put back. Any button and F4 open the
 * dialog, and validation turns an empty value into null.
 */
using System;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;
using RallaTor.Utils;
using RallaTor.Model;
using System.Data;
using RallaTor.Controls.Dialogs;

namespace RallaTor.Controls
{
    public partial class LLRepAdvancedTreeList : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        // dlg
        private dlgAdvancedTreeList dlg;
        /// <summary>
        /// Saved on each open so a cancelled dialog can put them back.
        /// </summary>
        private object oldEditValue;
        private object oldTag;

        /// <summary>
        /// getRow fills this with a copy of the params, taken before the lookup condition is added,
        /// when QueryParams is set.
        /// </summary>
        private QueryParams oldExternPList;

        // Member variables
        private IBLL bllInstance;
        private QueryParams externPList;
        private string connectionName;

        // Mandatory design objects
        private System.ComponentModel.Container components = null;


        // View to which the editor stays linked
        private object objView;

        // Handlers
        public event AfterButtonClickEventHandler AfterButtonClick;

        public LLRepAdvancedTreeList()
            : base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            InitializeComponent();

            ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(LLRepAdvancedTreeList_ButtonClick);
        }

        #region Properties

        public object GridView
        {
            get
            {
                return objView;
            }

            set
            {
                objView = value;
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

        public QueryParams QueryParams
        {
            get
            {
                return externPList;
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

        /// <summary>
        /// The last dialog created, or null before the first one.
        /// </summary>
        public dlgAdvancedTreeList DlgAdvancedTreeList
        {
            get
            {
                return dlg;
            }
        }

        #endregion

        #region Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // LLRepAdvancedTreeList
            // 
            
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LLRepAdvancedTreeList_KeyDown);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.LLRepAdvancedTreeList_Validating);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Unlike the list item, this raises no before-event and passes no query name to the
        /// toolbar.
        /// </summary>
        public void OpenListOfValues()
        {
            oldEditValue = actEditor.EditValue;
            oldTag = actEditor.Tag;


            dlg = new dlgAdvancedTreeList();

            dlg.dataView = actEditor.DataBindings["EditValue"].DataSource as DataView;
            // Rows are cleared, but the columns remain for the caption loop below.
            dlg.dataView.Table.Clear();
            dlg.llToolbar.SetDataBinding(dlg.dataView);

            // Captions must match exactly, and when two columns share a caption the later one
            // wins. For example, a column captioned Value becomes the tree's parent field.
            foreach (DataColumn dc in dlg.dataView.Table.Columns)
            {
                if (dc.Caption == "Key") dlg.Grid.KeyFieldName = dc.ColumnName;
                if (dc.Caption == "Value") dlg.Grid.ParentFieldName = dc.ColumnName;
                if (dc.Caption == "Display")
                {
                    dlg.Grid.PreviewFieldName = dc.ColumnName;                    
                }
            }

            dlg.Grid.DataSource = dlg.dataView;

            dlg.llToolbar.Open(this.bllInstance, connectionName, externPList);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // AfterButtonClick is raised only on OK with a row, not when the dialog returns
                // nothing.
                if (dlg.BindingContext[dlg.dataView].Count > 0)
                {
                    DataRowView row = dlg.BindingContext[dlg.dataView].Current as DataRowView;

                    actEditor.EditValue = Convert.ToString(row.Row[actEditor.DataBindings["EditValue"].BindingMemberInfo.BindingField]);
                    // Tag takes the text of the column the Tag binding maps to, so both bindings
                    // must exist.
                    actEditor.Tag = Convert.ToString(row.Row[actEditor.DataBindings["Tag"].BindingMemberInfo.BindingField]);

                    if (AfterButtonClick != null)
                    {
                        AfterButtonClick();
                    }
                }
            }
            else
            {
                // Cancel restores the editor's values but not the cleared table.
                actEditor.Tag = oldTag;
                actEditor.EditValue = oldEditValue;
            }

        }

        private void LLRepAdvancedTreeList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenListOfValues();
        }

        /// <summary>
        /// Queries for the row whose bound field equals the editor's value without showing the
        /// dialog. On a match, it copies both bound fields into the editor and raises
        /// AfterButtonClick.
        /// </summary>
        private void getRow()
        {
            dlg = new dlgAdvancedTreeList();

            string edField = actEditor.DataBindings["EditValue"].BindingMemberInfo.BindingField.ToString();
            // Wrapped in quotes with apostrophes doubled, so the value can sit inside the
            // condition's quotes.
            string edValue = "'" + actEditor.EditValue.ToString().Replace("'", "''") + "'";

            if (externPList == null)
            {
                QueryParams allqp = new QueryParams();

                // With no params set, the query holds only this equality condition.
                allqp.AddRecursiveConditionParam(QueryParams.PredefinedTags.AllToolbarsTag, "AND", edField, "=", edValue);

                this.externPList = allqp;
            }
            else
            {
                // The copy is taken before the condition is added, so the restore below leaves the
                // field without it.
                this.oldExternPList = this.externPList.Clone();

                this.externPList.AddRecursiveConditionParam(QueryParams.PredefinedTags.AllToolbarsTag, "AND", edField, "=", edValue);
            }

            dlg.dataView = actEditor.DataBindings["EditValue"].DataSource as DataView;
            dlg.llToolbar.SetDataBinding(dlg.dataView);
            dlg.llToolbar.Open(this.bllInstance, connectionName, externPList);

            dlg.Grid.DataSource = dlg.dataView;

            this.externPList = this.oldExternPList;


            // With no match, the editor keeps the typed value and no event is raised.
            if (dlg.BindingContext[dlg.dataView].Count > 0)
            {
                DataRowView row = dlg.BindingContext[dlg.dataView].Current as DataRowView;

                actEditor.EditValue = Convert.ToString(row.Row[actEditor.DataBindings["EditValue"].BindingMemberInfo.BindingField]);
                actEditor.Tag = Convert.ToString(row.Row[actEditor.DataBindings["Tag"].BindingMemberInfo.BindingField]);

                if (AfterButtonClick != null)
                {
                    AfterButtonClick();
                }

            }
        }

        private void LLRepAdvancedTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    break;
                case Keys.F4:
                    OpenListOfValues();
                    break;
            }

        }

        private void LLRepAdvancedTreeList_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Helpers.ObjToStr(actEditor.EditValue) != "")
            {
            }
            else
            {
                // An empty value is stored as null rather than as empty text.
                actEditor.EditValue = null;
            }
        }

        #endregion Methods
    }
}
