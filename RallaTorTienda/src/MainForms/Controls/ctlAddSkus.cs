using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;
using RallaTor.Model.PDV;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// The entry of the order tab (frmOrderDetail): a code scanned or typed in txtSku with Enter adds a
    /// line of that product to the open order of the billing screen, with the quantity of txtCantidad
    /// (negative while the screen is in refund mode) and the product's price, or PrecioUnitario when a
    /// caller sets one, and a kit with a line of each of its components; the first line creates the
    /// order. Total shows the order's total.
    /// </summary>
    public partial class ctlAddSkus : UserControl
    {
        private bool negative = false;
        private string total = string.Empty;

        /// <summary>
        /// A price (tax included) for the next line only, set by callers that add a product of their
        /// own amount (donation, marchamo, gift certificate); cleared once the line is added.
        /// </summary>
        public decimal? PrecioUnitario;

        /// <summary>The document of Mis Puntos the order is linked to; 0 when none (a new order).</summary>
        public decimal DocumentoPTS = 0;

        public ctlAddSkus()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>The order's total as text; shown with two decimals when it is a number.</summary>
        public string Total
        {
            get { return total; }
            set
            {
                total = value == null ? string.Empty : value;
                decimal d;
                if (decimal.TryParse(total, out d))
                    lblTotal.Text = d.ToString("n2");
                else
                    lblTotal.Text = total;
            }
        }

        /// <summary>True while quantities are entered as returns (refund mode).</summary>
        public bool Negative
        {
            get { return negative; }
        }

        public void SetPositive()
        {
            negative = false;
            lblModo.Visible = false;
        }

        public void SetNegative()
        {
            negative = true;
            lblModo.Visible = true;
        }

        /// <summary>Empties the entry for a new order.</summary>
        public void Clear()
        {
            txtSku.Text = string.Empty;
            txtCantidad.Text = "1";
            PrecioUnitario = null;
            Total = string.Empty;
        }

        #region CreateOrder
        /// <summary>
        /// Creates the order (WMS_DOCUMENTOS, type "P", open) of the customer and seller given, on the
        /// till and shift of the cashier, saves it and loads it into the billing screen.
        /// </summary>
        public void CreateOrder(decimal pSocio, string pVendedor)
        {
            DsPDV ds = Program.FrmMainPos.DsPedido;
            DsPDV.WMS_DOCUMENTOSRow row = ds.WMS_DOCUMENTOS.NewWMS_DOCUMENTOSRow();
            row.DOCUMENTO = Convert.ToDecimal(CApp.GetSecuence("WMS_S_DOCUMENTO"));
            row.SOCIO = pSocio;
            if (Helpers.ObjToStr(pVendedor) != string.Empty)
                row.USUARIO1 = pVendedor;
            row.TIPO_DOCUMENTO = "P";
            row.SITUACION = 1;
            row.FECHA_EMISION = DateTime.Now;
            row.TOTAL = 0;
            row.IMPRESIONES = 0;
            row.CREADO_POR = CApp.usuario;
            if (Program.Caja.HasValue)
                row.CAJA = Program.Caja.Value;
            decimal? jornada = Program.Jornada;
            if (jornada.HasValue)
                row.JORNADA = jornada.Value;
            ds.WMS_DOCUMENTOS.AddWMS_DOCUMENTOSRow(row);
            CApp.bll.updateDataSet(ds, ds.WMS_DOCUMENTOS.TableName);
            row.AcceptChanges();

            Program.FrmMainPos.RefreshData();
        }
        #endregion

        #region AgregarSku
        /// <summary>
        /// Adds one line of the product whose code (alternate code or SKU) is given: the quantity
        /// with the sign of the entry mode, the price given (tax included) or the product's own, and
        /// the voucher the line stands for, and for a return the line of the invoice it returns
        /// (DOCUMENTO_PADRE3, LINEA_PADRE3). Returns false when nothing was added.
        /// </summary>
        internal bool AgregarSku(string pCodigo, decimal pCantidad, decimal? pPrecio, decimal? pVale,
            decimal? pDocumentoPadre = null, decimal? pLineaPadre = null)
        {
            if (Helpers.ObjToStr(pCodigo).Trim() == string.Empty)
                return false;

            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("CODIGO", Helpers.scm(pCodigo.Trim()));
                DataSet dsSku = CApp.bll.getDataSet("PDV", "BuscarSku", qp);
                if (dsSku == null || dsSku.Tables.Count == 0 || dsSku.Tables[0].Rows.Count == 0)
                {
                    CApp.ShowMessage("El producto " + pCodigo.Trim() + " no existe", "Agregar Producto", true);
                    txtSku.Focus();
                    txtSku.SelectAll();
                    return false;
                }
                DataRow sku = dsSku.Tables[0].Rows[0];

                if (pCantidad <= 0)
                {
                    CApp.ShowMessage("La cantidad debe ser mayor a cero", "Agregar Producto", true);
                    txtCantidad.Focus();
                    return false;
                }
                decimal cantidad = negative ? -pCantidad : pCantidad;

                // An order started by scanning is the final consumer's (NSCF), and the cashier sells it.
                if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0)
                    CreateOrder(Convert.ToDecimal(Helpers.Nvl(CApp.GetParam("NSCF"), 0)), CApp.usuario);

                decimal documento = Program.FrmMainPos.Order;
                qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", documento.ToString());
                decimal linea = Convert.ToDecimal(CApp.bll.GetSingleValue("SigDetalleDocumento", qp, "PDV"));

                // The price is taken with its tax; the line keeps the price without tax and the tax
                // of one unit apart (PRECIO_UNITARIO + IMPUESTO = price).
                decimal precio = pPrecio.HasValue ? pPrecio.Value : Convert.ToDecimal(Helpers.Nvl(sku["PRECIO"], 0));
                decimal tasa = Convert.ToDecimal(Helpers.Nvl(sku["PORC_IMPUESTO"], 0));
                decimal neto = Math.Round(precio / (1 + tasa / 100), 4);

                DsPDV ds = new DsPDV();
                DsPDV.WMS_SKUS_X_DOCUMENTORow row = ds.WMS_SKUS_X_DOCUMENTO.NewWMS_SKUS_X_DOCUMENTORow();
                row.DOCUMENTO = documento;
                row.LINEA = linea;
                row.SKU = Convert.ToDecimal(sku["SKU"]);
                row.PRECIO_UNITARIO = neto;
                row.IMPUESTO = precio - neto;
                row.CANTIDAD = cantidad;
                row.COSTO_PROMEDIO = Convert.ToDecimal(Helpers.Nvl(sku["COSTO_PROMEDIO"], 0));
                row.SITUACION_SKU = Convert.ToDecimal(Helpers.Nvl(CApp.GetParam("TDDF"), 1));
                row.DESCUENTO = 0;
                row.CREADO_POR = CApp.usuario;
                if (pVale.HasValue)
                    row.VALE = pVale.Value;
                if (pDocumentoPadre.HasValue && pLineaPadre.HasValue)
                {
                    row.DOCUMENTO_PADRE3 = pDocumentoPadre.Value;
                    row.LINEA_PADRE3 = pLineaPadre.Value;
                }
                ds.WMS_SKUS_X_DOCUMENTO.AddWMS_SKUS_X_DOCUMENTORow(row);
                CApp.bll.updateDataSet(ds, ds.WMS_SKUS_X_DOCUMENTO.TableName);

                // A kit gets a line of each of its components under its own line (PDV.InsertKits:
                // document, line, product, quantity); a product that is no kit gets none.
                DataSet kit = new DataSet();
                DataTable lineaKit = kit.Tables.Add("KIT");
                lineaKit.Columns.Add("DOCUMENTO", typeof(decimal));
                lineaKit.Columns.Add("LINEA", typeof(decimal));
                lineaKit.Columns.Add("SKU", typeof(decimal));
                lineaKit.Columns.Add("CANTIDAD", typeof(decimal));
                lineaKit.Rows.Add(documento, linea, row.SKU, cantidad);
                CApp.bll.RemoteExecute("PDV", "InsertKits", kit);

                txtSku.Text = string.Empty;
                txtCantidad.Text = "1";
                PrecioUnitario = null;

                Program.FrmMainPos.RefreshData();
                return true;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Agregar Producto", true);
                return false;
            }
            finally
            {
                txtSku.Focus();
            }
        }
        #endregion

        /// <summary>Enter in the SKU box adds the product typed or scanned.</summary>
        public void txtSku_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter)
                return;
            e.Handled = true;

            decimal cantidad;
            if (!decimal.TryParse(Helpers.ObjToStr(txtCantidad.Text).Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out cantidad)
                && !decimal.TryParse(Helpers.ObjToStr(txtCantidad.Text).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out cantidad))
            {
                CApp.ShowMessage("La cantidad no es válida", "Agregar Producto", true);
                txtCantidad.Focus();
                return;
            }
            AgregarSku(txtSku.Text, cantidad, PrecioUnitario, null);
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                txtSku.Focus();
            }
        }

        /// <summary>The quantity calculator (Alt+F2): the quantity of the next line, with the keypad.</summary>
        public void ShowCalcQty()
        {
            using (dlgCantidad dlg = new dlgCantidad())
            {
                dlg.Cantidad = txtCantidad.Text;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    txtCantidad.Text = dlg.Cantidad;
            }
            txtSku.Focus();
        }

        /// <summary>The product finder (F2): the product chosen is added with the quantity entered.</summary>
        public void ShowFindSku()
        {
            string codigo = null;
            using (dlgBuscarSku dlg = new dlgBuscarSku())
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    codigo = dlg.Codigo;
            }
            if (Helpers.ObjToStr(codigo) != string.Empty)
            {
                txtSku.Text = codigo;
                txtSku_KeyPress(this, new KeyPressEventArgs((char)Keys.Enter));
            }
            else
                txtSku.Focus();
        }
    }
}
