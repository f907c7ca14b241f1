using System;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Discounts
{
    /// <summary>
    /// Discount of one line of the open order (frmMainPOS, Alt+F5): the line focused in the order's
    /// grid gets the percentage typed, at most the one its product allows (DescuentoMaximoLinea);
    /// F12 applies it (DescuentoLinea) and reloads the order, Esc leaves it. Returns and gift
    /// certificates take no discount; a percentage of 0 takes the line's discount off.
    /// </summary>
    public class dlgLineDiscount : RallaTor.GUI.FormBases.frmBase
    {
        private DevExpress.XtraEditors.LabelControl lblLinea;
        private DevExpress.XtraEditors.LabelControl lblMaximo;
        private DevExpress.XtraEditors.LabelControl lblPorcentaje;
        private DevExpress.XtraEditors.TextEdit txtPorcentaje;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private string mensaje = null;
        private decimal linea = 0;
        private decimal maximo = 0;

        public dlgLineDiscount()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>Takes the line focused in the order's grid and the discount its product allows.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            mensaje = null;
            MainForms.frmMainPOS pos = Program.FrmMainPos;
            if (pos.DsPedido.TDA_DETALLE_PEDIDO.Count == 0 || pos.pos.ctlDetail1.bgvDetail.FocusedRowHandle < 0)
            {
                mensaje = "No ha ingresado ningún producto al pedido";
                return;
            }
            DevExpress.XtraGrid.Views.Grid.GridView detalle = pos.pos.ctlDetail1.bgvDetail;
            string sku = Helpers.ObjToStr(detalle.GetFocusedRowCellValue("SKU"));
            if (sku == Helpers.ObjToStr(CApp.GetParam("SPIV")) || sku == Helpers.ObjToStr(CApp.GetParam("SPIC")))
            {
                mensaje = "No se puede aplicar descuento a un certificado de regalo";
                return;
            }
            if (Convert.ToDecimal(Helpers.Nvl(detalle.GetFocusedRowCellValue("CANTIDAD"), 0)) < 0)
            {
                mensaje = "No se puede aplicar descuento a la línea de una devolución";
                return;
            }
            linea = Convert.ToDecimal(detalle.GetFocusedRowCellValue("LINEA"));

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", pos.Order.ToString());
            qp.AddReplaceParam("LINEA", linea.ToString(CultureInfo.InvariantCulture));
            maximo = Convert.ToDecimal(Helpers.Nvl(CApp.bll.GetSingleValue("DescuentoMaximoLinea", qp, "PDV"), 0));

            lblLinea.Text = Helpers.ObjToStr(detalle.GetFocusedRowCellValue("DESCRIPCION"));
            lblMaximo.Text = string.Format(CApp.TraducirPalabra("Descuento máximo permitido: {0:n2}%"), maximo);
            txtPorcentaje.EditValue = Helpers.Nvl(detalle.GetFocusedRowCellValue("PORCENTAJE1"), 0m);
        }

        private void InitializeComponent()
        {
            this.lblLinea = new DevExpress.XtraEditors.LabelControl();
            this.lblMaximo = new DevExpress.XtraEditors.LabelControl();
            this.lblPorcentaje = new DevExpress.XtraEditors.LabelControl();
            this.txtPorcentaje = new DevExpress.XtraEditors.TextEdit();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblLinea
            // 
            this.lblLinea.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLinea.Appearance.Options.UseFont = true;
            this.lblLinea.Location = new System.Drawing.Point(12, 12);
            this.lblLinea.Name = "lblLinea";
            // 
            // lblMaximo
            // 
            this.lblMaximo.Location = new System.Drawing.Point(12, 36);
            this.lblMaximo.Name = "lblMaximo";
            // 
            // lblPorcentaje
            // 
            this.lblPorcentaje.Location = new System.Drawing.Point(12, 66);
            this.lblPorcentaje.Name = "lblPorcentaje";
            this.lblPorcentaje.Text = "Porcentaje de descuento";
            // 
            // txtPorcentaje
            // 
            this.txtPorcentaje.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.txtPorcentaje.Location = new System.Drawing.Point(160, 60);
            this.txtPorcentaje.Name = "txtPorcentaje";
            this.txtPorcentaje.Properties.Mask.EditMask = "n2";
            this.txtPorcentaje.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPorcentaje.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPorcentaje.Size = new System.Drawing.Size(120, 26);
            this.txtPorcentaje.TabIndex = 0;
            this.txtPorcentaje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPorcentaje_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(160, 100);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Location = new System.Drawing.Point(264, 100);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgLineDiscount
            // 
            this.ClientSize = new System.Drawing.Size(372, 142);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtPorcentaje);
            this.Controls.Add(this.lblPorcentaje);
            this.Controls.Add(this.lblMaximo);
            this.Controls.Add(this.lblLinea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLineDiscount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Descuento por Línea";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgLineDiscount_KeyDown);
            this.Shown += new System.EventHandler(this.dlgLineDiscount_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>A line that takes no discount is told as the dialog opens, and the dialog closes.</summary>
        private void dlgLineDiscount_Shown(object sender, EventArgs e)
        {
            if (mensaje != null)
            {
                CApp.ShowMessage(mensaje, Text, true);
                DialogResult = DialogResult.Cancel;
                return;
            }
            txtPorcentaje.Focus();
        }

        private void dlgLineDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.F12)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                btnCancelar_Click(null, null);
            }
        }

        private void txtPorcentaje_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (mensaje != null)
                return;
            txtPorcentaje.DoValidate();
            decimal porcentaje = Convert.ToDecimal(Helpers.Nvl(txtPorcentaje.EditValue, 0m));
            if (porcentaje < 0 || porcentaje > maximo)
            {
                CApp.ShowMessage(string.Format(CApp.TraducirPalabra("El descuento debe estar entre 0 y {0:n2}%"), maximo), Text, false);
                txtPorcentaje.Focus();
                return;
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
            qp.AddReplaceParam("LINEA", linea.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("PORCENTAJE", porcentaje.ToString(CultureInfo.InvariantCulture));
            CApp.bll.ExecuteSql("DescuentoLinea", qp, "PDV");
            Program.FrmMainPos.RefreshData();
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
