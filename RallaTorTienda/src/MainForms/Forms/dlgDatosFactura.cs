/*
 * Lets the cashier change the series and number of an invoice before it is printed. The caller
 * must call Init with the current values before showing the dialog; Init keeps them as originals
 * and fills the editors. Accepting requires a number and normalises both values. Cancelling
 * restores the originals, and F12, Enter and Esc map to the two buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Shows the series and number of the invoice about to be reprinted on a pre-printed form, so
    /// that the cashier can put the number of the paper form that is in the printer. After the
    /// dialog, Serie and Factura hold the values to print: the edited ones when accepted, the ones
    /// given to Init when cancelled.
    /// </summary>
    public class dlgDatosFactura : frmBase
    {
        /// <summary>
        /// Copies of the values given to Init, restored by Cancel.
        /// </summary>
        private string serieOriginal = string.Empty;
        private string facturaOriginal = string.Empty;
        private string serie = string.Empty;
        private string factura = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private PanelControl pnCaption;
        private Label lbCaption;
        private LabelControl lblSerie;
        private TextEdit txtSerie;
        private LabelControl lblFactura;
        private TextEdit txtFactura;
        private PanelControl pnButtons;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;

        public dlgDatosFactura()
        {
            InitializeComponent();
        }

        /// <summary>The series to print.</summary>
        public string Serie
        {
            get { return serie; }
        }

        /// <summary>The invoice number to print.</summary>
        public string Factura
        {
            get { return factura; }
        }

        public void Init(string pSerie, string pFactura)
        {
            base.Init(null);
            serieOriginal = serie = Helpers.ObjToStr(pSerie);
            facturaOriginal = factura = Helpers.ObjToStr(pFactura);
            txtSerie.EditValue = serie;
            txtFactura.EditValue = factura;
            CApp.TraducirForm(this);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The editor's mask admits only digits, so the only check needed here is for an empty
            // value.
            string nuevaFactura = Helpers.ObjToStr(txtFactura.EditValue).Trim();
            if (nuevaFactura == string.Empty)
            {
                CApp.ShowMessage("Digite el número de factura", "Datos de la Factura", true);
                txtFactura.Focus();
                return;
            }
            // The series is trimmed and uppercased, so " a1 " becomes "A1"; an empty series is
            // accepted.
            serie = Helpers.ObjToStr(txtSerie.EditValue).Trim().ToUpper();
            factura = nuevaFactura;
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            serie = serieOriginal;
            factura = facturaOriginal;
            DialogResult = DialogResult.Cancel;
        }

        private void dlgDatosFactura_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                // The buttons cannot take focus and KeyPreview is on, so Enter typed in either
                // editor reaches this handler and accepts.
                case Keys.Return:
                    btnAceptar.PerformClick();
                    break;
                case Keys.Escape:
                    btnCancelar.PerformClick();
                    break;
            }
        }

        private void dlgDatosFactura_Shown(object sender, EventArgs e)
        {
            // Focus starts in the number field rather than the series.
            txtFactura.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblSerie = new DevExpress.XtraEditors.LabelControl();
            this.txtSerie = new DevExpress.XtraEditors.TextEdit();
            this.lblFactura = new DevExpress.XtraEditors.LabelControl();
            this.txtFactura = new DevExpress.XtraEditors.TextEdit();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(420, 40);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F);
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(416, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Datos de la Factura";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSerie
            // 
            this.lblSerie.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSerie.Appearance.Options.UseFont = true;
            this.lblSerie.Location = new System.Drawing.Point(20, 60);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Text = "Serie:";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(150, 56);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSerie.Properties.Appearance.Options.UseFont = true;
            this.txtSerie.Properties.MaxLength = 20;
            this.txtSerie.Size = new System.Drawing.Size(250, 26);
            this.txtSerie.TabIndex = 1;
            // 
            // lblFactura
            // 
            this.lblFactura.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblFactura.Appearance.Options.UseFont = true;
            this.lblFactura.Location = new System.Drawing.Point(20, 96);
            this.lblFactura.Name = "lblFactura";
            this.lblFactura.Text = "Factura:";
            // 
            // txtFactura
            // 
            this.txtFactura.Location = new System.Drawing.Point(150, 92);
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtFactura.Properties.Appearance.Options.UseFont = true;
            this.txtFactura.Properties.Mask.EditMask = "\\d+";
            this.txtFactura.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtFactura.Size = new System.Drawing.Size(250, 26);
            this.txtFactura.TabIndex = 2;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 136);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(420, 56);
            this.pnButtons.TabIndex = 3;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(20, 7);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(185, 42);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "[F12]   Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(215, 7);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(185, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]   Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgDatosFactura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 192);
            this.ControlBox = false;
            this.Controls.Add(this.txtFactura);
            this.Controls.Add(this.lblFactura);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.lblSerie);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgDatosFactura";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de la Factura";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgDatosFactura_KeyDown);
            this.Shown += new System.EventHandler(this.dlgDatosFactura_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
