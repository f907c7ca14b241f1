/*
 * A fixed-size dialog with one text box, centred on its parent; Aceptar or Enter closes it with
 * OK, and Cancelar or Esc closes it with Cancel. The typed name stays in txtFilterName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RallaTor.Controls
{
    /// <summary>Asks LLToolbar for the name under which the current filter is saved (txtFilterName).</summary>
    public class dlgSaveFilter : Form
    {
        public LabelControl lblFilterName;
        public TextEdit txtFilterName;
        public SimpleButton btnAceptar;
        public SimpleButton btnCancelar;

        public dlgSaveFilter()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblFilterName = new LabelControl();
            this.txtFilterName = new TextEdit();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblFilterName
            // 
            this.lblFilterName.Location = new Point(12, 15);
            this.lblFilterName.Name = "lblFilterName";
            this.lblFilterName.Text = "Nombre del filtro";
            // 
            // txtFilterName
            // 
            this.txtFilterName.Location = new Point(120, 12);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new Size(200, 20);
            this.txtFilterName.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(164, 48);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 24);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "&Aceptar";
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(245, 48);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 24);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "&Cancelar";
            // 
            // dlgSaveFilter
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(332, 84);
            this.Controls.Add(this.lblFilterName);
            this.Controls.Add(this.txtFilterName);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSaveFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Guardar Filtro";
            this.ResumeLayout(false);
        }
    }
}
