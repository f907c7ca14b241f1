/*
 * Shows the store's deposits in a read-only grid. When the form loads, it asks the business layer
 * for the "PDV"/"ObtDepositos" data set and binds the grid to it. Load errors appear in a message
 * box instead of propagating. Escape and the exit button both dispose the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RallaTor.GUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RallaTor.Tienda.MainForms.Forms.CierreConsol
{
    public class FrmDepositos : RallaTor.GUI.FormBases.frmBase
    {
        private LabelControl labelControl1;
        private PanelControl panelControl13;
        private DevExpress.XtraGrid.GridControl gcDepositos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDepositos;
        private DevExpress.XtraGrid.Columns.GridColumn colJORNADA2;
        private DevExpress.XtraGrid.Columns.GridColumn colMONEDA1;
        private DevExpress.XtraGrid.Columns.GridColumn colMONTO3;
        private DevExpress.XtraGrid.Columns.GridColumn colMONTO_COLONES;
        private DevExpress.XtraGrid.Columns.GridColumn colNO_DEPOSITO;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colJORNADA;
        private PanelControl panelControl3;
        private SimpleButton btnCancelar;
        private System.ComponentModel.IContainer components = null;

        public FrmDepositos()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both binding properties are cleared first, so the grid does not try to match the old
        /// member name against the incoming data set.
        /// </summary>
        private void mCargarDepositos()
        {
            gcDepositos.DataSource = null;
            gcDepositos.DataMember = null;
            using (System.Data.DataSet dataSet = RallaTor.GUI.CApp.bll.getDataSet("PDV", "ObtDepositos"))
            {
                gcDepositos.DataSource = dataSet;
                // For a table with no display expression, DataTable.ToString returns its
                // TableName, so the grid shows the first table whatever it is named.
                gcDepositos.DataMember = dataSet.Tables[0].ToString();
            }
        }

        private void FrmDepositos_Load(object sender, EventArgs e)
        {
            try
            {
                this.mCargarDepositos();
            }
            catch (Exception ex)
            {
                RallaTor.GUI.CApp.ShowMessage(ex.Message, "Depósitos de la Tienda", true);
                return;
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even when the grid has
        /// focus.
        /// </summary>
        private void FrmDepositos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        // Escape goes through the button, so the exit path lives only in
                        // btnCancelar_Click.
                        btnCancelar.PerformClick();
                        break;
                }
            }
            catch (Exception ex)
            {
                RallaTor.GUI.CApp.ShowMessage(ex.Message, "Depósitos de la Tienda", true);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Disposing the form also closes it, so this instance cannot be shown again.
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// colJORNADA2 is left hidden, so JORNADA appears once, through colJORNADA. The footer and
        /// each group footer sum MONTO_COLONES.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDepositos));
            this.labelControl1 = new LabelControl();
            this.panelControl13 = new PanelControl();
            this.gcDepositos = new DevExpress.XtraGrid.GridControl();
            this.gvDepositos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJORNADA2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMONEDA1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMONTO3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMONTO_COLONES = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNO_DEPOSITO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJORNADA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl3 = new PanelControl();
            this.btnCancelar = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).BeginInit();
            this.panelControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDepositos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepositos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.Dock = DockStyle.Top;
            this.labelControl1.Location = new Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(723, 36);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Depósitos de la Tienda";
            // 
            // panelControl13
            // 
            this.panelControl13.Controls.Add(this.gcDepositos);
            this.panelControl13.Dock = DockStyle.Fill;
            this.panelControl13.Location = new Point(0, 36);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Size = new Size(723, 538);
            this.panelControl13.TabIndex = 15;
            // 
            // gcDepositos
            // 
            this.gcDepositos.DataMember = "WMS_V_DEPOSITOS";
            this.gcDepositos.Dock = DockStyle.Fill;
            this.gcDepositos.EmbeddedNavigator.Name = "";
            this.gcDepositos.Location = new Point(2, 2);
            this.gcDepositos.MainView = this.gvDepositos;
            this.gcDepositos.Name = "gcDepositos";
            this.gcDepositos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit4});
            this.gcDepositos.Size = new Size(719, 534);
            this.gcDepositos.TabIndex = 7;
            this.gcDepositos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDepositos});
            // 
            // gvDepositos
            // 
            this.gvDepositos.Appearance.ColumnFilterButton.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvDepositos.Appearance.ColumnFilterButtonActive.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvDepositos.Appearance.DetailTip.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.DetailTip.Options.UseFont = true;
            this.gvDepositos.Appearance.Empty.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.Empty.Options.UseFont = true;
            this.gvDepositos.Appearance.EvenRow.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.EvenRow.Options.UseFont = true;
            this.gvDepositos.Appearance.FilterCloseButton.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvDepositos.Appearance.FilterPanel.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.FilterPanel.Options.UseFont = true;
            this.gvDepositos.Appearance.FixedLine.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.FixedLine.Options.UseFont = true;
            this.gvDepositos.Appearance.FocusedCell.Font = new Font("Arial", 12.25F);
            this.gvDepositos.Appearance.FocusedCell.Options.UseFont = true;
            this.gvDepositos.Appearance.FocusedRow.Font = new Font("Arial", 12.25F);
            this.gvDepositos.Appearance.FocusedRow.Options.UseFont = true;
            this.gvDepositos.Appearance.FooterPanel.Font = new Font("Arial", 13F);
            this.gvDepositos.Appearance.FooterPanel.Options.UseFont = true;
            this.gvDepositos.Appearance.GroupButton.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.GroupButton.Options.UseFont = true;
            this.gvDepositos.Appearance.GroupFooter.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.GroupFooter.Options.UseFont = true;
            this.gvDepositos.Appearance.GroupPanel.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.GroupPanel.Options.UseFont = true;
            this.gvDepositos.Appearance.GroupRow.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.GroupRow.Options.UseFont = true;
            this.gvDepositos.Appearance.HeaderPanel.Font = new Font("Arial", 12.25F, FontStyle.Bold);
            this.gvDepositos.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDepositos.Appearance.HideSelectionRow.Font = new Font("Arial", 12.25F);
            this.gvDepositos.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvDepositos.Appearance.HorzLine.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.HorzLine.Options.UseFont = true;
            this.gvDepositos.Appearance.OddRow.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.OddRow.Options.UseFont = true;
            this.gvDepositos.Appearance.Preview.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.Preview.Options.UseFont = true;
            this.gvDepositos.Appearance.Row.Font = new Font("Arial", 12.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.Row.Options.UseFont = true;
            this.gvDepositos.Appearance.RowSeparator.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.RowSeparator.Options.UseFont = true;
            this.gvDepositos.Appearance.SelectedRow.Font = new Font("Arial", 12.25F);
            this.gvDepositos.Appearance.SelectedRow.Options.UseFont = true;
            this.gvDepositos.Appearance.TopNewRow.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.TopNewRow.Options.UseFont = true;
            this.gvDepositos.Appearance.VertLine.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvDepositos.Appearance.VertLine.Options.UseFont = true;
            this.gvDepositos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJORNADA2,
            this.colMONEDA1,
            this.colMONTO3,
            this.colMONTO_COLONES,
            this.colNO_DEPOSITO,
            this.colJORNADA});
            this.gvDepositos.GridControl = this.gcDepositos;
            this.gvDepositos.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvDepositos.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "MONTO_COLONES", null, "(Total = {0:n})")});
            this.gvDepositos.Name = "gvDepositos";
            this.gvDepositos.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvDepositos.OptionsView.ShowFooter = true;
            this.gvDepositos.OptionsView.ShowGroupPanel = false;
            // 
            // colJORNADA2
            // 
            this.colJORNADA2.Caption = "JORNADA";
            this.colJORNADA2.FieldName = "JORNADA";
            this.colJORNADA2.Name = "colJORNADA2";
            this.colJORNADA2.OptionsColumn.ReadOnly = true;
            // 
            // colMONEDA1
            // 
            this.colMONEDA1.Caption = "MONEDA";
            this.colMONEDA1.FieldName = "MONEDA";
            this.colMONEDA1.Name = "colMONEDA1";
            this.colMONEDA1.OptionsColumn.ReadOnly = true;
            this.colMONEDA1.Visible = true;
            this.colMONEDA1.VisibleIndex = 0;
            // 
            // colMONTO3
            // 
            this.colMONTO3.AppearanceCell.Options.UseTextOptions = true;
            this.colMONTO3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMONTO3.Caption = "MONTO";
            this.colMONTO3.FieldName = "MONTO";
            this.colMONTO3.Name = "colMONTO3";
            this.colMONTO3.OptionsColumn.ReadOnly = true;
            this.colMONTO3.Visible = true;
            this.colMONTO3.VisibleIndex = 1;
            // 
            // colMONTO_COLONES
            // 
            this.colMONTO_COLONES.AppearanceCell.Options.UseTextOptions = true;
            this.colMONTO_COLONES.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMONTO_COLONES.Caption = "MONTO COL.";
            this.colMONTO_COLONES.FieldName = "MONTO_COLONES";
            this.colMONTO_COLONES.Name = "colMONTO_COLONES";
            this.colMONTO_COLONES.OptionsColumn.ReadOnly = true;
            this.colMONTO_COLONES.SummaryItem.DisplayFormat = "{0:#,###0.00}";
            this.colMONTO_COLONES.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMONTO_COLONES.Visible = true;
            this.colMONTO_COLONES.VisibleIndex = 2;
            // 
            // colNO_DEPOSITO
            // 
            this.colNO_DEPOSITO.Caption = "N° DEPOSITO";
            this.colNO_DEPOSITO.FieldName = "NO_DEPOSITO";
            this.colNO_DEPOSITO.Name = "colNO_DEPOSITO";
            this.colNO_DEPOSITO.OptionsColumn.ReadOnly = true;
            this.colNO_DEPOSITO.Visible = true;
            this.colNO_DEPOSITO.VisibleIndex = 3;
            // 
            // colJORNADA
            // 
            this.colJORNADA.Caption = "JORNADA";
            this.colJORNADA.FieldName = "JORNADA";
            this.colJORNADA.Name = "colJORNADA";
            this.colJORNADA.Visible = true;
            this.colJORNADA.VisibleIndex = 4;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("RV_LOW_VALUE", "RV_LOW_VALUE", 98, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None),
            new LookUpColumnInfo("RV_MEANING", "Denominación", 71, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new LookUpColumnInfo("RV_MPCC01", "RV_MPCC01", 65, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None)});
            this.repositoryItemLookUpEdit4.DisplayMember = "RV_MEANING";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.PopupSizeable = false;
            this.repositoryItemLookUpEdit4.ValueMember = "RV_LOW_VALUE";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnCancelar);
            this.panelControl3.Dock = DockStyle.Bottom;
            this.panelControl3.Location = new Point(0, 574);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(723, 79);
            this.panelControl3.TabIndex = 52;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Appearance.Options.UseTextOptions = true;
            this.btnCancelar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCancelar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnCancelar.Image = ((Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new Point(286, 2);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(150, 75);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "[Esc]                                                                                                       Salir";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // FrmDepositos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(227, 239, 255);
            this.ClientSize = new Size(723, 653);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl13);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.labelControl1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDepositos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(this.FrmDepositos_Load);
            this.KeyDown += new KeyEventHandler(this.FrmDepositos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).EndInit();
            this.panelControl13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDepositos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepositos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
