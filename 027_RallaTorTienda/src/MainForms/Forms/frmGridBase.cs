using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The common half of the screens that are a grid over a bottom panel with Salir on its right (Parámetros,
    /// Tasas de Cambio, Reporte CrediCuotas): the subclass names the controls, adds its own to the panel and
    /// fills the grid.
    /// </summary>
    public class frmGridBase : frmBase
    {
        protected DevExpress.XtraGrid.GridControl gcDatos;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvDatos;
        protected PanelControl pnlAcciones;
        protected SimpleButton btnGuardar;
        protected SimpleButton btnSalir;
        protected DataSet dsDatos;

        /// <summary>
        /// Builds the grid (gc + sufijo, gv + sufijo), the bottom panel with the given controls and Salir, and the
        /// form; conGuardar puts a Guardar button on the left that calls Guardar.
        /// </summary>
        protected void CrearPantalla(string nombre, string titulo, string sufijo, Size tamano, bool editable, bool conGuardar, params Control[] acciones)
        {
            this.gcDatos = new DevExpress.XtraGrid.GridControl();
            this.gvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnSalir = new SimpleButton();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            this.gcDatos.Dock = DockStyle.Fill;
            this.gcDatos.MainView = this.gvDatos;
            this.gcDatos.Name = "gc" + sufijo;
            this.gcDatos.TabIndex = 0;
            this.gvDatos.GridControl = this.gcDatos;
            this.gvDatos.Name = "gv" + sufijo;
            this.gvDatos.OptionsBehavior.Editable = editable;
            this.gvDatos.OptionsView.ShowGroupPanel = false;
            if (conGuardar)
            {
                this.btnGuardar = new SimpleButton();
                this.btnGuardar.Location = new Point(12, 10);
                this.btnGuardar.Name = "btnGuardar";
                this.btnGuardar.Size = new Size(100, 26);
                this.btnGuardar.TabIndex = 1;
                this.btnGuardar.Text = "&Guardar";
                this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
                this.pnlAcciones.Controls.Add(this.btnGuardar);
            }
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Controls.AddRange(acciones);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(tamano.Width, 48);
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(tamano.Width - 112, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = conGuardar ? 2 : 1;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            this.CancelButton = this.btnSalir;
            this.ClientSize = tamano;
            this.Controls.Add(this.gcDatos);
            this.Controls.Add(this.pnlAcciones);
            this.Name = nombre;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = titulo;
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Ends the grid's edit and passes each modified row to guardarFila; when every row is saved (guardarFila
        /// gives true) the changes are accepted and true is given. An error is shown under the screen's title.
        /// </summary>
        protected bool GuardarCambios(Func<DataRow, bool> guardarFila)
        {
            try
            {
                gcDatos.BindingContext[dsDatos.Tables[0]].EndCurrentEdit();
                DataTable cambios = dsDatos.Tables[0].GetChanges(DataRowState.Modified);
                if (cambios != null)
                    foreach (DataRow row in cambios.Rows)
                        if (!guardarFila(row))
                            return false;
                dsDatos.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, Text, true);
                return false;
            }
        }

        /// <summary>What Guardar does; the screens with Guardar override it.</summary>
        protected virtual void Guardar()
        {
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Guardar();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
