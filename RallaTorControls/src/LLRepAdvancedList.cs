/*
 * A DevExpress repository item that refills the DataView bound to actEditor's EditValue, using the
 * toolbar of a dlgAdvancedList. It then copies the found row's fields for the EditValue and Tag
 * bindings into actEditor as text. The ellipsis button and F4 run OpenListOfValues, which lets the
 * user pick a row in the dialog. Enter with text, and validation of a non-empty value, run GetRow,
 * which queries by equality on the bound field without showing the dialog. Both methods raise
 * BeforeButtonClick first and AfterButtonClick last (the dialog path only on OK). CancelValidating
 * decides whether validation is cancelled.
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
    public partial class LLRepAdvancedList: DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        // dlg
        private dlgAdvancedList dlg;
        /// <summary>
        /// Editor values saved when the dialog opens and put back if it is cancelled. The bound
        /// table is not restored.
        /// </summary>
        private object oldEditValue;
        private object oldTag;        

        /// <summary>
        /// The caller's QueryParams, kept while GetRow queries with a copy that carries its condition,
        /// so they can be put back afterwards.
        /// </summary>
        private QueryParams oldExternPList;

        // Member variables
        private IBLL bllInstance;        
        /// <summary>
        /// Used unchanged by the dialog path. GetRow adds its equality condition to a clone of it,
        /// or builds new params when it is null.
        /// </summary>
        private QueryParams externPList;
        private string queryname;
        private string connectionName;

        // Mandatory design objects
        private System.ComponentModel.Container components = null;
       
        // Public
        public bool CancelValidating = false; // When we don't want to use the validating event


        // View to which the editor stays linked
        private object objView;

        // Handlers
        public event AfterButtonClickEventHandler AfterButtonClick;
        public event BeforeButtonClickEventHandler BeforeButtonClick;

        public LLRepAdvancedList():base()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            InitializeComponent();

            ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(LLRepAdvancedList_ButtonClick);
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

        public string QueryName
        {
            get
            {
                return queryname;
            }
            set
            {
                queryname = value;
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
        /// The last dialog created by either method, or null before the first call.
        /// </summary>
        public dlgAdvancedList DlgAdvancedList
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
            // LLRepAdvancedList
            // 
            
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LLRepAdvancedList_KeyDown);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.LLRepAdvancedList_Validating);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// BeforeButtonClick runs before the editor's values are saved, so values a handler sets
        /// are the ones a cancel restores.
        /// </summary>
        public void OpenListOfValues()
        {
            if (BeforeButtonClick != null)
            {
                BeforeButtonClick();
            }

            oldEditValue = actEditor.EditValue;
			oldTag = actEditor.Tag;
            

            dlg = new dlgAdvancedList();

            dlg.dataView = actEditor.DataBindings["EditValue"].DataSource as DataView;
            // The bound table is emptied and left for the toolbar's Open to refill.
            dlg.dataView.Table.Clear();
            dlg.llToolbar.SetDataBinding(dlg.dataView);

            dlg.Grid.DataSource = dlg.dataView;

            // Only this path passes QueryName to the toolbar.
            dlg.llToolbar.QueryName = this.queryname;
            dlg.llToolbar.Open(bllInstance, connectionName, externPList);
            

           if (dlg.ShowDialog() == DialogResult.OK)
            {
                // With no rows the editor keeps its values, but AfterButtonClick is still raised.
                if (dlg.BindingContext[dlg.dataView].Count > 0)
                {
                    if (actEditor != null)
                    {
                        DataRowView row = dlg.BindingContext[dlg.dataView].Current as DataRowView;

                        actEditor.EditValue = Convert.ToString(row.Row[actEditor.DataBindings["EditValue"].BindingMemberInfo.BindingField]);
                        // Tag takes the text of the column the editor's Tag binding maps to, so
                        // the editor needs both an EditValue binding and a Tag binding.
                        actEditor.Tag = Convert.ToString(row.Row[actEditor.DataBindings["Tag"].BindingMemberInfo.BindingField]);
                    }
                }

                if (AfterButtonClick != null)
                {
                    AfterButtonClick();
                }
            }
            else
            {
                if (actEditor!=null)
                {
					actEditor.Tag = oldTag;
                    actEditor.EditValue = oldEditValue;
                }
            }

        }

        private void LLRepAdvancedList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the ellipsis button opens the dialog; any other button on the item does nothing
            // here.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                OpenListOfValues();
            }
        }

        /// <summary>
        /// Finds the row whose bound field equals the editor's value without showing the dialog. On
        /// a match, the typed value is replaced by the stored field text.
        /// </summary>
        public void GetRow()            
        {
            if (BeforeButtonClick != null)
            {
                BeforeButtonClick();
            }

            dlg = new dlgAdvancedList();

            string edField = actEditor.DataBindings["EditValue"].BindingMemberInfo.BindingField.ToString();
            // Wrapped in quotes with inner apostrophes doubled, so O'Hara becomes 'O''Hara'.
            string edValue = "'" + actEditor.EditValue.ToString().Replace("'", "''") + "'";           

            if (externPList == null)
			{
                QueryParams allqp = new QueryParams();

                // Without caller params, the query has just this one AND condition.
                allqp.AddRecursiveConditionParam(QueryParams.PredefinedTags.AllToolbarsTag, "AND", edField, "=", edValue);

                this.externPList = allqp;
			}
			else
			{
                this.oldExternPList = this.externPList;
                this.externPList = this.externPList.Clone();

                // The condition is added to the clone; the caller's own object is what gets restored.
                this.externPList.AddRecursiveConditionParam(QueryParams.PredefinedTags.AllToolbarsTag, "AND", edField, "=", edValue);
			}

            dlg.dataView = actEditor.DataBindings["EditValue"].DataSource as DataView;
            dlg.dataView.Table.Clear();
            dlg.llToolbar.SetDataBinding(dlg.dataView);
            dlg.llToolbar.Open(bllInstance, connectionName, externPList);

            dlg.Grid.DataSource = dlg.dataView;

            this.externPList = this.oldExternPList;
                        
            

            // A match fills the editor. With no match the typed text stays, and AfterButtonClick
            // runs in either case.
            if (dlg.BindingContext[dlg.dataView].Count > 0)
            {
                DataRowView row = dlg.BindingContext[dlg.dataView].Current as DataRowView;

                if (actEditor != null)
                {
                    actEditor.EditValue = Convert.ToString(row.Row[actEditor.DataBindings["EditValue"].BindingMemberInfo.BindingField]);
                    actEditor.Tag = Convert.ToString(row.Row[actEditor.DataBindings["Tag"].BindingMemberInfo.BindingField]);
                }

            }

            if (AfterButtonClick != null)
            {
                AfterButtonClick();
            }

        }

        private void LLRepAdvancedList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:                    
                    // Enter on empty text does nothing, whereas validation clears the value.
                    if(actEditor.Text != "")
                    {
                        GetRow();
                    }
                    break;
                case Keys.F4:
                    OpenListOfValues();
                    break;
            }

        }

        private void LLRepAdvancedList_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A non-empty value is looked up. An empty one becomes null rather than an empty
            // string.
            if (Helpers.ObjToStr(actEditor.EditValue) != "")
            {
                GetRow();
            }
            else
            {
				actEditor.EditValue = null;
            }

            // When CancelValidating is true, every validation is cancelled. In Windows Forms that
            // keeps focus in the editor whatever the lookup found.
            e.Cancel = CancelValidating;
        }

        #endregion Methods
    }
}
