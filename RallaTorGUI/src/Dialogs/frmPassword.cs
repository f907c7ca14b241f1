/*
 * A password prompt built on frmBase. Init stores the module and shows its description. Each press
 * of Aceptar or Enter checks the typed text for that module through CApp.GetAccessByPassword, and
 * only a match closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI.FormBases;

namespace RallaTor.GUI.Dialogs
{
    /// <summary>
    /// Asks for a supervisor's password when the user may not open a module (CApp.ValidateAccess). Init
    /// takes the module and its description. It answers OK only when the typed password belongs to a user
    /// with access to that module; another password is cleared and asked for again. Cancel or Esc gives up.
    /// </summary>
    public class frmPassword : frmBase
    {
        public LabelControl lblDescripcion;
        public LabelControl lblMensaje;
        public TextEdit textEdit1;
        public SimpleButton btnAceptar;
        public SimpleButton btnCancelar;

        /// <summary>
        /// Set only by Init; until Init runs it is null, and Aceptar would pass that null on
        /// unchanged.
        /// </summary>
        private string modulo;

        public frmPassword()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescripcion = new LabelControl();
            this.lblMensaje = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = false;
            this.lblDescripcion.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblDescripcion.Location = new Point(12, 12);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new Size(316, 20);
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = false;
            this.lblMensaje.Location = new Point(12, 36);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(316, 20);
            this.lblMensaje.Text = "Contraseña del supervisor";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new Point(12, 60);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.PasswordChar = '*';
            this.textEdit1.Size = new Size(316, 20);
            this.textEdit1.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(172, 96);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 26);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(253, 96);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 26);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            // 
            // frmPassword
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(340, 134);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Autorización";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>pArgs: the module (with its prefix) and its description.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            // pArgs needs at least two items: item 0 is the module checked on Aceptar, and item 1
            // is only shown.
            modulo = Convert.ToString(pArgs[0]);
            lblDescripcion.Text = Convert.ToString(pArgs[1]);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (CApp.GetAccessByPassword(modulo, textEdit1.Text))
            {
                // btnAceptar carries no DialogResult of its own, so only this assignment closes
                // the form with OK.
                DialogResult = DialogResult.OK;
                return;
            }
            lblMensaje.Text = "La contraseña no tiene acceso a esta opción";
            textEdit1.Text = "";
            textEdit1.Focus();
        }
    }
}
