/*
 * A DevExpress ButtonEdit that finds a row for its value by refilling the DataView its EditValue
 * is bound to, using the toolbar of a dlgAdvancedList. The button and F4 run OpenListOfValues,
 * which shows the dialog so the user can pick a row. Enter, and validation of a non-empty value,
 * run GetRow, which queries by equality on the bound field without showing the dialog. Both paths
 * clear the bound table, let the toolbar's Open reload it with BllInstance, ConnectionName and
 * query params, put the current row into Tag (the dialog path only on OK) and raise AfterGetRow.
 * Both need an EditValue binding whose source is a DataView.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RallaTor.Model;
using System.ComponentModel.Design;
using RallaTor.Utils;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using RallaTor.Controls.Dialogs;

namespace RallaTor.Controls
{
    public class LLAdvancedList : DevExpress.XtraEditors.ButtonEdit        
    {
        private System.ComponentModel.Container components = null;

        public event BeforeGetRowEventHandler BeforeGetRow;
        public event AfterGetRowEventHandler AfterGetRow;

        private IBLL bllInstance;       
        /// <summary>
        /// The caller's query params. GetRow swaps in its own params for the query and then puts
        /// these back.
        /// </summary>
        private QueryParams externPList;
        /// <summary>
        /// GetRow resets this before raising BeforeGetRow, so a handler that sets QPResult supplies
        /// the params GetRow uses in place of its built condition.
        /// </summary>
        private QueryParams qpResult;

        private string connectionName;

        /// <summary>
        /// Holds the last dialog created; each call makes a new one.
        /// </summary>
        private dlgAdvancedList dlg;

        

        public LLAdvancedList():base()
        {
            InitializeComponent();

            ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(LLAdvancedList_ButtonClick);
        }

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
            this.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Properties.Name = "Properties";
            // 
            // LLAdvancedList
            // 
            this.Size = new System.Drawing.Size(75, 20);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LLAdvancedList_KeyDown);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.LLAdvancedList_Validating);
        }

        public RallaTor.Model.IBLL BllInstance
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

        public QueryParams QPResult
        {
            get
            {
                return qpResult;
            }
            set
            {
                qpResult = value;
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

        private void OpenListOfValues()
        {

            // Kept so that cancelling the dialog puts the field and its rows back as they were.
            object oldEditValue = EditValue;
            object oldTag = Tag;
            

            dlg = new dlgAdvancedList();

            dlg.dataView = DataBindings["EditValue"].DataSource as DataView;
            // A copy is needed because the live table is cleared just below and refilled by the
            // toolbar.
            DataTable oldRows = dlg.dataView.Table.Copy();
            // The old Tag is kept by position because Clear and Merge leave the table holding new
            // DataRow objects. The index is -1 when Tag was not a row of this table.
            int oldTagIndex = dlg.dataView.Table.Rows.IndexOf(oldTag as DataRow);
            dlg.dataView.Table.Clear();
            dlg.llToolbar.SetDataBinding(dlg.dataView);

            dlg.Grid.DataSource = dlg.dataView;

            dlg.llToolbar.Open(bllInstance, connectionName, externPList);
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                DataRowView row = null;
                // The dialog binding's current row is the choice. With no rows, Tag and EditValue
                // keep their values.
                if (dlg.BindingContext[dlg.dataView].Count > 0)
                {                
                    row = dlg.BindingContext[dlg.dataView].Current as DataRowView;

                    this.Tag = row.Row;
                    // EditValue becomes the text of the column that the EditValue binding maps to.
                    this.EditValue = Convert.ToString(row.Row[DataBindings["EditValue"].BindingMemberInfo.BindingField]);
                }

                // Raised on OK even when nothing came back; args.Row is then left unset.
                if (AfterGetRow != null)
                {
                    AdvancedListEventArgs args = new AdvancedListEventArgs();

                    if (dlg.BindingContext[dlg.dataView].Count > 0)
                    {
                        args.Row = row.Row;
                    }

                    AfterGetRow(this, args);
                }
            }
            else
            {
                dlg.dataView.Table.Clear();
                dlg.dataView.Table.Merge(oldRows);
                // If Tag was the row at index 3, it now points at Rows[3] of the restored table.
                // With -1, the old object is put back as it was.
                this.Tag = oldTagIndex < 0 ? oldTag : dlg.dataView.Table.Rows[oldTagIndex];
                this.EditValue = oldEditValue;                
            }
        }

        private void LLAdvancedList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenListOfValues();
        }

        /// <summary>
        /// Loads the matching row without showing the dialog. Only Tag and the event receive the
        /// row, and EditValue stays as typed.
        /// </summary>
        public void GetRow()
        {
            qpResult = null;

            string edField = DataBindings["EditValue"].BindingMemberInfo.BindingField.ToString();
            // The value is wrapped in quotes and inner apostrophes are doubled, so O'Hara becomes
            // 'O''Hara'.
            string edValue = "'" + this.EditValue.ToString().Replace("'", "''") + "'";            

            if (BeforeGetRow != null)
            {
                // Handlers receive the quoted value as sender and null event args.
                BeforeGetRow(edValue, null);
            }

            // Saved so the restore after Open can bring back the caller's params.
            QueryParams qp = this.externPList;            

            if (qpResult == null)
			{
                QueryParams allqp = new QueryParams();

                // Only this equality condition is used; the caller's params are not combined with
                // it.
                allqp.AddRecursiveConditionParam(QueryParams.PredefinedTags.AllToolbarsTag, "AND", edField, "=", edValue);

                this.externPList = allqp;
			}
			else
			{
                this.externPList = qpResult;
			}

            dlg = new dlgAdvancedList();

            dlg.dataView = DataBindings["EditValue"].DataSource as DataView;
            // As in the dialog path, the table is cleared here before the query.
            dlg.dataView.Table.Clear();
            dlg.llToolbar.SetDataBinding(dlg.dataView);

            dlg.Grid.DataSource = dlg.dataView;

            dlg.llToolbar.Open(bllInstance, connectionName, externPList);

            // Restored right after Open, so the swapped params apply to this one query only.
            this.externPList = qp;
                        
            DataRowView row = null;

            // With no rows, Tag keeps its value and AfterGetRow gets args with no Row.
            if (dlg.BindingContext[dlg.dataView].Count > 0)
            {
                row = dlg.BindingContext[dlg.dataView].Current as DataRowView;
                this.Tag = row.Row;                                
            }

            if (AfterGetRow != null)
            {
                AdvancedListEventArgs args = new AdvancedListEventArgs();

                if (dlg.BindingContext[dlg.dataView].Count > 0)
                {
                    args.Row = row.Row;
                }

                AfterGetRow(this, args);
            }            

        }

        private void LLAdvancedList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    GetRow();
                    break;
                case Keys.F4:
                    OpenListOfValues();
                    break;
            }
        }

        private void LLAdvancedList_Validating(object sender, CancelEventArgs e)
        {
            // A non-empty value is looked up at once. An empty one is stored as null, not as an
            // empty string.
            if (Helpers.ObjToStr(EditValue) != "")
            {
                GetRow();
            }
            else
            {
                this.EditValue = null;
            }
        }
    }
}
