using System;
using System.Drawing;
using System.Windows.Forms;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// A small modal notice ("Conectando...") that stays on screen for Intervalo milliseconds and
    /// then closes itself, so the cashier waits while a remote service gets ready.
    /// </summary>
    public class frmCargando : Form
    {
        private Label lblMensaje;
        private ProgressBar pbEspera;
        private Timer tmrIntervalo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// How long the notice stays open, in milliseconds (at least one).
        /// </summary>
        public int Intervalo
        {
            get { return tmrIntervalo.Interval; }
            set { tmrIntervalo.Interval = Math.Max(1, value); }
        }

        /// <summary>
        /// The text shown to the cashier.
        /// </summary>
        public string Mensaje
        {
            get { return lblMensaje.Text; }
            set { lblMensaje.Text = value; }
        }

        public frmCargando()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMensaje = new Label();
            this.pbEspera = new ProgressBar();
            this.tmrIntervalo = new Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMensaje
            // 
            this.lblMensaje.Dock = DockStyle.Fill;
            this.lblMensaje.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Text = "Cargando...";
            this.lblMensaje.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbEspera
            // 
            this.pbEspera.Dock = DockStyle.Bottom;
            this.pbEspera.Name = "pbEspera";
            this.pbEspera.Size = new Size(360, 20);
            this.pbEspera.Style = ProgressBarStyle.Marquee;
            // 
            // tmrIntervalo
            // 
            this.tmrIntervalo.Interval = 1000;
            this.tmrIntervalo.Tick += new EventHandler(this.tmrIntervalo_Tick);
            // 
            // frmCargando
            // 
            this.ClientSize = new Size(360, 110);
            this.ControlBox = false;
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.pbEspera);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmCargando";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Espere";
            this.Shown += new EventHandler(this.frmCargando_Shown);
            this.ResumeLayout(false);
        }

        private void frmCargando_Shown(object sender, EventArgs e)
        {
            // The interval counts from the moment the notice is on screen.
            tmrIntervalo.Start();
        }

        private void tmrIntervalo_Tick(object sender, EventArgs e)
        {
            tmrIntervalo.Stop();
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
