/*
 * Records a bank-transfer payment. The constructor merges the rows of reference domain BANCOS into
 * cgRefCodes1.DOMAINS. AgregarPago first checks the transfer number, then passes the amount, Rate,
 * Currency and BeforePayWithTransfer to LineaPago.Pagar. Pagar is also given a callback that fills
 * in the bank and number on the new payment row. PayWithTransfer is raised only when Pagar returns
 * true.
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
    /// Payment by bank transfer: the bank that received it and the transfer number, which the
    /// payment line keeps as its authorization.
    /// </summary>
    public partial class ctlBankTransfer : UserControl
    {
        public decimal? OriginalValue;

        /// <summary>
        /// Starts at 1 and, like Currency, goes to LineaPago.Pagar as it stands.
        /// </summary>
        public decimal Rate = 1;
        public decimal? Currency;
        public event CancelEventHandler BeforePayWithTransfer;
        public event EventHandler PayWithTransfer;

        public ctlBankTransfer()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("RV_DOMAIN", "BANCOS");
                Helpers.Merge(CApp.bll.getTypedDataSet(cgRefCodes1.GetType(), cgRefCodes1.DOMAINS.TableName, qp), cgRefCodes1);
            }
            CApp.TraducirForm(this);
        }

        private void ctlBankTransfer_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowEMISOR;
        }

        /// <summary>pAutorizacion: the transfer number.</summary>
        public void AgregarPago(string pAutorizacion)
        {
            string titulo = catTransferencia.Properties.Caption.ToString();

            // When Falta reports the number missing, no payment line is made.
            if (LineaPago.Falta(pAutorizacion, "Ingrese el número de la transferencia", titulo, Vgc, rowAUTORIZACION)) return;

            // A transfer payment line carries TIPO_PAGO 25 (PaymentType.TransfBank numbers the screen's button).
            if (LineaPago.Pagar(this, this, BeforePayWithTransfer, titulo, OriginalValue, Vgc, rowMONTO, 25,
                LineaPago.Monto(rowMONTO.Properties.Value), Rate, Currency, rowPagos =>
                {
                    // An empty bank leaves EMISOR unset; any other value is converted to decimal.
                    string banco = LineaPago.Texto(rowEMISOR.Properties.Value);
                    if (banco != string.Empty)
                        rowPagos.EMISOR = Convert.ToDecimal(banco);
                    rowPagos.AUTORIZACION = pAutorizacion.Trim();
                }) && PayWithTransfer != null)
                PayWithTransfer(this, null);
        }

        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Posting the editor and the record first lets the amount just typed reach
                // rowMONTO before AgregarPago reads it.
                Vgc.PostEditor();
                Vgc.UpdateFocusedRecord();
                AgregarPago(Helpers.ObjToStr(rowAUTORIZACION.Properties.Value));
            }
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            // Opens the editor on every newly focused cell so keystrokes go straight into it.
            Vgc.ShowEditor();
        }
    }
}
