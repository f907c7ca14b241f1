/*
 * Records RapiBAC deposits and withdrawals in two stages, and keeps the deposit entry fields
 * consistent while the cashier types. Each stage is chosen by a type code: "P" inserts a request
 * row before the transaction is sent, and "R" inserts a result row once a response exists. Both
 * stages read their values from a newline-separated receipt text, which the two mArregloCadenas
 * parsers cut into a fixed 14-slot array. The text-changed handlers compute change and currency
 * conversion from vtcVenta and vtcCompra, so mLlenarParametrosTC must load those rates first. They
 * also leave the rate actually applied in varTCventa or varTCompra, which the deposit recorder
 * later saves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.Tienda.RapiBac2;
using System.Data.OleDb;
using RallaTor.Utils;
using static RallaTor.Tienda.RapiBac2.ClientTerminalServiceClient;
using System.ServiceModel;
using RallaTor.GUI;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    public partial class FrmRapibac : Form
    {
        /// <summary>
        /// Writes one database row for a deposit, picked by pTipo: "P" writes the request row and
        /// "R" writes the result row. Both stages share the pConsecutivo parameter. Any other pTipo
        /// writes nothing and only clears vVarError.
        /// </summary>
        private void mRegistrarPagoDeposito(string pTipo, string pDocumento, ExecuteTransactionsRequest pPregunta, ExecuteTransactionsResponse pRespuesta, string pConsecutivo, string pTipoPago, string pTipoSaldo, string pMontoPago, string pMontoPagado, string pSecInvoice, string pConversion, string pVuelto, string pMonedaCuenta, string pPagoCol, string pPagoDol, string pSecMC, Int32 pSecBAC)
        {
            QueryParams qParam = new QueryParams();
            // The document is parsed before pTipo is checked, so even a "P" call needs a text of
            // at least 19 lines with enough space-separated tokens on them. A shorter text throws
            // IndexOutOfRangeException here.
            string[] vArreglo = this.mArregloCadenasDeposito(pDocumento);
            qParam.AddReplaceParam("pConsecutivo", pConsecutivo.ToString());
            if (string.IsNullOrEmpty(pPagoCol))
                pPagoCol = "0";
            if (string.IsNullOrEmpty(pPagoDol))
                pPagoDol = "0";
            // varTCventa and varTCompra are form fields, not parameters, so turning them from
            // empty into "0" here persists after this call returns.
            if (string.IsNullOrEmpty(varTCventa))
                varTCventa = "0";
            if (string.IsNullOrEmpty(varTCompra))
                varTCompra = "0";
            if (string.IsNullOrEmpty(pSecMC))
                pSecMC = "0";
            // "P" and "R" are tested as two separate ifs, and only one of them can match a given
            // call.
            if (pTipo.Equals("P"))
            {
                //Esto se hace antes de la solicitud de depósito
                qParam.AddReplaceParam("pCodAgencia", vArreglo[0]);
                qParam.AddReplaceParam("pEmpresa", varCEmpresa);
                qParam.AddReplaceParam("pConvenio", varCConvenio);
                qParam.AddReplaceParam("pIdentificacion", textCedula.Text.Trim());
                qParam.AddReplaceParam("pTotal", textMontoDepositar.Text.Trim());
                qParam.AddReplaceParam("pFechaVto", vArreglo[11]);
                qParam.AddReplaceParam("pNumFactura", vArreglo[6]);
                qParam.AddReplaceParam("pCodMoneda", "0");
                qParam.AddReplaceParam("pLlave", varCLlave);
                qParam.AddReplaceParam("pNombreEmpresa", varInstit);
                qParam.AddReplaceParam("pNombreConvenio", vArreglo[1]);
                qParam.AddReplaceParam("pCliente", txtNombreClienteBac.Text);
                qParam.AddReplaceParam("pNombreLlave", varLlave);
                qParam.AddReplaceParam("pJornada", Program.Jornada.ToString());
                qParam.AddReplaceParam("pNumTarjeta", vArreglo[7]);
                // SelectedValue must be set on cboTipoIdentificacion, or ToString throws
                // NullReferenceException.
                qParam.AddReplaceParam("pTipoIdentificacion", cboTipoIdentificacion.SelectedValue.ToString());
                qParam.AddReplaceParam("pTrack2", vTrack2);
                qParam.AddReplaceParam("pMonedaPago", pTipoPago);
                qParam.AddReplaceParam("pMonedaSaldo", pTipoSaldo);
                qParam.AddReplaceParam("pSecInvoice", pSecInvoice);
                qParam.AddReplaceParam("pSecBAC", Convert.ToString(pSecBAC)); 

                CApp.bll.ExecuteSql("insertaReqBac", qParam, "PDV");
            }
            // Runs after the transaction, so pRespuesta and its Header must be non-null when pTipo
            // is "R".
            if (pTipo.Equals("R"))//Esto se hace despues de la solicitud, la respuesta.
            {
                qParam.AddReplaceParam("pSystemTraceNumber", pRespuesta.Header.SystemTraceNumber);
                qParam.AddReplaceParam("pTerminal", vArreglo[3]);
                qParam.AddReplaceParam("pLote", vArreglo[4]);
                qParam.AddReplaceParam("pRef", vArreglo[5]);
                qParam.AddReplaceParam("pFecha", vArreglo[11]);
                qParam.AddReplaceParam("pHora", vArreglo[12]);
                qParam.AddReplaceParam("pAutorizacion", vArreglo[6]);
                qParam.AddReplaceParam("pNumTarjeta", vArreglo[7]);
                qParam.AddReplaceParam("pMontoTransac", textMontoDepositar.Text.Trim());
                // Parsing and printing again normalizes the number text, so "18.50" is stored as
                // "18.5". An empty or non-numeric pConversion throws FormatException, which this
                // method does not catch.
                qParam.AddReplaceParam("pMontoConvers", double.Parse(pConversion).ToString());
                qParam.AddReplaceParam("pTipoCambio", vArreglo[13]);
                qParam.AddReplaceParam("pDescConcep", textObservacion.Text.Trim());
                qParam.AddReplaceParam("pValorConcep", "0");
                qParam.AddReplaceParam("pTipo", "CP");
                qParam.AddReplaceParam("pCreadoPor", CApp.usuario.ToString());
                qParam.AddReplaceParam("pTipoPago", pTipoPago);
                qParam.AddReplaceParam("pTipoSaldo", pTipoSaldo);
                qParam.AddReplaceParam("pVuelto", pVuelto);
                // textBoxCancelaCon is parsed the same way, so it must hold a number when the
                // result row is written.
                qParam.AddReplaceParam("pMontoRecibido", double.Parse(textBoxCancelaCon.Text).ToString());
                qParam.AddReplaceParam("pPagoCol", pPagoCol);
                qParam.AddReplaceParam("pPagoDol", pPagoDol);
                qParam.AddReplaceParam("pMonedaCuenta", pMonedaCuenta);
                // These are the rates the amount handlers stored. They hold "0" when no conversion
                // used that rate, because of the defaults set earlier in this method.
                qParam.AddReplaceParam("pVenta", varTCventa);
                qParam.AddReplaceParam("pCompra", varTCompra);
                qParam.AddReplaceParam("psecMC", pSecMC); 

                CApp.bll.ExecuteSql("insertaResaBacDepositos", qParam, "PDV");
            }
            // Reached only if the insert did not throw, so vVarError is cleared only after a stage
            // that completed.
            vVarError = "";
        }

        /// <summary>
        /// Withdrawal counterpart of mRegistrarPagoDeposito, with the same "P" request / "R" result
        /// split. Here the amount and most currency fields are fixed or taken from the parsed
        /// receipt rather than from deposit fields.
        /// </summary>
        private void mRegistraRetiro(string pTipo, string pDocumento, ExecuteTransactionsRequest pPregunta, ExecuteTransactionsResponse pRespuesta, string pConsecutivo, string pMontoRetiro, string pMonedaPago, string pSecInvoice, string pSecBAC)
        {
            QueryParams qParam = new QueryParams();
            // The withdrawal parser needs at least 15 receipt lines, and it runs for both stages.
            string[] vArreglo = this.mArregloCadenasRetiros(pDocumento);
            qParam.AddReplaceParam("pConsecutivo", pConsecutivo.ToString());
            if (pTipo.Equals("R"))//Esto se hace despues de la solicitud, la respuesta.
            {
                qParam.AddReplaceParam("pSystemTraceNumber", pRespuesta.Header.SystemTraceNumber);
                qParam.AddReplaceParam("pTerminal", vArreglo[3]);
                qParam.AddReplaceParam("pLote", vArreglo[4]);
                qParam.AddReplaceParam("pRef", vArreglo[5]);
                qParam.AddReplaceParam("pFecha", vArreglo[11]);
                qParam.AddReplaceParam("pHora", vArreglo[12]);
                qParam.AddReplaceParam("pAutorizacion", vArreglo[6]);
                qParam.AddReplaceParam("pNumTarjeta", vArreglo[7]);
                // Slot 10 is the text of textPagaRetiros at parse time. pMontoTransac keeps it
                // raw, while the other amount fields pass it through double.Parse, so "5000.00"
                // becomes "5000".
                qParam.AddReplaceParam("pMontoTransac", vArreglo[10]);
                qParam.AddReplaceParam("pMontoRetiro", double.Parse(vArreglo[10]).ToString());
                qParam.AddReplaceParam("pTipoCambio", vArreglo[13]);
                qParam.AddReplaceParam("pTipoPago", pMonedaPago);
                // A withdrawal has no change, no balance currency and no dollar part. The whole
                // amount goes into pPagoCol, and the rates are "0".
                qParam.AddReplaceParam("pVuelto", "0");
                qParam.AddReplaceParam("pMontoRecibido", double.Parse(vArreglo[10]).ToString());
                qParam.AddReplaceParam("pDescConcep", "retiros rapibac");
                qParam.AddReplaceParam("pValorConcep", "0");
                qParam.AddReplaceParam("pTipo", "CP");
                qParam.AddReplaceParam("pCreadoPor", CApp.usuario.ToString());
                qParam.AddReplaceParam("pMonedaPago", pMonedaPago);
                qParam.AddReplaceParam("pTipoSaldo", "0");
                qParam.AddReplaceParam("pPagoCol", double.Parse(vArreglo[10]).ToString());
                qParam.AddReplaceParam("pPagoDol", "0");
                // pMonedaCuenta gets the literal text "valor" instead of an account currency.
                qParam.AddReplaceParam("pMonedaCuenta", "valor");
                qParam.AddReplaceParam("pVenta", "0");
                qParam.AddReplaceParam("pCompra", "0");
                qParam.AddReplaceParam("psecMC", "0");
                  
                CApp.bll.ExecuteSql("insertaResaBacRetiros", qParam, "PDV");
            }
            if (pTipo.Equals("P"))
            {
                //Esto se hace antes de la solicitud de retiro
                qParam.AddReplaceParam("pCodAgencia", vArreglo[0]);
                qParam.AddReplaceParam("pEmpresa", varCEmpresa);
                qParam.AddReplaceParam("pConvenio", varCConvenio);
                // No identification is captured for withdrawals, so the request row stores "0".
                // The identification type is still read from cboTipoIdentificacion.
                qParam.AddReplaceParam("pIdentificacion", "0");
                qParam.AddReplaceParam("pTotal", double.Parse(vArreglo[10]).ToString());
                qParam.AddReplaceParam("pFechaVto", vArreglo[11]);
                qParam.AddReplaceParam("pNumFactura", vArreglo[6]);
                qParam.AddReplaceParam("pCodMoneda", "0");
                qParam.AddReplaceParam("pLlave", varCLlave);
                qParam.AddReplaceParam("pNombreEmpresa", varInstit);
                qParam.AddReplaceParam("pNombreConvenio", vArreglo[1]);
                qParam.AddReplaceParam("pCliente", txtNombreClienteBac.Text);
                qParam.AddReplaceParam("pNombreLlave", varLlave);
                qParam.AddReplaceParam("pJornada", Program.Jornada.ToString());
                qParam.AddReplaceParam("pNumTarjeta", vArreglo[7]);
                qParam.AddReplaceParam("pTipoIdentificacion", cboTipoIdentificacion.SelectedValue.ToString());
                qParam.AddReplaceParam("pTrack2", vTrack2);
                qParam.AddReplaceParam("pMonedaPago", pMonedaPago);
                qParam.AddReplaceParam("pMonedaSaldo", "0");
                qParam.AddReplaceParam("pSecInvoice", pSecInvoice);
                qParam.AddReplaceParam("pSecBAC", Convert.ToString(pSecBAC));
                
                // Uses the same request procedure and parameter names as the deposit "P" stage.
                CApp.bll.ExecuteSql("insertaReqBac", qParam, "PDV");
            }
            vVarError = "";
        }


        private string[] mArregloCadenasRetiros(string pCadena)
        {
            string bancoProc = "";

            string[] listaArgumentos = new string[50];

            // Split returns a new array that replaces the 50-slot one, so its length is the number
            // of lines in pCadena.
            listaArgumentos = pCadena.Split('\n');

            string pNomAgencia = listaArgumentos[1].Trim();
            string pNomConvenio = listaArgumentos[4].Trim(); // Nombre del convenio
            string pFactCampo = listaArgumentos[6].Trim(); //Numeros: Término+Terminal+Fecha&Hora
            string pMontAut = listaArgumentos[9].Trim(); // Entidad centralizadora y NÚMERO DE AUTORIZACION
            string pnumDeCuenta = listaArgumentos[11].Trim();
            string aMonecu = listaArgumentos[14].Trim();

            string[] sep = new string[11];
            string[] monAuto = new string[7];
            string[] numTarjeta = new string[2];
            string[] valTot = new string[8];

            // Splitting on one space keeps the empty entries between repeated spaces, so "A  B"
            // gives "A", "", "B". The high indices below count those empty entries as well.
            char[] delimiterChars = { ' ' };

            sep = pFactCampo.Split(delimiterChars);
            monAuto = pMontAut.Split(delimiterChars);
            numTarjeta = pnumDeCuenta.Split(delimiterChars);
            valTot = aMonecu.Split(delimiterChars);


            string termina = sep[1];
            string teminal = sep[3];
            string hora_ = sep[7];
            string idContab = monAuto[0];
            string codAut = monAuto[4];
            string NumRef = monAuto[15];
            string NumLote = numTarjeta[16];

            if (valTot[20].Equals("No"))
            {
                bancoProc = "No aplica";
            }
            else
            {
                bancoProc = valTot[23];
            }

            //'Envia referencia y contabilizacion**************************************
            string[] arregloFinal = { pNomAgencia, pNomConvenio, pFactCampo, termina, teminal, hora_, NumRef, NumLote, "", "", textPagaRetiros.Text.Trim(), idContab, codAut, bancoProc };

            return arregloFinal;
        }

        private string[] mArregloCadenasDeposito(string pCadena)
        {
            //pCadena es la cadenaDEV
            string bancoProc = "";

            string[] listaArgumentos = new string[50];

            listaArgumentos = pCadena.Split('\n');

            string pNomAgencia = listaArgumentos[0].Trim();
            string pNomConvenio = listaArgumentos[1].Trim(); // Nombre del convenio
            string pFactCampo = listaArgumentos[4].Trim();
            string pMontAut = listaArgumentos[7].Trim();
            string pnumLote = listaArgumentos[10].Trim();
            string aMonecu = listaArgumentos[14].Trim();
            string pMontoRetiro = listaArgumentos[15].Trim();
            string pMonItiquete = listaArgumentos[18].Trim();

            string[] monAuto = new string[7];
            string[] numLote = new string[3];
            string[] val = new string[4];
            string[] valTot = new string[8];

            char[] delimiterChars = { ' ' };

            monAuto = pMontAut.Split(delimiterChars);
            numLote = pnumLote.Split(delimiterChars);
            val = pMonItiquete.Split(delimiterChars);
            valTot = aMonecu.Split(delimiterChars);

            string termina = monAuto[1];
            string teminal = monAuto[3];
            string hora_ = monAuto[7];
            string NumRef = numLote[15];
            string NumLote = valTot[16];
            string idContab = numLote[0];
            string codAut = numLote[6];
            if (val[20].Equals("No"))
            {
                bancoProc = "No aplica";
            }
            else
            {
                bancoProc = val[23];
            }

            //'Envia referencia y contabilizacion****************************************
            string[] arregloFinal = { pNomAgencia, pNomConvenio, pFactCampo, termina, teminal, hora_, NumRef, NumLote, pMontoRetiro, "", textConversion.Text.Trim(), idContab, codAut, bancoProc };

            return arregloFinal;
        }

        /// <summary>
        /// Loads the print data for deposit document doc and prints it from the first row. Column 0
        /// and column 2 must parse as long, and columns 1, 3 and 4 are passed as text.
        /// </summary>
        private void CargarReporteBACdeposito(string doc)
        {
            QueryParams qParam = new QueryParams();
            qParam.AddReplaceParam("pDoc", doc);
            DataSet dsDatos = CApp.bll.getDataSet("PDV", "DATOIMP_DEPO", qParam);
            if (dsDatos.Tables.Count > 0 && dsDatos.Tables[0].Rows.Count > 0)
            {
                object[] vDatos = dsDatos.Tables[0].Rows[0].ItemArray;
                imprimirDocumentoDOS(long.Parse(vDatos[0].ToString()), vDatos[1].ToString(), long.Parse(vDatos[2].ToString()), vDatos[3].ToString(), vDatos[4].ToString());

                QueryParams qImpresion = new QueryParams();
                qImpresion.AddReplaceParam("DOCUMENTO", doc);
                // Runs only after imprimirDocumentoDOS has returned. If no row is found, nothing
                // is printed and this procedure is not run.
                CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", qImpresion, "PDV");
            }
            else
            {
                // Also reached when the query returns no tables, for example when the document has
                // no print data.
                CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
            }
        }

        /// <summary>
        /// Same flow as CargarReporteBACdeposito, but it reads the withdrawal print data.
        /// </summary>
        private void CargarReporteBACRetiros(string doc)
        {
            QueryParams qParam = new QueryParams();
            qParam.AddReplaceParam("pDoc", doc);
            DataSet dsDatos = CApp.bll.getDataSet("PDV", "DATOIMP_RETI", qParam);
            if (dsDatos.Tables.Count > 0 && dsDatos.Tables[0].Rows.Count > 0)
            {
                object[] vDatos = dsDatos.Tables[0].Rows[0].ItemArray;
                imprimirDocumentoDOS(long.Parse(vDatos[0].ToString()), vDatos[1].ToString(), long.Parse(vDatos[2].ToString()), vDatos[3].ToString(), vDatos[4].ToString());

                QueryParams qImpresion = new QueryParams();
                qImpresion.AddReplaceParam("DOCUMENTO", doc);
                CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", qImpresion, "PDV");
            }
            else
            {
                CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
            }
        }

        /// <summary>
        /// Prints the reversal receipt for doc with imprimirDocumentoTc. Unlike the deposit and
        /// withdrawal reprints, it runs no reprint procedure afterwards.
        /// </summary>
        private void mReciboAnulacion(string doc)
        {
            QueryParams qParam = new QueryParams();
            qParam.AddReplaceParam("pDoc", doc);
            DataSet dsDatos = CApp.bll.getDataSet("PDV", "DATOIMP_REVERSA", qParam);
            if (dsDatos.Tables.Count > 0 && dsDatos.Tables[0].Rows.Count > 0)
            {
                object[] vDatos = dsDatos.Tables[0].Rows[0].ItemArray;
                // The constant in vReporte takes the place of the row's column 2, so only columns
                // 0, 1, 3 and 4 are read from the query.
                long vReporte = 3046;
                imprimirDocumentoTc(long.Parse(vDatos[0].ToString()), vDatos[1].ToString(), vReporte, vDatos[3].ToString(), vDatos[4].ToString());
            }
            else
            {
                CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
            }
        }

        /// <summary>
        /// Money key filter for textMontoDepositar. It passes the field's text before the keystroke
        /// so numv can tell whether a dot is already there.
        /// </summary>
        private void keyPressMoney(object sender, KeyPressEventArgs e)
        {
            numv(e, textMontoDepositar.Text);
        }

        //Solo permite digitos, teclas de control y un único punto decimal.
        private void numv(KeyPressEventArgs sender, string pDato)
        {
            int posPunto = pDato.IndexOf('.');
            // Setting Handled to true discards the key. Digits and control keys such as Backspace
            // pass, and everything else, including '-', is rejected here.
            sender.Handled = !(char.IsDigit(sender.KeyChar) || char.IsControl(sender.KeyChar));
            // A dot is accepted only if the current text has none. With "12" the dot is accepted,
            // and with "12.5" it stays rejected.
            if (sender.KeyChar.ToString().Equals(".") && posPunto == -1)
            {
                sender.Handled = false;
            }
        }

        /// <summary>
        /// Same filter applied to the amount-tendered field.
        /// </summary>
        private void keyPressCancelaCon(object sender, KeyPressEventArgs e)
        {
            numv(e, textBoxCancelaCon.Text);
        }

        /// <summary>
        /// When the payment currency changes, all amounts are cleared so no value computed at the
        /// old rate remains.
        /// </summary>
        private void selectCommitConvers(object sender, EventArgs e)
        {
            textConversion.Text = "";
            textVuelto.Text = "";
            textBoxCancelaCon.Text = "";
            textMontoDepositar.Text = "";
            textEdicion.Text = "";

            // Compares exact, case-sensitive texts. Any account text outside these three pairs
            // counts as a different currency.
            bool mismaMoneda = (textMonedaCuenta.Text.Equals("colones") && cbxMoneda.Text.Equals("Colon"))
                || (textMonedaCuenta.Text.Equals("dolar") && cbxMoneda.Text.Equals("Dolar"))
                || (textMonedaCuenta.Text.Equals("dólares") && cbxMoneda.Text.Equals("Dolar"));
            // The field for an amount in the other currency is editable only when the two
            // currencies differ.
            textEdicion.Enabled = !mismaMoneda;
        }

        /// <summary>
        /// Recomputes textVuelto and textConversion from the amount, the amount tendered, the
        /// account currency text and the cbxMoneda index. Parse errors, a zero rate or a
        /// non-TextBox sender are caught and shown as a message.
        /// </summary>
        private void textMontoDepositar_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both rates are cleared first, so only the branch that actually converts leaves a
                // rate for mRegistrarPagoDeposito to save.
                varTCompra = "";
                varTCventa = "";
                // A lone "." passes numv but fails to parse, so it is treated like empty input and
                // clears the results.
                if (string.IsNullOrEmpty(sender.ToString()) || ((TextBox)sender).Text == "" || textBoxCancelaCon.Text.Trim().Equals("") || ((TextBox)sender).Text.Equals("."))
                {
                    textVuelto.Text = "";
                    textConversion.Text = "";
                }
                else if (textMonedaCuenta.Text.Equals("colones") && cbxMoneda.SelectedIndex == 0)
                {
                    // Same currency: tendered 10000 and amount 7500 give change 2500, and the
                    // conversion equals the amount.
                    double vuelto = Convert.ToDouble(textBoxCancelaCon.Text.Trim()) - Convert.ToDouble(textMontoDepositar.Text.Trim());
                    textVuelto.Text = Convert.ToString(vuelto);
                    textConversion.Text = textMontoDepositar.Text.Trim();
                }
                else if (textMonedaCuenta.Text.Equals("dólares") && cbxMoneda.SelectedIndex == 0)
                {
                    // Amount 10000 at vtcVenta 540 gives 18.518…, which is rounded to 18.52. The
                    // change stays in the amount's own units.
                    decimal conversion = decimal.Parse(textMontoDepositar.Text) / decimal.Parse(vtcVenta);
                    textConversion.Text = Math.Round(conversion, 2).ToString();
                    varTCventa = vtcVenta;
                    decimal vuelto = decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text);
                    textVuelto.Text = vuelto.ToString();
                }
                else if (textMonedaCuenta.Text.Equals("colones") && cbxMoneda.SelectedIndex == 1)
                {
                    // Amount 20 at vtcCompra 530 gives a conversion of 10600. With 25 tendered,
                    // the change is (25−20)×530 = 2650.
                    decimal conversion = decimal.Parse(textMontoDepositar.Text) * decimal.Parse(vtcCompra);
                    textConversion.Text = Math.Round(conversion, 2).ToString();
                    decimal vuelto = (decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text)) * decimal.Parse(vtcCompra);
                    textVuelto.Text = vuelto.ToString();
                    varTCompra = vtcCompra;
                }
                else
                {
                    // Covers every other case, including a "dólares" account with index 1. Here
                    // the change is scaled by vtcCompra and the amount is not converted.
                    decimal vuelto = (decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text)) * decimal.Parse(vtcCompra);
                    textConversion.Text = textMontoDepositar.Text.Trim();
                    textVuelto.Text = Convert.ToString(vuelto);
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Reloads the identification types into cbxTipoIdentificacion, with ID as the value and
        /// TIPOID as the text. Query errors are shown as a message instead of being thrown.
        /// </summary>
        private void mCargarTipoIdentificacionDepositos()
        {
            // The old source is detached before the reload, so the box shows no stale rows if the
            // query fails.
            cbxTipoIdentificacion.DataSource = null;
            cbxTipoIdentificacion.Refresh();
            try
            {
                DataSet dsTipos = CApp.bll.getDataSet("PDV", "C_TIDENTIF_BAC");
                cbxTipoIdentificacion.DataSource = dsTipos.Tables[0];
                cbxTipoIdentificacion.ValueMember = "ID";
                cbxTipoIdentificacion.DisplayMember = "TIPOID";
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Handles a change to the amount tendered. It does nothing until both amount fields have
        /// text, and then it recomputes the change for the current currency pair. Its parse errors
        /// are not caught here.
        /// </summary>
        private void cancelaConChangetxt(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(sender.ToString()) && !string.IsNullOrEmpty(textBoxCancelaCon.Text) && !string.IsNullOrEmpty(textMontoDepositar.Text))
            {
                if (textMonedaCuenta.Text.Equals("colones") && cbxMoneda.SelectedIndex == 0)
                {
                    decimal vuelto = decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text);
                    textVuelto.Text = vuelto.ToString();
                    // textMontoDepositar_TextChanged is called with this sender and recomputes
                    // both the change and the conversion. Its result replaces the value written
                    // just above.
                    textMontoDepositar_TextChanged(sender, e);
                }
                else if (textMonedaCuenta.Text.Equals("dólares") && cbxMoneda.SelectedIndex == 0)
                {
                    decimal vuelto = decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text);
                    textVuelto.Text = vuelto.ToString();
                    textMontoDepositar_TextChanged(sender, e);
                }
                else if (textMonedaCuenta.Text.Equals("dólares") && cbxMoneda.SelectedIndex == 1)
                {
                    decimal vuelto = (decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text)) * decimal.Parse(vtcCompra);
                    textVuelto.Text = vuelto.ToString();
                    textMontoDepositar_TextChanged(sender, e);
                }
                else if (textMonedaCuenta.Text.Equals("colones") && cbxMoneda.SelectedIndex == 1)
                {
                    // For a colones account paid in dollars, a non-empty textEdicion means the
                    // amount came from the other-currency field, so the calculation based on
                    // textEdicion is reused.
                    if (!string.IsNullOrEmpty(textEdicion.Text))
                    {
                        if (string.IsNullOrEmpty(textVuelto.Text))
                        {
                            decimal vuelto = decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text);
                            textVuelto.Text = vuelto.ToString();
                        }
                        else
                        {
                            // If the amount tendered is below the amount, change and conversion
                            // are forced to "0" instead of going negative.
                            decimal diferencia = decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text);
                            if (diferencia < 0)
                            {
                                textVuelto.Text = "0";
                                textConversion.Text = "0";
                            }
                            else
                            {
                                // Otherwise the change is rebuilt through textEdicion_TextChanged,
                                // which adds the change on the amount tendered to the rounding
                                // change.
                                textEdicion_TextChanged(sender, e);
                            }
                        }
                    }
                    else
                    {
                        // Without an other-currency entry, the change is the dollar difference
                        // times vtcCompra, for example (25−20)×530 = 2650.
                        decimal vuelto = (decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text)) * decimal.Parse(vtcCompra);
                        textVuelto.Text = vuelto.ToString();
                        textMontoDepositar_TextChanged(sender, e);
                        // Assigned after the call, because textMontoDepositar_TextChanged starts
                        // by clearing varTCompra, and its exception path would leave it empty.
                        varTCompra = vtcCompra;
                    }
                }
            }
        }

        /// <summary>
        /// Turns an amount typed in the other currency into the amount to deposit. For a colones
        /// account paid in dollars, the dollars are rounded up to a whole number and the extra
        /// colones become change.
        /// </summary>
        private void textEdicion_TextChanged(object sender, EventArgs e)
        {
            // When the sender or textEdicion is empty, the amount tendered is cleared so no old
            // change is carried over.
            if (string.IsNullOrEmpty(sender.ToString()) || ((TextBox)sender).Text == "" || textEdicion.Text.Trim().Equals(""))
            {
                textBoxCancelaCon.Text = "";
            }
            else if (textMonedaCuenta.Text.Equals("colones") && cbxMoneda.SelectedIndex == 1)
            {
                // For example, 10000 colones at vtcCompra 530 gives 18.867…, which is shown first
                // as 18.87.
                decimal montoDolares = decimal.Parse(textEdicion.Text) / decimal.Parse(vtcCompra);
                textMontoDepositar.Text = Math.Round(montoDolares, 2).ToString();
                // The dollar amount is rounded up: 19 dollars × 530 = 10070 colones, so the change
                // is 70. The conversion works out to the entered 10000.
                decimal montoRedondeado = Math.Ceiling(montoDolares);
                decimal montoColones = montoRedondeado * decimal.Parse(vtcCompra);
                decimal vuelto = montoColones - decimal.Parse(textEdicion.Text);
                decimal conversion = montoColones - vuelto;
                textMontoDepositar.Text = montoRedondeado.ToString();
                textVuelto.Text = vuelto.ToString();
                textConversion.Text = conversion.ToString();
                if (textBoxCancelaCon.Text != "")
                {
                    // With 20 dollars tendered, (20−19)×530 = 530 is added to the rounding change
                    // of 70, giving a total change of 600.
                    decimal vueltoPago = (decimal.Parse(textBoxCancelaCon.Text) - decimal.Parse(textMontoDepositar.Text)) * decimal.Parse(vtcCompra);
                    textVuelto.Text = (vueltoPago + vuelto).ToString();
                }
                else
                {
                    textBoxCancelaCon.Text = "";
                }
            }
            else if (textMonedaCuenta.Text.Equals("dólares") && cbxMoneda.SelectedIndex == 0)
            {
                // For a dollar account paid in colones, the typed dollars are multiplied by
                // vtcVenta, so 20 at 540 gives 10800.
                decimal montoColones = decimal.Parse(textEdicion.Text) * decimal.Parse(vtcVenta);
                textMontoDepositar.Text = montoColones.ToString();
            }
        }

        /// <summary>
        /// Loads this register's selling and buying rates from the first row of the rate query.
        /// Columns 0 and 1 go into vtcVenta and vtcCompra, which the handlers parse, so this must
        /// run before any amount is entered.
        /// </summary>
        private void mLlenarParametrosTC()
        {
            QueryParams qParam = new QueryParams();
            qParam.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet dsTipos = CApp.bll.getDataSet("PDV", "C_tiposCambio", qParam);
            // No row means Rows[0] throws here, and this method does not catch it.
            object[] vDatos = dsTipos.Tables[0].Rows[0].ItemArray;
            vtcVenta = vDatos[0].ToString();
            vtcCompra = vDatos[1].ToString();
            textTCventa.Text = vtcVenta;
            textTCompra.Text = vtcCompra;
            // The displayed rates are disabled so they can't be edited.
            textTCventa.Enabled = false;
            textTCompra.Enabled = false;
        }

        /// <summary>
        /// Key filter for the other-currency amount field, with the same one-dot rule as numv.
        /// </summary>
        private void vvalidaCaracKep(object sender, KeyPressEventArgs e)
        {
            numv(e, textEdicion.Text);
        }
    }
}
