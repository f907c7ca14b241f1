/*
 * Lets the user pick the connection schema from the entries read out of Conexiones.xml and stores
 * the choice in the current user's registry. On load, the dataset is filled from the file beside
 * the executable. The row's starting value is CApp.conexion, or the first ConexionDefault row when
 * that is empty. Aceptar commits the grid editor, refuses an empty choice, writes the Conexion
 * value and only then answers OK. Cancelar closes with Cancel and writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Microsoft.Win32;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Configuración: the connection schema the POS logs in to, chosen among those of Conexiones.xml. Aceptar
    /// keeps it as the register's connection (registry value Conexion, which the log-in reads when it opens)
    /// and answers OK; the log-in then takes rowEsquema's value as its schema.
    /// </summary>
    public class frmConfiguration : frmBase
    {
        private VGridControl vgConfiguracion;
        private RepositoryItemLookUpEdit repEsquemas;
        public EditorRow rowEsquema;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;
        private RallaTor.GUI.Conexiones dsConexiones;

        public frmConfiguration()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.vgConfiguracion = new VGridControl();
            this.repEsquemas = new RepositoryItemLookUpEdit();
            this.rowEsquema = new EditorRow();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.dsConexiones = new RallaTor.GUI.Conexiones();
            this.SuspendLayout();
            // 
            // vgConfiguracion
            // 
            this.vgConfiguracion.Location = new Point(12, 12);
            this.vgConfiguracion.Name = "vgConfiguracion";
            this.vgConfiguracion.RecordWidth = 250;
            this.vgConfiguracion.RowHeaderWidth = 130;
            this.vgConfiguracion.RepositoryItems.Add(this.repEsquemas);
            this.vgConfiguracion.Rows.Add(this.rowEsquema);
            this.vgConfiguracion.Size = new Size(396, 60);
            this.vgConfiguracion.TabIndex = 0;
            // 
            // repEsquemas
            // 
            this.repEsquemas.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Descripcion", "Descripción", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near));
            this.repEsquemas.DataSource = this.dsConexiones.Conexion;
            this.repEsquemas.DisplayMember = "Descripcion";
            this.repEsquemas.ValueMember = "Nombre";
            // 
            // rowEsquema
            // 
            this.rowEsquema.Name = "rowEsquema";
            this.rowEsquema.Properties.Caption = "Esquema";
            this.rowEsquema.Properties.RowEdit = this.repEsquemas;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(226, 84);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(88, 26);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(320, 84);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(88, 26);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            // 
            // frmConfiguration
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(420, 122);
            this.Controls.Add(this.vgConfiguracion);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguration";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración";
            this.Load += new EventHandler(this.frmConfiguration_Load);
            this.ResumeLayout(false);
        }

        /// <summary>Lists the connections of Conexiones.xml and shows the register's present one.</summary>
        private void frmConfiguration_Load(object sender, EventArgs e)
        {
            try
            {
                dsConexiones.Clear();
                dsConexiones.ReadXml(CApp.ExeDir + "Conexiones.xml");
            }
            catch (Exception ex)
            {
                // A missing or unreadable file is only logged, so the form still opens; the lookup
                // then lists nothing and has no default rows to fall back on.
                CApp.EventLog.WriteLog(ex);
            }
            string conexion = Helpers.ObjToStr(CApp.conexion);
            // Example: with CApp.conexion empty and the first ConexionDefault row's Default equal
            // to X, the row starts on X; with no default rows it stays empty.
            if (conexion == string.Empty && dsConexiones.ConexionDefault.Count > 0)
                conexion = Helpers.ObjToStr(dsConexiones.ConexionDefault[0]["Default"]);
            // An empty string becomes null so the lookup shows no selection.
            rowEsquema.Properties.Value = conexion == string.Empty ? null : conexion;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // PostEditor pushes the value still in the active editor into rowEsquema; without it,
            // a choice made just before pressing Enter would not be read.
            vgConfiguracion.PostEditor();
            string conexion = Helpers.ObjToStr(rowEsquema.Properties.Value);
            if (conexion == string.Empty)
            {
                CApp.ShowMessage("Seleccione el esquema de conexión", "Configuración", true);
                return;
            }
            try
            {
                // CreateSubKey opens the key or creates it if absent; any failure is shown and the
                // dialog stays open without answering OK.
                RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Telbefen\\POS Retail 8.0.0");
                key.SetValue("Conexion", conexion);
                key.Close();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Configuración", true);
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
