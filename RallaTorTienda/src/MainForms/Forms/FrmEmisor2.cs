/*
 * Shows a borderless modal dialog where the cashier picks how a card payment is charged, with an
 * amount box that starts at the invoice balance passed to the constructor. Buttons and the F2, F4,
 * F5 and Esc keys set public fields and then DialogResult, which closes the dialog so the caller
 * can read Emisor, NumEmisor, Monto, the card data, Id_tr_tarj and the ingManual, realizado and
 * reversada flags. The virtual path hides the form and runs RealizarTransaccionLARO or
 * RealizarTransaccionBCR. Each transaction method, once it reaches the terminal step, reserves a
 * log id, inserts a Pendiente row through CApp.bll, runs the exchange, and then updates that same
 * row to its final state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid;
using RallaTor.Utils;
using RallaTor.Controls;
using RallaTor.GUI;
using DevExpress.XtraGrid.Columns;




namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class FrmEmisor2 : Form
    {


        #region voiable privadas


        /// <summary>
        /// Numero Emisor, sirve para MANUAL.
        /// </summary>
        public decimal NumEmisor = 0;

        /// <summary>
        /// Emisor
        /// </summary>
        public string Emisor = "";

        /// <summary>
        /// Monto que se está cobrando
        /// </summary>
        public decimal Monto = 0;

        /// <summary>
        /// Total de la factura
        /// </summary>
        decimal Total = 0;
        /// <summary>
        /// Card authorization, card number and reference are filled by the transaction methods from
        /// the terminal or FrmBCR results; they stay empty on the Credomatic and manual paths.
        /// </summary>
        public string NumAutoriz = "";
        public string NumTarj = "";
        public string NumRef = "";
        /// <summary>
        /// Key of the card log row, taken from Sig_Id_tr_tarj before the Pendiente insert and
        /// reused by the closing update, so both calls touch one row.
        /// </summary>
        public string Id_tr_tarj = "";
        /// <summary>
        /// Set only by sbtnManual_Click.
        /// </summary>
        public bool ingManual = false;
        /// <summary>
        /// Becomes true only on a "00" response in RealizarTransaccionLARO or from FrmBCR.exito;
        /// RealizarTransaccion never sets it.
        /// </summary>
        public bool realizado = false;
        /// <summary>
        /// Copied from FrmBCR only when that form reports success.
        /// </summary>
        public bool reversada = false;
        #endregion



        #region Inicializadores y Finalizadores

        /// <summary>
        /// Total is the ceiling for the entered amount; FrmEmisor2_Load later copies it into
        /// txtMonto as the default.
        /// </summary>
        public FrmEmisor2(decimal total)
        {
            InitializeComponent();
            Total = total;
        }

        #endregion



        #region Metodos

        /// <summary>
        /// Reads the terminal ip, port and key for this Caja and EMISOR 2, logs a Pendiente row,
        /// and sends a sale through BNCRGL.BNCR. The Approved flag returned by that call decides
        /// between the Aprobada and Denegada updates.
        /// </summary>
        private void RealizarTransaccion()
        {
            String TipoTransaccion = "S";
            double MontoTip = 0;
            double MontoCashback = 0;
            double MontoBonificaition = 0;
            double MontoPreferencePoints = 0;
            string ResponseCode = "";
            bool Approved = false;
            double porciento = 0;

            // Converts the decimal through text in the current culture. For example, 1500.50m
            // gives "1500.50", which parses back as 1500.5.
            double newamount = double.Parse(Monto.ToString());

            string ip = "";
            string port = "";
            string encryptkey = "";
            QueryParams query = new QueryParams();
            query.AddReplaceParam("CAJA", Program.Caja.ToString());
            query.AddReplaceParam("EMISOR", "2");

            // The single value is compared as text, so any result other than "0" counts as
            // configured.
            string existemerchant = (CApp.bll.GetSingleValue("HayDatos", query, "PDV")).ToString();
            if (existemerchant != "0")
            {
                DataSet ds = CApp.bll.getDataSet("PDV", "ObtDatosB", query);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];
                    // Columns are read by position: 0 ip, 1 port, 2 key. The query's column order
                    // must keep this layout.
                    ip = row.ItemArray[0].ToString();
                    port = row.ItemArray[1].ToString();
                    encryptkey = row.ItemArray[2].ToString();

                    QueryParams querylogtarj = new QueryParams();
                    Id_tr_tarj = (CApp.bll.GetSingleValue("Sig_Id_tr_tarj", "PDV")).ToString();
                    querylogtarj.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                    querylogtarj.AddReplaceParam("CAJA", Program.Caja.ToString());
                    querylogtarj.AddReplaceParam("TIPO", "Venta");
                    querylogtarj.AddReplaceParam("USUARIO", CApp.usuario);
                    querylogtarj.AddReplaceParam("MONTO", newamount.ToString());
                    querylogtarj.AddReplaceParam("ESTADO", "Pendiente");
                    querylogtarj.AddReplaceParam("EMISOR", "2");
                    querylogtarj.AddReplaceParam("JORNADA", Program.Jornada.ToString());
                    CApp.bll.ExecuteSql("Ini_Log_Tarjetas", querylogtarj, "PDV");
                    BNCRGL.BNCR tran = new BNCRGL.BNCR();
                    // NumTarj, NumRef and NumAutoriz are passed by ref, so the terminal writes
                    // straight into the public fields. Approved picks the log branch below.
                    tran.GenerarTransaccion(ip, port, encryptkey, TipoTransaccion, newamount, MontoTip, MontoCashback, MontoBonificaition, MontoPreferencePoints, ref NumTarj, ref ResponseCode, ref Approved, ref NumRef, ref NumAutoriz, ref porciento);
                    if (Approved)
                    {
                        querylogtarj = new QueryParams();
                        querylogtarj.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                        querylogtarj.AddReplaceParam("TARJETA", NumTarj);
                        querylogtarj.AddReplaceParam("AUTORIZACION", NumAutoriz);
                        querylogtarj.AddReplaceParam("REFERENCIA", NumRef);
                        querylogtarj.AddReplaceParam("ESTADO", "Aprobada");
                        querylogtarj.AddReplaceParam("ERRORES", "");
                        CApp.bll.ExecuteSql("Fin_Log_Tarjetas", querylogtarj, "PDV");   
                    }
                    else
                    {
                        querylogtarj = new QueryParams();
                        querylogtarj.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                        querylogtarj.AddReplaceParam("TARJETA", NumTarj);
                        querylogtarj.AddReplaceParam("AUTORIZACION", NumAutoriz);
                        querylogtarj.AddReplaceParam("REFERENCIA", NumRef);
                        querylogtarj.AddReplaceParam("ESTADO", "Denegada");
                        querylogtarj.AddReplaceParam("ERRORES", "Transacción denegada/cancelada");
                        CApp.bll.ExecuteSql("Fin_Log_Tarjetas", querylogtarj, "PDV");
                        CApp.ShowMessage("Transacción denegada", "Cobros y Facturación" , true);
                    }
                }
            }
            else
                CApp.ShowMessage("Para esta caja, no existe el merchant, merchantnumber y terminalnumber", "Cobros y Facturación", true);

        }


        /// <summary>
        /// Logs a Pendiente row with EMISOR 3, then hands the amount and log id to the modal
        /// FrmBCR. After it closes, this method copies its outcome and card data into this form's
        /// fields.
        /// </summary>
        private void RealizarTransaccionBCR()
        {
            double newamount = double.Parse(Monto.ToString());

            QueryParams query = new QueryParams();


            Id_tr_tarj = (CApp.bll.GetSingleValue("Sig_Id_tr_tarj", "PDV")).ToString();
            query.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
            query.AddReplaceParam("CAJA", Program.Caja.ToString());
            query.AddReplaceParam("TIPO", "Venta");
            query.AddReplaceParam("USUARIO", CApp.usuario);
            query.AddReplaceParam("MONTO", newamount.ToString());
            query.AddReplaceParam("ESTADO", "Pendiente");
            query.AddReplaceParam("EMISOR", "3");
            query.AddReplaceParam("JORNADA", Program.Jornada.ToString());
            CApp.bll.ExecuteSql("Ini_Log_Tarjetas", query, "PDV");

            FrmBCR frm = new FrmBCR(Monto,Id_tr_tarj);
            // ShowDialog blocks until FrmBCR closes, so its exito and card fields are final when
            // read below.
            frm.ShowDialog();
            realizado = frm.exito;
            NumAutoriz = frm.NumAutoriz;
            NumRef = frm.NumRef;
            NumTarj = frm.NumTarj;
            if (realizado)
            {
                query = new QueryParams();
                query.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                query.AddReplaceParam("TARJETA", NumTarj);
                query.AddReplaceParam("AUTORIZACION", NumAutoriz);
                query.AddReplaceParam("REFERENCIA", NumRef);
                // A reversal still counts as realizado. It is told apart only by the Reversada
                // state in the log and the reversada flag.
                if(frm.reversada)
                    query.AddReplaceParam("ESTADO", "Reversada");
                else
                    query.AddReplaceParam("ESTADO", "Aprobada");
                query.AddReplaceParam("ERRORES", "");
                reversada = frm.reversada;
                CApp.bll.ExecuteSql("Fin_Log_Tarjetas", query, "PDV");   
            }
            else
            {
                query = new QueryParams();
                query.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                query.AddReplaceParam("TARJETA", NumTarj);
                query.AddReplaceParam("AUTORIZACION", NumAutoriz);
                query.AddReplaceParam("REFERENCIA", NumRef);
                query.AddReplaceParam("ESTADO", "Denegada");
                // The denial reason recorded is whatever FrmBCR left in Motivo.
                query.AddReplaceParam("ERRORES", frm.Motivo);
                CApp.bll.ExecuteSql("Fin_Log_Tarjetas", query, "PDV");
                CApp.ShowMessage("Transacción denegada", "Cobros y Facturación", true);
            }

        }

        /// <summary>
        /// Logs a Pendiente row with EMISOR 2, runs a sale through CallWirePos rooted at
        /// C:\AuthorPos, and writes the raw reply to the event log. It then parses the reply and
        /// closes the row with Fin_Log_TarjetasBNCR, which also stores the invoice number and the
        /// full raw reply.
        /// </summary>
        private void RealizarTransaccionLARO()
        {
            /*se hace para BNCR*/
            bool Approved = false;
            double pmonto = double.Parse(Monto.ToString());
            string sinvoicenumber = "";

            string scardholdername = "";
            string sserialnumber = "";
            string sresponsedata = "";

            QueryParams query = new QueryParams();

            Id_tr_tarj = (CApp.bll.GetSingleValue("Sig_Id_tr_tarj", "PDV")).ToString();
            query.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
            query.AddReplaceParam("CAJA", Program.Caja.ToString());
            query.AddReplaceParam("TIPO", "Venta");
            query.AddReplaceParam("USUARIO", CApp.usuario);
            query.AddReplaceParam("MONTO", pmonto.ToString());
            query.AddReplaceParam("ESTADO", "Pendiente");
            query.AddReplaceParam("EMISOR", "2");
            query.AddReplaceParam("JORNADA", Program.Jornada.ToString());
            CApp.bll.ExecuteSql("Ini_Log_Tarjetas", query, "PDV");

            LARO.CallWirePos.CallWirePos c = new LARO.CallWirePos.CallWirePos(@"C:\AuthorPos");
            string result = c.SaleTransaction(pmonto, "", "", "");

            LLEventLog LogT = new LLEventLog(DAL.OracleDAL.ExeLogDir);

            LogT.WriteLog("", result);

            // The reply is one string with fields separated by '¶'. Field 0 is the response code,
            // and "00" alone approves.
            string[] valoresTransaccion = result.Split('¶');
            if (valoresTransaccion[0].ToString() == "00")
            {
                Approved = true;
                realizado = true;
            }
            // Card fields are read only when the reply has at least 10 parts: [1] authorization,
            // [2] card, [3] reference, [5] holder. The invoice comes from [10] only when there are
            // 11 or more parts. With exactly 10 parts, sinvoicenumber stays "".
            if (valoresTransaccion.Length >= 10)
            {
                NumTarj = valoresTransaccion[2].ToString();
                NumAutoriz = valoresTransaccion[1].ToString();
                NumRef = valoresTransaccion[3].ToString();
                if (valoresTransaccion.Length > 10)
                    sinvoicenumber = valoresTransaccion[10].ToString();
                scardholdername = valoresTransaccion[5].ToString();

            }

            if (Approved)
            {
                query = new QueryParams();
                query.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                query.AddReplaceParam("TARJETA", NumTarj);
                query.AddReplaceParam("AUTORIZACION", NumAutoriz);
                query.AddReplaceParam("REFERENCIA", NumRef);
                query.AddReplaceParam("ESTADO", "Aprobada");
                query.AddReplaceParam("ERRORES", "");
                query.AddReplaceParam("pINVOICE", sinvoicenumber);
                // The whole unparsed reply is stored, so the log keeps every field even when fewer
                // than 10 were parsed.
                query.AddReplaceParam("pTRAMA", result);
                CApp.bll.ExecuteSql("Fin_Log_TarjetasBNCR", query, "PDV");
            }
            else
            {
                query = new QueryParams();
                query.AddReplaceParam("ID_TR_TARJ", Id_tr_tarj);
                query.AddReplaceParam("TARJETA", NumTarj);
                query.AddReplaceParam("AUTORIZACION", NumAutoriz);
                query.AddReplaceParam("REFERENCIA", NumRef);
                query.AddReplaceParam("ESTADO", "Denegada");
                query.AddReplaceParam("ERRORES", "Transacción denegada/cancelada");
                query.AddReplaceParam("pINVOICE", sinvoicenumber);
                query.AddReplaceParam("pTRAMA", result);
                CApp.bll.ExecuteSql("Fin_Log_TarjetasBNCR", query, "PDV");
                CApp.ShowMessage("Transacción denegada", "Cobros y Facturación" , true);
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Setting DialogResult on a modal form closes it; Cancel leaves every result field as it
        /// was.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs only when the TVAC parameter is "S", with "N" as the fallback given to Helpers.Nvl.
        /// The EMI parameter picks the processor: "BNCR" in any letter case goes to
        /// RealizarTransaccionLARO, and any other value goes to RealizarTransaccionBCR.
        /// </summary>
        private void sbtnVirtual_Click(object sender, EventArgs e)
        {
            string prm = Helpers.Nvl(CApp.GetParam("TVAC"), "N").ToString();
            if (prm == "S")
            {
                try
                {                    
                    string emisor = Helpers.Nvl(CApp.GetParam("EMI"), "").ToString();

                    // Each check parses txtMonto again. Text that is not a number throws
                    // FormatException, which is caught below. The balance check comes before the
                    // positive check, so an entry of 0 with Total 100 fails only at the second
                    // check.
                    if (Total < System.Convert.ToDecimal(txtMonto.Text))
                    {
                        CApp.ShowMessage("El monto ingresado es mayor al saldo de la factura", "Cobros y Facturación", true);
                        return;
                    }

                    if (System.Convert.ToDecimal(txtMonto.Text) <= 0)
                    {
                        CApp.ShowMessage("El monto debe ser mayor a cero", "Cobros y Facturación", true);
                        return;
                    }

                    if (emisor.ToUpper() == "BNCR")
                    {
                        Emisor = "Banco Nacional de Costa Rica";
                        NumEmisor = 2;
                        Monto = System.Convert.ToDecimal(txtMonto.Text);
                        // The dialog is hidden while the terminal exchange or FrmBCR runs, and it
                        // stays hidden until DialogResult closes it.
                        this.Hide();
                        RealizarTransaccionLARO();
                    }
                    else
                    {
                        Emisor = "Banco de Costa Rica";
                        NumEmisor = 3;
                        Monto = System.Convert.ToDecimal(txtMonto.Text);
                        this.Hide();
                        RealizarTransaccionBCR();
                    }

                    // OK is set whether or not the charge was approved; realizado carries the real
                    // outcome for the caller.
                    DialogResult = DialogResult.OK;

                }
                catch (FormatException)
                {
                    CApp.ShowMessage("Digite un monto válido", "Cobros y Facturación", true);
                }
                catch (Exception ex)
                {
                    CApp.ShowMessage(ex.Message, "Cobros y Facturación", true);
                }
            }
            else
            {
                CApp.ShowMessage("No se encuentra activo el pago con tarjeta virtual", "Tarjeta pago Virtual", true);
            }
        }

        /// <summary>
        /// Only validates the amount and records Emisor and Monto. No terminal call or log row
        /// happens here, and NumEmisor keeps its previous value.
        /// </summary>
        private void sbtnCredomatic_Click(object sender, EventArgs e)
        {
            try
            {
                if (Total < System.Convert.ToDecimal(txtMonto.Text))
                {
                    CApp.ShowMessage("El monto ingresado es mayor al saldo de la factura", "Cobros y Facturación", true);
                    return;
                }

                if (System.Convert.ToDecimal(txtMonto.Text) <= 0)
                {
                    CApp.ShowMessage("El monto debe ser mayor a cero", "Cobros y Facturación", true);
                    return;
                }

                Emisor = "Credomatic";
                Monto = System.Convert.ToDecimal(txtMonto.Text);
                DialogResult = DialogResult.OK;
            }
            catch (FormatException)
            {
                CApp.ShowMessage("Digite un monto válido", "Cobros y Facturación", true);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cobros y Facturación", true);
            }
        }

        /// <summary>
        /// Closes with OK and ingManual set, without validating or setting Monto.
        /// </summary>
        private void sbtnManual_Click(object sender, EventArgs e)
        {
            try
            {
                
                
                ingManual = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cobros y Facturación", true);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so these keys reach the form even while txtMonto
        /// has focus. The handlers ignore sender and e, so passing null is harmless.
        /// </summary>
        private void FrmEmisor2_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: sbtnVirtual_Click(null, null); break;
                case Keys.F4: sbtnCredomatic_Click(null, null); break;
                case Keys.F5: sbtnManual_Click(null, null); break;
                case Keys.Escape: btnSalir_Click(null, null); break;
            }
        }

        private void FrmEmisor2_Load(object sender, EventArgs e)
        {
            try
            {
                // Formats Total in the current culture, so Convert.ToDecimal in the click handlers
                // reads it back in the same culture; for example, 12500.75 shows as "12500.75"
                // under a dot-decimal culture.
                txtMonto.Text = Total.ToString();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Cobros y Facturación", true);
            }
        }
        #endregion
    }
}
