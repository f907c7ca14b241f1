/*
 * Implements part of a Windows Forms screen for RapiBAC payments, deposits and reversals. It maps
 * keyboard shortcuts to on-screen buttons, reads sequence values through named "PDV" queries,
 * reverses a payment chosen in a grid, validates and runs a bank deposit, fills the reversal grid
 * and clears input fields. A deposit passes through mDepositarTransaccion for validation, then
 * mEjecutarDeposito, which opens the terminal if needed and calls ConsultarDatosDeposito before
 * mDepositarCuentaBancaria. The handlers share form fields such as vNombreCliente, varCEmpresa,
 * vMontoMaximo, vtcCompra and sec_BacTC, and the reversal handler reads grid columns by position,
 * so the column order of the grid's data matters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Web.Services.Protocols;
using Logistika.GUI;
using RallaTor.GUI;
using ObraVio;
using BNCRLite.Properties;
using RallaTor.Utils;
using RallaTor.Tienda.MainForms.Forms;
using Impresion;
using RallaTor.Tienda.MainForms.Forms.Inventario;
using RallaTor.Tienda.MainForms.Forms.DocsElectronicos;
using RallaTor.Tienda.BLL;
using RallaTor.XML_Processor;
using PELNODEX.Authorizer.Framework.XmlOperator;
using RallaTor.Tienda.BLL.Extended;
using RallaTor.Tienda.Data.Entidades;
using APWSInventarios;
using RallaTor.Tienda.BLL.Asistencia;
using RallaTor.Tienda.MainForms.ObraVioExtended;
using RallaTor.Tienda.BLL.Extended.BNCR;
using DevExpress.XtraBars.Helpers;
using RallaTor.Tienda.BLL.Extended.BNCR.RapiBAC;
using RallaTor.Tienda.MainForms;


namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    public partial class FrmRapibac : Form
    {
        #region "Focus botones"
        /// <summary>
        /// Reprints tickets, but only when CApp.ValidateAccess returns true. It calls
        /// mImprimeTiquete once per selected row of gridCRepJornS, so selecting three rows prints
        /// three tickets.
        /// </summary>
        private void sbtnImprimir_Click(object sender, EventArgs e)
        {


            if (CApp.ValidateAccess("Reimprimir", "Reimpresion") == true)
            {
                foreach (int i in gridCRepJornS.GetSelectedRows())
                {
                    // Columns are taken by position: 2 is parsed as a long, and 10 and 11 are
                    // passed as text. If column 2 is not numeric, long.Parse throws, and this
                    // handler does not catch it.
                    mImprimeTiquete(long.Parse(Convert.ToString(gridCRepJornS.GetRowCellValue(i, gridCRepJornS.Columns[2]))),
                                    Convert.ToString(gridCRepJornS.GetRowCellValue(i, gridCRepJornS.Columns[10])), Convert.ToString(gridCRepJornS.GetRowCellValue(i, gridCRepJornS.Columns[11])));
                }
            }
        }

        /// <summary>
        /// Only hides the reversal panel. No payment check is made here.
        /// </summary>
        private void sbtnRevisarPagoBac_Click(object sender, EventArgs e)
        {
            pnlReversion.Visible = false;
        }

        /// <summary>
        /// Shortcuts are matched on the exact modifier set, so Alt+Shift+F matches neither switch.
        /// Most targets are clicked only while visible. Alt+R and Alt+C skip that check, F12 checks
        /// Enabled instead of Visible, F4 to F8 do nothing, and Escape always clicks btnCancelar.
        /// </summary>
        private void FrmRapibac_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Alt == e.Modifiers)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        if (btnConsultar.Visible)
                            btnConsultar.PerformClick();
                        break;
                    case Keys.R:
                        sBtnBac_Reimp.PerformClick();
                        break;
                    case Keys.C:
                        sBtnRepBac.PerformClick();
                        break;
                    case Keys.V:
                        if (sBtnRevBac.Visible)
                            sBtnRevBac.PerformClick();
                        break;
                    case Keys.I:
                        if (sbtnRevisarPagoBac.Visible)
                            sbtnRevisarPagoBac.PerformClick();
                        break;

                }
            }

            if (Keys.None == e.Modifiers)
            {
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        if (sBtnConsultarBac.Visible)
                            sBtnConsultarBac.PerformClick();
                        break;
                    case Keys.F2:
                        if (btnDepositar.Visible)
                            btnDepositar.PerformClick();
                        break;
                    case Keys.F3:
                        if (simplebtnRetirar.Visible)
                            simplebtnRetirar.PerformClick();
                        break;
                    case Keys.F4:
                        break;
                    case Keys.F5:
                        break;
                    case Keys.F6:
                        break;
                    case Keys.F7:
                        break;
                    case Keys.F8:
                        break;
                    case Keys.F9:
                        if (sBtnEnviar.Visible)
                            sBtnEnviar.PerformClick();
                        break;
                    case Keys.F10:
                        if (sbtnPagar.Visible)
                            sbtnPagar.PerformClick();
                        break;
                    case Keys.F11:
                        if (sbtnImprimir.Visible)
                            sbtnImprimir.PerformClick();
                        break;
                    case Keys.F12:
                        if (btnRecargar.Enabled)
                            btnRecargar.PerformClick();
                        break;
                    case Keys.Escape:
                        btnCancelar.PerformClick();
                        break;

                }
            }
        }
        #endregion

        #region "Identificadores Rapibac"
        /// <summary>
        /// Runs the named query SEC_SECRAPI with no parameters against "PDV" and returns the single
        /// value as text. Convert.ToString turns a null result into an empty string.
        /// </summary>
        private string Sec_BcInvoice()
        {
            string sec = "";
            RallaTor.Utils.QueryParams queryParams = new RallaTor.Utils.QueryParams();
            sec = Convert.ToString(CApp.bll.GetSingleValue("SEC_SECRAPI", queryParams, "PDV"));
            return sec;
        }

        /// <summary>
        /// Same lookup using SEC_SECRAPIsec. int.Parse throws if the query returns nothing or
        /// non-numeric text, so callers get an exception rather than a default.
        /// </summary>
        private int Sec_BcSequence()
        {
            string sec = "";
            RallaTor.Utils.QueryParams queryParams = new RallaTor.Utils.QueryParams();
            sec = Convert.ToString(CApp.bll.GetSingleValue("SEC_SECRAPIsec", queryParams, "PDV"));
            return int.Parse(sec);
        }

        /// <summary>
        /// Returns the SEC_SECTC query value as text, with the same empty-string result for null.
        /// </summary>
        private string Sec_Bctc()
        {
            string sec = "";
            RallaTor.Utils.QueryParams queryParams = new RallaTor.Utils.QueryParams();
            sec = Convert.ToString(CApp.bll.GetSingleValue("SEC_SECTC", queryParams, "PDV"));
            return sec;
        }
        #endregion

        #region "Métodos de Rapibac - Reversión de Pago"
        /// <summary>
        /// Reverses a payment selected in the reversal grid. The form fields vNombreCliente,
        /// varCEmpresa, varCConvenio and varCLlave are reset first, so values from an earlier
        /// selection cannot leak into this one.
        /// </summary>
        private void btnReversarPago_Click(object sender, EventArgs e)
        {
            vNombreCliente = "";
            varCEmpresa = "";
            varCConvenio = "";
            varCLlave = "";
            string varCIDLiq = "";
            string varCEspecRef1 = "";
            string varCEspRef2Liq = "";
            string varCEspRef3Liq = "";
            string varProvIDLiq = "";
            string varProvNomLiq = "";
            string varSECRevReg = "";
            string varCTipoProv = "";
            string varCComprobanteCP = "";
            string varOrden = "";
            string varCMoneda = "";
            string varCEfectivo = "";
            string varCMontoC = "";
            string varClaseMed1 = "";
            string varCMonto = "";
            string varNumRecibo = "";

            try
            {
                if (gCtrlHRevS.RowCount > 0)
                {
                    string respuesta;
                    // Each selected row overwrites the same variables, so with several rows
                    // selected only the last row's values reach the confirmation and the reversal.
                    // Column 16 is not read.
                    foreach (int i in gCtrlHRevS.GetSelectedRows())
                    {
                        varCIDLiq = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[0]));
                        varCEspecRef1 = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[1]));
                        varCEspRef2Liq = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[2]));
                        varCEspRef3Liq = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[3]));
                        varProvIDLiq = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[4]));
                        varProvNomLiq = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[5]));
                        varOrden = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[6]));
                        varSECRevReg = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[7]));
                        varCTipoProv = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[8]));
                        varCComprobanteCP = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[9]));
                        varCMonto = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[10]));
                        varNumRecibo = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[11]));
                        varCEmpresa = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[12]));
                        varCConvenio = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[13]));
                        varCLlave = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[14]));
                        vNombreCliente = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[15]));
                        varCMoneda = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[17]));
                        varCEfectivo = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[18]));
                        varCMontoC = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[19]));
                        varClaseMed1 = Convert.ToString(gCtrlHRevS.GetRowCellValue(i, gCtrlHRevS.Columns[20]));

                        // An empty payment-class column becomes "0" so that the int.Parse in the
                        // reversal call has a number to parse.
                        if (string.IsNullOrEmpty(varClaseMed1))
                        {
                            varClaseMed1 = "0";
                        }
                    }

                    // The summary shows client, provider receipt, receipt number and amount. The
                    // reversal runs only when the dialog result, turned into text, is exactly
                    // "OK".
                    respuesta = CApp.ShowMessage("\nNombre del Cliente: " + vNombreCliente + "\nRecibo de Proveedor: " + varOrden
                        + "\nNumero de recibo: " + varNumRecibo + "\nMonto de recibo: " + varCMonto, "RapiBac Anulaciónes", true, true).ToString();

                    if (respuesta.Equals("OK"))
                    {
                        // Argument order differs from the column order read above. The sequence
                        // from column 7 comes first and the reference from column 1 comes last, so
                        // keep them aligned with mReversarRapiBac2's parameters.
                        mReversarRapiBac2(varSECRevReg, varCIDLiq, varCMoneda, varCEspRef2Liq, varCEspRef3Liq, varProvIDLiq, varProvNomLiq,
                            varCTipoProv, varCComprobanteCP, varOrden, varCConvenio, Convert.ToString(varCEfectivo), varCMontoC,
                            int.Parse(varClaseMed1), varCEspecRef1);
                    }
                }
            }
            catch (Exception re)
            {
                // Any failure is shown to the user and then recorded through mRegistrarTransaccion
                // with status "E", the exception text, the provider type converted to int, and
                // sec_BacInvoice.
                CApp.ShowMessage(re.Message, "Error", true);
                mRegistrarTransaccion("E", null, null, re.Message, System.Convert.ToInt32(varCTipoProv), sec_BacInvoice);
            }
        }
        #endregion

        #region "Métodos de Depósitos y Retiros"
        private void btnDepositar_Click(object sender, EventArgs e)
        {
            mDepositarTransaccion();
        }

        /// <summary>
        /// Validates the deposit inputs in a fixed order. The first failed check shows a message,
        /// moves focus and returns, so later checks and the deposit do not run.
        /// </summary>
        private void mDepositarTransaccion()
        {
            double monedaConv, comisionRetiro;

            monedaConv = 0;
            comisionRetiro = 0;

            int mon;

            // Index of the selected payment currency. The check further down compares it with 0
            // for a colones account or 1 otherwise.
            int IdMon = cbxMoneda.SelectedIndex;

            try
            {
                // The client name is filled by the card query, so an empty name means the query
                // has not been run since the last clear.
                if (string.IsNullOrEmpty(txtNombreClienteBac.Text.Trim()))
                {
                    CApp.ShowMessage("Favor realizar la consulta de la tarjeta inicialmente", "ERROR", true);
                    sBtnConsultarBac.Focus();
                    return;
                }

                // Identification is required only when the queried company varCEmpresa equals
                // vEmpresa.
                if (varCEmpresa.Equals(vEmpresa))
                {
                    if (string.IsNullOrEmpty(textCedula.Text.Trim()))
                    {
                        CApp.ShowMessage("Falta información en el campo IDENTIFICACION", "ERROR", true);
                        txtIdentificacion.Focus();
                        return;
                    }
                }

                if (string.IsNullOrEmpty(this.textMontoDepositar.Text.Trim()))
                {
                    CApp.ShowMessage("Falta información en el campo MONTO A DEPOSITAR", "ERROR", true);
                    txtMontoPago.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(this.textBoxCancelaCon.Text.Trim()))
                {
                    CApp.ShowMessage("Falta información en el campo CANCELA CON", "ERROR", true);
                    txtMontoPagado.Focus();
                    return;
                }

                // Both fields are parsed as decimals; non-numeric text throws FormatException,
                // which the general catch below shows. For example, paying with 5000 against a
                // 6000 deposit is rejected.
                if (decimal.Parse(this.textBoxCancelaCon.Text.Trim()) < decimal.Parse(this.textMontoDepositar.Text.Trim()))
                {
                    CApp.ShowMessage("Verifique. El monto cancelado es menor al monto pagado", "ERROR", true);
                    txtMontoPagado.Focus();
                    return;
                }

                // The maximum is checked in colones in one of three ways. For a "colones" account
                // label, the converted amount is compared. For a "Colon" payment currency, the
                // deposit amount is compared directly. Otherwise the amount is multiplied by
                // vtcCompra first: 100 × 540 = 54000 fails against a maximum of 50000.
                if (!string.IsNullOrEmpty(vMontoMaximo))
                {
                    if (labelCuenta.Text.Equals("colones"))
                    {
                        if (decimal.Parse(this.textConversion.Text.Trim()) > decimal.Parse(vMontoMaximo))
                        {
                            CApp.ShowMessage("Verifique. El monto a depósitar es mayor al definido, el cual seria :" + vMontoMaximo + " Colones", "ERROR", true);
                            textConversion.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (cbxMoneda.Text.Equals("Colon"))
                        {
                            if (decimal.Parse(this.textMontoDepositar.Text.Trim()) > decimal.Parse(vMontoMaximo))
                            {
                                CApp.ShowMessage("Verifique. El monto a depósitar es mayor al definido,el cual seria :" + vMontoMaximo + " Colones", "ERROR", true);
                                textConversion.Focus();
                                return;
                            }

                        }
                        else
                        {
                            decimal montoConversion = decimal.Parse(this.textMontoDepositar.Text.Trim());
                            decimal valConversion = decimal.Parse(vtcCompra);
                            decimal transformacion = montoConversion * valConversion;
                            if (transformacion > decimal.Parse(this.vMontoMaximo))
                            {
                                CApp.ShowMessage("Verifique. El monto a depósitar es mayor al definido,el cual seria : " + vMontoMaximo + " Colones", "ERROR", true);
                                textConversion.Focus();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // With no maximum parameter, the whole deposit form is cleared and nothing is
                    // deposited.
                    CApp.ShowMessage("Verifique con soporte TI, parametro de Monto maximo nulo", "ERROR", true);
                    mLimpiarDepositos();
                    return;
                }

                // The account currency text, lower-cased and trimmed, gives 0 for "colones"; any
                // other text gives 1.
                if (textMonedaCuenta.Text.ToLower().Trim() == "colones")
                {
                    mon = 0;
                }
                else
                {
                    mon = 1;

                }

                // The payment currency index must match the account currency. A colones account
                // needs index 0, and any other account needs index 1.
                if (mon != IdMon)
                {
                    CApp.ShowMessage("La moneda de pago no concuerda con la moneda de la cuenta a depositar", "ERROR", true);
                    cbxMoneda.Focus();
                    return;
                }

                // Index 0 sends the amount paid as the colones payment with an empty dollar
                // payment; any other index does the reverse. The form is cleared after
                // mEjecutarDeposito returns without throwing, even when no deposit was made.
                if (cbxMoneda.SelectedIndex == 0)
                {

                    mEjecutarDeposito(this.varSECdeposito, Convert.ToString(this.textConversion.Text.Trim()), this.textVuelto.Text.Trim(), this.textMonedaCuenta.Text,
                        this.textBoxCancelaCon.Text.Trim(), "");
                    mLimpiarDepositos();
                }
                else
                {
                    mEjecutarDeposito(this.varSECdeposito, Convert.ToString(this.textConversion.Text.Trim()), this.textVuelto.Text.Trim(), this.textMonedaCuenta.Text,
                        "", this.textBoxCancelaCon.Text.Trim());
                    mLimpiarDepositos();
                }

            }
            catch (SoapException re)
            {
                CApp.ShowMessage(Convert.ToString(re.Detail.FirstChild.Value), "ERROR", true);
            }
            catch (Exception re)
            {
                CApp.ShowMessage(re.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// The terminal state is queried for the current Program.Jornada, and a result of 0 calls
        /// mAperturaTerminal before anything else. The deposit then runs only if
        /// ConsultarDatosDeposito returns true for the same sequence and amount.
        /// </summary>
        private void mEjecutarDeposito(int pConsultaId, string pConversion, string pVuelto, string pMonedaCuenta, string pPagoCol, string pPagoDol)
        {
            int estado = 0;
            RallaTor.Utils.QueryParams queryParams = new RallaTor.Utils.QueryParams();
            queryParams.AddReplaceParam("pJornada", Program.Jornada.ToString());
            estado = Convert.ToInt32(CApp.bll.GetSingleValue("ESTADO_TERMINAL", queryParams, "PDV"));
            if (estado == 0)
            {
                mAperturaTerminal();
            }


            int x = cbxTipoIdentificacion.SelectedIndex;
            string tipoid = "";

            // Identification type indexes 0, 1 and 2 map to codes "1", "2" and "3". Any other
            // index, such as -1 with nothing selected, leaves an empty code.
            switch (x)
            {
                case 0:
                    tipoid = "1";
                    break;
                case 1:
                    tipoid = "2";
                    break;
                case 2:
                    tipoid = "3";
                    break;
            }

            // One SEC_BACCOMPR value is read and passed to both the pre-check and the deposit, so
            // both calls refer to the same number.
            int sec_cus = System.Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));

            // The account currency sets the code sent to both calls: "1" for a "colones" account
            // and "2" for any other.
            if (pMonedaCuenta.ToLower().Trim().Equals("colones"))
            {
                if (ConsultarDatosDeposito(sec_cus, pConversion, "1"))
                {

                    // Forwards whichever payment string the caller filled, leaving the other
                    // empty, using the same currency index test as mDepositarTransaccion.
                    if (cbxMoneda.SelectedIndex == 0)
                    {
                        mDepositarCuentaBancaria(sec_cus, pConversion, pVuelto, tipoid, pMonedaCuenta, pPagoCol, "",
                            "1", sec_BacTC);
                    }
                    else
                    {
                        mDepositarCuentaBancaria(sec_cus, pConversion, pVuelto, tipoid, pMonedaCuenta, "",
                            pPagoDol, "1", sec_BacTC);
                    }

                }
            }
            else
            {
                if (ConsultarDatosDeposito(sec_cus, pConversion, "2"))
                {

                    if (cbxMoneda.SelectedIndex == 0)
                    {
                        mDepositarCuentaBancaria(sec_cus, pConversion, pVuelto, tipoid, pMonedaCuenta, pPagoCol, "",
                            "2", sec_BacTC);
                    }
                    else
                    {
                        mDepositarCuentaBancaria(sec_cus, pConversion, pVuelto, tipoid, pMonedaCuenta, "", pPagoDol,
                            "2", sec_BacTC);
                    }

                }
            }
        }
        #endregion

        #region "Llenar Grid de Lista de Reversiones"
        /// <summary>
        /// Loads TRANSAC_BACREVERSA for the current Program.Jornada into the reversal grid. The
        /// hidden columns are still read by position in btnReversarPago_Click, so the query's
        /// column order must keep matching those indexes.
        /// </summary>
        private void LLenarGridPags()
        {
            string[] consec = new string[3];
            RallaTor.Utils.QueryParams queryParams = new RallaTor.Utils.QueryParams();
            queryParams.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "TRANSAC_BACREVERSA", queryParams);
            if (ds.Tables[0].Rows.Count > 0)
            {
                gCtrlHRevG.DataSource = ds.Tables[0];
                this.gCtrlHRevS.Columns[0].Visible = false;
                this.gCtrlHRevS.Columns[1].Visible = false;
                this.gCtrlHRevS.Columns[2].Visible = false;
                this.gCtrlHRevS.Columns[3].Visible = false;
                this.gCtrlHRevS.Columns[4].Visible = false;
                this.gCtrlHRevS.Columns[7].Visible = false;
                this.gCtrlHRevS.Columns[9].Visible = false;
                this.gCtrlHRevS.Columns[12].Visible = false;
                this.gCtrlHRevS.Columns[13].Visible = false;
                this.gCtrlHRevS.Columns[14].Visible = false;
                this.gCtrlHRevS.Columns[15].Visible = false;
                this.gCtrlHRevS.Columns[20].Visible = false;
                gCtrlHRevG.Refresh();
            }
            else
            {
                // With no rows, the grid is unbound, so RowCount is 0 and the reversal handler
                // does nothing.
                gCtrlHRevG.DataSource = null;
                gCtrlHRevG.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Resets the deposit inputs and hides btnRecargar. Clearing txtNombreClienteBac makes the
        /// next deposit fail its first check until the card is queried again.
        /// </summary>
        private void mLimpiarDepositos()
        {

            this.btnRecargar.Visible = false;
            txtNombreClienteBac.Text = "";
            txtMonedaBac.Text = "";
            txtLlave.Text = "";
            txtmonto.Text = "";
            txtICEMES.Text = "";
            this.cboConsultaBac.Focus();
            txtValorDeBusqueda.Text = "";
            textCedula.Text = "";
            textObservacion.Text = "";
            txtVuelto.Text = "";
            textVuelto.Text = "";
            textConversion.Text = "";
            textMonedaCuenta.Text = "";
            textBoxCancelaCon.Text = "";
            textEdicion.Text = "";
            labelCuenta.Text = "";
            textMontoDepositar.Text = "";
        }

        /// <summary>
        /// Clears the withdrawal inputs and the shared client name, then calls
        /// mCargaFondoDisponible.
        /// </summary>
        private void mLimpiarRetiros()
        {
            this.textPagaRetiros.Text = "";
            txtNombreClienteBac.Text = "";
            textMensaje.Text = "";
            textMontoConfirma.Text = "";
            this.mCargaFondoDisponible();
        }
    }
}
