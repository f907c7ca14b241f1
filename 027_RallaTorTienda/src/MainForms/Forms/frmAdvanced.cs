using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Parámetros (the log-in's "Parametros" option): the parameters of the POS (CG_PARAMETERS) in a grid whose
    /// values can be changed and saved. frmLogin opens it once and keeps it; closing it only hides it.
    /// </summary>
    public class frmAdvanced : frmBase
    {
        private DevExpress.XtraGrid.GridControl gcParametros;
        private DevExpress.XtraGrid.Views.Grid.GridView gvParametros;
        private PanelControl pnlAcciones;
        private SimpleButton btnGuardar;
        private SimpleButton btnSalir;
        private DataSet dsParametros;

        public frmAdvanced()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gcParametros = new DevExpress.XtraGrid.GridControl();
            this.gvParametros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnGuardar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcParametros
            // 
            this.gcParametros.Dock = DockStyle.Fill;
            this.gcParametros.MainView = this.gvParametros;
            this.gcParametros.Name = "gcParametros";
            this.gcParametros.TabIndex = 0;
            // 
            // gvParametros
            // 
            this.gvParametros.GridControl = this.gcParametros;
            this.gvParametros.Name = "gvParametros";
            this.gvParametros.OptionsBehavior.Editable = true;
            this.gvParametros.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnGuardar);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(720, 48);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(12, 10);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 26);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(608, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmAdvanced
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(720, 420);
            this.Controls.Add(this.gcParametros);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frmAdvanced";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Parámetros";
            this.Load += new EventHandler(this.frmAdvanced_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmAdvanced_FormClosing);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmAdvanced_Load(object sender, EventArgs e)
        {
            LlenarGrid();
        }

        /// <summary>The parameters of the POS with their values; only the value can be changed.</summary>
        private void LlenarGrid()
        {
            dsParametros = CApp.bll.getDataSet("General", "Parametros");
            dsParametros.Tables[0].Columns["PARAMETRO"].ReadOnly = true;
            dsParametros.Tables[0].Columns["DESCRIPCION"].ReadOnly = true;
            dsParametros.AcceptChanges();
            gcParametros.DataSource = dsParametros.Tables[0];
        }

        /// <summary>Saves each value changed through CApp.SetParam.</summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                gcParametros.BindingContext[dsParametros.Tables[0]].EndCurrentEdit();
                DataTable cambios = dsParametros.Tables[0].GetChanges(DataRowState.Modified);
                if (cambios != null)
                    foreach (DataRow row in cambios.Rows)
                        CApp.SetParam(Helpers.ObjToStr(row["PARAMETRO"]), Helpers.ObjToStr(row["VALOR"]).Replace("'", "''"));
                dsParametros.AcceptChanges();
                CApp.ShowMessage("Parámetros guardados", "Parámetros");
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Parámetros", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmAdvanced_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
