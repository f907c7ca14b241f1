/*
 * A fixed-size dialog with one spin editor, centred on its parent; Aceptar or Enter answers OK,
 * and Cancelar or Esc answers Cancel. No range is set on spPagingSize here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RallaTor.Controls
{
    /// <summary>Asks LLToolbar for the number of rows of a page (spPagingSize).</summary>
    public class dlgSavePagingSize : Form
    {
        public LabelControl lblPagingSize;
        public SpinEdit spPagingSize;
        public SimpleButton btnAceptar;
        public SimpleButton btnCancelar;

        public dlgSavePagingSize()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPagingSize = new LabelControl();
            this.spPagingSize = new SpinEdit();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblPagingSize
            // 
            this.lblPagingSize.Location = new Point(12, 15);
            this.lblPagingSize.Name = "lblPagingSize";
            this.lblPagingSize.Text = "Registros por página";
            // 
            // spPagingSize
            // 
            this.spPagingSize.Location = new Point(120, 12);
            this.spPagingSize.Name = "spPagingSize";
            this.spPagingSize.Size = new Size(200, 20);
            this.spPagingSize.TabIndex = 0;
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
            // dlgSavePagingSize
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(332, 84);
            this.Controls.Add(this.lblPagingSize);
            this.Controls.Add(this.spPagingSize);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSavePagingSize";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tamaño de Página";
            this.ResumeLayout(false);
        }
    }
}
