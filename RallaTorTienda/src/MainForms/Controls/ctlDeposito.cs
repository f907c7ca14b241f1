/*
 * Records a bank-deposit payment entered in a vertical grid. The constructor loads the list of
 * banks. The cashier picks a bank, types the slip number and the amount, and Enter in the amount
 * editor calls AgregarPago. AgregarPago stops when LineaPago.Falta flags the slip number.
 * Otherwise it passes the amount, Rate and Currency to LineaPago.Pagar with a callback that writes
 * the bank and slip onto the payment row, and raises PayWithDeposit only when Pagar returns true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// Payment by bank deposit: the bank and the number of the deposit slip, which the payment line
    /// keeps as its authorization.
    /// </summary>
    public partial class ctlDeposito : UserControl
    {
        public decimal? OriginalValue;

        /// <summary>
        /// Rate starts at 1 and goes, with Currency, unchanged into LineaPago.Pagar.
        /// </summary>
        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithDeposit;
        public event EventHandler PayWithDeposit;

        public ctlDeposito()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Only outside the designer are the reference codes of the domain BANCOS read and
                // merged into cgRefCodes1.
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("RV_DOMAIN", "BANCOS");
                Helpers.Merge(CApp.bll.getTypedDataSet(cgRefCodes1.GetType(), cgRefCodes1.DOMAINS.TableName, qp), cgRefCodes1);
            }
            CApp.TraducirForm(this);
        }

        private void ctlDeposito_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowEMISOR;
        }

        /// <summary>pAutorizacion: the number of the deposit slip.</summary>
        public void AgregarPago(string pAutorizacion)
        {
            string titulo = catDeposito.Properties.Caption.ToString();

            if (LineaPago.Falta(pAutorizacion, "Ingrese el número de la boleta de depósito", titulo, Vgc, rowAUTORIZACION)) return;

            if (LineaPago.Pagar(this, this, BeforePayWithDeposit, titulo, OriginalValue, Vgc, rowMONTO, (int)PaymentType.Deposit,
                LineaPago.Monto(rowMONTO.Properties.Value), Rate, Currency, rowPagos =>
                {
                    string banco = LineaPago.Texto(rowEMISOR.Properties.Value);
                    // Empty bank text leaves EMISOR unset; any other text must be numeric, or
                    // Convert.ToDecimal throws.
                    if (banco != string.Empty)
                        rowPagos.EMISOR = Convert.ToDecimal(banco);
                    rowPagos.AUTORIZACION = pAutorizacion.Trim();
                }) && PayWithDeposit != null)
                PayWithDeposit(this, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Posting the editor and updating the record first moves the typed amount into
                // rowMONTO's value; without it AgregarPago would read the value from before the
                // edit.
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(Helpers.ObjToStr(rowAUTORIZACION.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
