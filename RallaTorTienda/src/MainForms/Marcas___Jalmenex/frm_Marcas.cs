/*
 * Records attendance in three steps. A password typed in the top panel is turned into a user, that
 * user's open mark is checked, and an entry or exit is written. After a write, the grid of the
 * day's marks from "MarcasDia" is reloaded. Both buttons run Marcar, which calls Usuario first,
 * and every error ends as a message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Marcas___Jalmenex
{
    /// <summary>
    /// Asistencia: a user marks his entry or his exit with his password, and today's marks are listed.
    /// An entry needs no mark left open, an exit closes the open one.
    /// </summary>
    public class frm_Marcas : frmBase
    {
        private PanelControl pnlMarca;
        private LabelControl lblPassword;
        private TextEdit txtPassword;
        private SimpleButton btnEntrada;
        private SimpleButton btnSalida;
        private DevExpress.XtraGrid.GridControl gcMarcas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMarcas;
        private PanelControl pnlAcciones;
        private SimpleButton btnSalir;
        private DataSet dsMarcas;

        public frm_Marcas()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlMarca = new PanelControl();
            this.lblPassword = new LabelControl();
            this.txtPassword = new TextEdit();
            this.btnEntrada = new SimpleButton();
            this.btnSalida = new SimpleButton();
            this.gcMarcas = new DevExpress.XtraGrid.GridControl();
            this.gvMarcas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnSalir = new SimpleButton();
            this.pnlMarca.SuspendLayout();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMarca
            // 
            this.pnlMarca.Controls.Add(this.lblPassword);
            this.pnlMarca.Controls.Add(this.txtPassword);
            this.pnlMarca.Controls.Add(this.btnEntrada);
            this.pnlMarca.Controls.Add(this.btnSalida);
            this.pnlMarca.Dock = DockStyle.Top;
            this.pnlMarca.Name = "pnlMarca";
            this.pnlMarca.Size = new Size(560, 44);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(12, 14);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Contraseña";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(90, 11);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(160, 20);
            this.txtPassword.TabIndex = 0;
            // 
            // btnEntrada
            // 
            this.btnEntrada.Location = new Point(260, 8);
            this.btnEntrada.Name = "btnEntrada";
            this.btnEntrada.Size = new Size(90, 26);
            this.btnEntrada.TabIndex = 1;
            this.btnEntrada.Text = "&Entrada";
            this.btnEntrada.Click += new EventHandler(this.btnEntrada_Click);
            // 
            // btnSalida
            // 
            this.btnSalida.Location = new Point(356, 8);
            this.btnSalida.Name = "btnSalida";
            this.btnSalida.Size = new Size(90, 26);
            this.btnSalida.TabIndex = 2;
            this.btnSalida.Text = "Sa&lida";
            this.btnSalida.Click += new EventHandler(this.btnSalida_Click);
            // 
            // gcMarcas
            // 
            this.gcMarcas.Dock = DockStyle.Fill;
            this.gcMarcas.MainView = this.gvMarcas;
            this.gcMarcas.Name = "gcMarcas";
            this.gcMarcas.TabIndex = 3;
            // 
            // gvMarcas
            // 
            this.gvMarcas.GridControl = this.gcMarcas;
            this.gvMarcas.Name = "gvMarcas";
            this.gvMarcas.OptionsBehavior.Editable = false;
            this.gvMarcas.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(560, 48);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(448, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frm_Marcas
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(560, 360);
            this.Controls.Add(this.gcMarcas);
            this.Controls.Add(this.pnlMarca);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "frm_Marcas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Asistencia";
            this.Load += new EventHandler(this.frm_Marcas_Load);
            this.pnlMarca.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frm_Marcas_Load(object sender, EventArgs e)
        {
            // LlenarGrid catches its own errors, so a failed load shows a message and the form
            // still opens.
            LlenarGrid();
        }

        private void LlenarGrid()
        {
            try
            {
                dsMarcas = CApp.bll.getDataSet("PDV", "MarcasDia");
                gcMarcas.DataSource = dsMarcas.Tables[0];
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Asistencia", true);
            }
        }

        /// <summary>The user of the password typed (through "seguridad"), or empty.</summary>
        private string Usuario()
        {
            QueryParams qp = new QueryParams();
            // Each single quote typed in the password is doubled before it goes into the query
            // text, so a'b becomes a''b.
            qp.AddReplaceParam("PASSWORD", Helpers.ObjToStr(txtPassword.EditValue).Replace("'", "''"));
            string usuario = Helpers.ObjToStr(CApp.bll.GetSingleValue("seguridad", qp, "General", true));
            if (usuario == string.Empty)
                CApp.ShowMessage("Usuario no válido!", "Asistencia", true);
            // The box is cleared after every attempt, valid or not, so the next user starts with
            // it empty.
            txtPassword.EditValue = null;
            return usuario;
        }

        private void Marcar(bool entrada)
        {
            try
            {
                string usuario = Usuario();
                // Usuario has already shown the invalid-user message, so this returns without
                // another one.
                if (usuario == string.Empty)
                    return;
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("USUARIO", usuario);
                // Any count above zero means an open mark: with 1 an entry is refused, and with 0
                // an exit is refused.
                bool abierta = Helpers.ObjToInt64(CApp.bll.GetSingleValue("MarcaAbierta", qp, "PDV")) > 0;
                if (entrada && abierta)
                {
                    CApp.ShowMessage("El usuario " + usuario + " ya marcó su entrada", "Asistencia", true);
                    return;
                }
                if (!entrada && !abierta)
                {
                    CApp.ShowMessage("El usuario " + usuario + " no ha marcado su entrada", "Asistencia", true);
                    return;
                }
                // The same USUARIO parameter feeds the write, and the grid is reloaded so the new
                // mark shows at once.
                CApp.bll.ExecuteSql(entrada ? "MarcaEntrada" : "MarcaSalida", qp, "PDV");
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Asistencia", true);
            }
        }

        private void btnEntrada_Click(object sender, EventArgs e)
        {
            Marcar(true);
        }

        private void btnSalida_Click(object sender, EventArgs e)
        {
            Marcar(false);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
