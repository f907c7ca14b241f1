namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    partial class FrmDevolEcom
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblNumOrden = new DevExpress.XtraEditors.LabelControl();
            this.txtNumOrden = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.gcLineas = new DevExpress.XtraGrid.GridControl();
            this.gvLineas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSKU_ALTERNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCRIPCION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCANTIDAD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPRECIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblCantidad = new DevExpress.XtraEditors.LabelControl();
            this.txtCantidad = new DevExpress.XtraEditors.TextEdit();
            this.btnDevolver = new DevExpress.XtraEditors.SimpleButton();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcLineas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLineas)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumOrden
            // 
            this.lblNumOrden.Location = new System.Drawing.Point(12, 16);
            this.lblNumOrden.Name = "lblNumOrden";
            this.lblNumOrden.Text = "Número de orden";
            // 
            // txtNumOrden
            // 
            this.txtNumOrden.Location = new System.Drawing.Point(120, 12);
            this.txtNumOrden.Name = "txtNumOrden";
            this.txtNumOrden.Size = new System.Drawing.Size(200, 20);
            this.txtNumOrden.TabIndex = 0;
            this.txtNumOrden.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumOrden_KeyPress);
            // 
            // btnBuscar
            // 
            this.btnBuscar.AllowFocus = false;
            this.btnBuscar.Location = new System.Drawing.Point(328, 10);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(90, 24);
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // gcLineas
            // 
            this.gcLineas.Location = new System.Drawing.Point(12, 42);
            this.gcLineas.MainView = this.gvLineas;
            this.gcLineas.Name = "gcLineas";
            this.gcLineas.Size = new System.Drawing.Size(560, 260);
            this.gcLineas.TabIndex = 1;
            this.gcLineas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLineas});
            this.gcLineas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcLineas_KeyDown);
            // 
            // gvLineas
            // 
            this.gvLineas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSKU_ALTERNO,
            this.colDESCRIPCION,
            this.colCANTIDAD,
            this.colPRECIO});
            this.gvLineas.GridControl = this.gcLineas;
            this.gvLineas.Name = "gvLineas";
            this.gvLineas.OptionsBehavior.Editable = false;
            this.gvLineas.OptionsView.ShowGroupPanel = false;
            this.gvLineas.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLineas_FocusedRowChanged);
            // 
            // colSKU_ALTERNO
            // 
            this.colSKU_ALTERNO.Caption = "Código";
            this.colSKU_ALTERNO.FieldName = "SKU_ALTERNO";
            this.colSKU_ALTERNO.Name = "colSKU_ALTERNO";
            this.colSKU_ALTERNO.Visible = true;
            this.colSKU_ALTERNO.VisibleIndex = 0;
            this.colSKU_ALTERNO.Width = 110;
            // 
            // colDESCRIPCION
            // 
            this.colDESCRIPCION.Caption = "Descripción";
            this.colDESCRIPCION.FieldName = "DESCRIPCION";
            this.colDESCRIPCION.Name = "colDESCRIPCION";
            this.colDESCRIPCION.Visible = true;
            this.colDESCRIPCION.VisibleIndex = 1;
            this.colDESCRIPCION.Width = 260;
            // 
            // colCANTIDAD
            // 
            this.colCANTIDAD.Caption = "Cantidad";
            this.colCANTIDAD.DisplayFormat.FormatString = "n2";
            this.colCANTIDAD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCANTIDAD.FieldName = "CANTIDAD";
            this.colCANTIDAD.Name = "colCANTIDAD";
            this.colCANTIDAD.Visible = true;
            this.colCANTIDAD.VisibleIndex = 2;
            this.colCANTIDAD.Width = 80;
            // 
            // colPRECIO
            // 
            this.colPRECIO.Caption = "Precio";
            this.colPRECIO.DisplayFormat.FormatString = "n2";
            this.colPRECIO.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPRECIO.FieldName = "PRECIO";
            this.colPRECIO.Name = "colPRECIO";
            this.colPRECIO.Visible = true;
            this.colPRECIO.VisibleIndex = 3;
            this.colPRECIO.Width = 90;
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new System.Drawing.Point(12, 316);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Text = "Cantidad a devolver";
            // 
            // txtCantidad
            // 
            this.txtCantidad.Location = new System.Drawing.Point(136, 312);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Properties.Mask.EditMask = "n2";
            this.txtCantidad.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCantidad.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCantidad.Size = new System.Drawing.Size(100, 20);
            this.txtCantidad.TabIndex = 2;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            // 
            // btnDevolver
            // 
            this.btnDevolver.AllowFocus = false;
            this.btnDevolver.Location = new System.Drawing.Point(372, 308);
            this.btnDevolver.Name = "btnDevolver";
            this.btnDevolver.Size = new System.Drawing.Size(96, 30);
            this.btnDevolver.Text = "[F12] Devolver";
            this.btnDevolver.Click += new System.EventHandler(this.btnDevolver_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.AllowFocus = false;
            this.btnCerrar.Location = new System.Drawing.Point(476, 308);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(96, 30);
            this.btnCerrar.Text = "[Esc] Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // FrmDevolEcom
            // 
            this.ClientSize = new System.Drawing.Size(584, 350);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnDevolver);
            this.Controls.Add(this.txtCantidad);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.gcLineas);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtNumOrden);
            this.Controls.Add(this.lblNumOrden);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDevolEcom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devolución Ecommerce";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDevolEcom_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gcLineas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLineas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblNumOrden;
        private DevExpress.XtraEditors.TextEdit txtNumOrden;
        private DevExpress.XtraEditors.SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcLineas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLineas;
        private DevExpress.XtraGrid.Columns.GridColumn colSKU_ALTERNO;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCRIPCION;
        private DevExpress.XtraGrid.Columns.GridColumn colCANTIDAD;
        private DevExpress.XtraGrid.Columns.GridColumn colPRECIO;
        private DevExpress.XtraEditors.LabelControl lblCantidad;
        private DevExpress.XtraEditors.TextEdit txtCantidad;
        private DevExpress.XtraEditors.SimpleButton btnDevolver;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;
    }
}
