/*
 * Drives the account query and withdrawal query screens of the form. Click and selection handlers
 * validate input, make sure the terminal session is open, take a sequence number and hand off to
 * ConsultaCuenta or mConsultaRetiros. Each of those two builds an ExecuteTransactionsRequest from
 * a '+'-separated transaction definition read from the database plus numbered fields, logs it, and
 * sends it through vTerminalService. It then logs the response, reloads the serialized reply into
 * a DataSet and reads values by table, row and column position. Results go to form text boxes,
 * while errors are shown, logged through mRegistrarTransaccion under the same consecutive and
 * invoice numbers, and followed by a clear-down of inputs. The handlers share form-level state
 * such as vTrack2, vNombreCliente, vPinBlock, sec_BacInvoice and the varSEC* counters, so those
 * fields must hold the current card's data before a query that uses them runs.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using PELNODEX.Authorizer.Framework.XmlOperator;
using System.Xml;
using PELNODEX.Authorizer.Framework.StreamFormats;
using RallaTor.GUI;
using RallaTor.Utils;
using RallaTor.Tienda.RapiBac2;
using ClientTerminalServiceClient = RallaTor.Tienda.RapiBac2.ClientTerminalServiceClient;

#endregion

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC {
    public partial class FrmRapibac : Form {
        #region Eventos FrmRapiBAC

        /// <summary>
        /// Starts a query for the key chosen in cboConsultaBac. When txtValorDeBusqueda has text,
        /// the typed value drives an account query. When it is empty, mVerificarTarjeta must
        /// succeed first, and key 15 also checks the withdrawal amount against limits and available
        /// money. Any exception is shown, logged as "E" with varSECdeposito and the current
        /// sec_BacInvoice, and the withdrawal inputs are cleared.
        /// </summary>
        private void sBtnConsultarBac_Click(object sender, EventArgs e) {
            try {
                QueryParams vqc = new QueryParams();
                vqc.AddReplaceParam("pParam1", "BACE");
                // The value read from BACREFCODES must equal varCEmpresa; if it does not, the
                // handler ends without any message or query.
                vEmpresa = Convert.ToString(CApp.bll.GetSingleValue("BACREFCODES", vqc, "PDV"));
                if (varCEmpresa.Equals(vEmpresa)) {
                    if (!string.IsNullOrEmpty(txtValorDeBusqueda.Text.Trim())) {
                        // An empty cboConsultaBac means no keys were loaded by
                        // cboConvBac_SelectedIndexChanged, so the user is asked to pick an
                        // agreement and nothing is sent.
                        if (cboConsultaBac.Items.Count == 0) {
                            CApp.ShowMessage("Seleccione un convenio", "ERROR", true);
                            return;
                        }
                        varCLlave = (cboConsultaBac.SelectedValue.ToString());
                        switch (varCLlave) {
                            // With key 13 and typed text, the value is taken as-is for vTrack2 and
                            // the displayed name, and no service call is made here.
                            case "13":
                                vTrack2 = txtValorDeBusqueda.Text.Trim();
                                txtNombreClienteBac.Text = vTrack2;
                                vNombreCliente = vTrack2;
                                break;
                            case "14":
                                // Key 14 with typed text reuses the current name box as both
                                // vNombreCliente and vTrack2, and empties textEdicion so an
                                // earlier value is not carried into the new result.
                                vNombreCliente = txtNombreClienteBac.Text;
                                vTrack2 = txtNombreClienteBac.Text;
                                textEdicion.Text = "";
                                // Index 1 of cbxMoneda passes "1" as the currency flag to
                                // ConsultaCuenta, and any other index passes "0". ConsultaCuenta
                                // compares this flag with the account's currency word to decide
                                // whether textEdicion is disabled.
                                if (cbxMoneda.SelectedIndex == 1) {
                                    textConversion.Text = "";
                                    Int32 rq = 0;
                                    QueryParams vq = new QueryParams();
                                    vq.AddReplaceParam("pJornada", Program.Jornada.ToString());
                                    // If ESTADO_TERMINAL for the current Program.Jornada returns
                                    // 0, mAperturaTerminal is called first, so the terminal
                                    // session is opened before a sequence number is drawn and the
                                    // request goes out.
                                    rq = Convert.ToInt32(CApp.bll.GetSingleValue("ESTADO_TERMINAL", vq, "PDV"));
                                    if (rq == 0) {
                                        mAperturaTerminal();
                                    }
                                    // The number from SEC_BACCOMPR is kept in varSECconsulta and
                                    // becomes the consecutive under which ConsultaCuenta logs its
                                    // request, response and errors.
                                    varSECconsulta = Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));
                                    ConsultaCuenta(varSECconsulta, "1");
                                    xtraDepositos.Visible = true;


                                } else {
                                    Int32 rq = 0;
                                    QueryParams vq = new QueryParams();
                                    vq.AddReplaceParam("pJornada", Program.Jornada.ToString());
                                    rq = Convert.ToInt32(CApp.bll.GetSingleValue("ESTADO_TERMINAL", vq, "PDV"));
                                    if (rq == 0) {
                                        mAperturaTerminal();
                                    }
                                    varSECconsulta = Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));
                                    ConsultaCuenta(varSECconsulta, "0");
                                    xtraDepositos.Visible = true;
                                }
                                break;
                            default:
                                break;
                        }
                    } else {
                        // Empty search text takes the card-reader path: every key below calls
                        // mVerificarTarjeta before anything else and reacts to its result.
                        varCLlave = (cboConsultaBac.SelectedValue.ToString());
                        switch (varCLlave) {
                            case "15":
                                // The amount checks run in this order: the amount is present, it
                                // is not above vMontoRetiroMax (only when that limit is set), some
                                // money exists, and it is not above fund plus cash. decimal.Parse
                                // throws on non-numeric text, which lands in the outer catch.
                                if (string.IsNullOrEmpty(textPagaRetiros.Text.Trim())) {
                                    CApp.ShowMessage(
                                        "Ingrese el monto para poder hacer la consulta", "ERROR", true);
                                    return;
                                }
                                if (!string.IsNullOrEmpty(vMontoRetiroMax)) {
                                    // Example: a limit of "40000" and an entered 50000 fail here,
                                    // and the message quotes the limit.
                                    if (decimal.Parse(textPagaRetiros.Text.Trim()) > decimal.Parse(vMontoRetiroMax)) {
                                        CApp.ShowMessage("Verifique. El monto a Retirar es mayor al definido,el cual seria :" + vMontoRetiroMax + " Colones", "ERROR", true);
                                        textConversion.Focus();
                                        return;
                                    }
                                }
                                // When vEfectivoCaja and textFondoDisponible are both zero, the
                                // withdrawal is blocked before the sum test below.
                                if (decimal.Parse(vEfectivoCaja) == 0 && decimal.Parse(textFondoDisponible.Text) == 0) {
                                    CApp
                                        .ShowMessage("No puede hacer el retiro sin disponible ni efectivo en caja", "ERROR"
                                            , true);
                                    textPagaRetiros.Focus();
                                    return;
                                }

                                // Example: a fund of 10000 plus cash of 30000 gives 40000, so a
                                // request of 50000 is refused and 40000 would pass.
                                if (decimal.Parse(textPagaRetiros.Text) > (decimal.Parse(textFondoDisponible.Text) +
                                    decimal.Parse(vEfectivoCaja))) {
                                    CApp
                                        .ShowMessage(
                                            "No puede hacer el retiro, no tiene dinero suficiente efectivo en caja",
                                            "ERROR", true);
                                    textPagaRetiros.Focus();
                                    return;
                                }

                                // Only a successful card check continues to the query. A failed
                                // check shows a card reader message and clears the withdrawal
                                // inputs.
                                if (mVerificarTarjeta(varCLlave)) {
                                    txtNombreClienteBac.Text = vNombreCliente;
                                    Int32 rq = 0;
                                    // vqc still holds pParam1 from the company lookup;
                                    // AddReplaceParam adds pJornada to it for the terminal state
                                    // query.
                                    vqc.AddReplaceParam("pJornada", Program.Jornada.ToString());
                                    rq = Convert.ToInt32(CApp.bll.GetSingleValue("ESTADO_TERMINAL", vqc, "PDV"));
                                    if (rq == 0) {
                                        mAperturaTerminal();
                                    }
                                    // The drawn number goes to varSECretiros and is passed with
                                    // the trimmed amount. Returning here skips the failure message
                                    // below.
                                    varSECretiros = Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));
                                    mConsultaRetiros(varSECretiros, textPagaRetiros.Text.Trim());
                                    return;
                                }
                                CApp
                                    .ShowMessage(
                                        "Vuelva a intentarlo.Error en la apertura del puerto del Card Reader",
                                        "ERROR", true);
                                mLimpiarRetiros();
                                break;

                            case "14":
                                // Key 14 through the card path sends the account query with an
                                // empty currency flag, so neither currency match in ConsultaCuenta
                                // disables textEdicion.
                                if (mVerificarTarjeta(varCLlave)) {
                                    txtNombreClienteBac.Text = vNombreCliente;
                                    Int32 rq = 0;
                                    QueryParams vq = new QueryParams();
                                    vq.AddReplaceParam("pJornada", Program.Jornada.ToString());
                                    rq = Convert.ToInt32(CApp.bll.GetSingleValue("ESTADO_TERMINAL", vq, "PDV"));
                                    if (rq == 0) {
                                        mAperturaTerminal();
                                    }
                                    // varSECdeposito receives this number. The outer catch logs
                                    // with varSECdeposito too, so an exception after this point is
                                    // recorded under the same consecutive.
                                    varSECdeposito = Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));

                                    ConsultaCuenta(varSECdeposito, "");
                                    return;
                                }
                                CApp.ShowMessage("Verifique los datos, vuelva a intentarlo!", "ERROR",true);
                                mLimpiarDepositos();
                                break;
                            case "13":
                                // Key 13 through the card path only shows the cardholder name on
                                // success; no service call follows.
                                if (mVerificarTarjeta(varCLlave)) {
                                    txtNombreClienteBac.Text = vNombreCliente;
                                } else {
                                    CApp
                                        .ShowMessage("Error, los datos de la tarjeta no son válidos", "ERROR"
                                            , true);
                                    mLimpiar2();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
                // The logged invoice is whatever sec_BacInvoice holds from the most recent query,
                // because this handler never generates one itself.
                mRegistrarTransaccion("E", null, null, ex.Message, varSECdeposito, sec_BacInvoice);
                mLimpiarRetiros();
            }
        }

        /// <summary>
        /// Sends the account query transaction and fills the account fields from the reply. The
        /// header comes from the TRANSAC_BAC row for "DECU". The request carries either card data
        /// (field 2 from vTrack2) or the typed search value (field 7). pTipoMoneda is "1", "0" or
        /// "" and only affects whether textEdicion gets disabled. Errors are shown, logged as "E"
        /// and cleared rather than thrown, and the method returns false on every path.
        /// </summary>
        private bool ConsultaCuenta(int pConsecutivo, string pTipoMoneda) {
            string varIvl = "";
            // New invoice and sequence numbers are taken on every call and stored in form fields,
            // so every mRegistrarTransaccion call of this attempt, including those in the catch
            // blocks, logs the same pair.
            sec_BacInvoice = Sec_BcInvoice();
            sec_BcSequence = Sec_BcSequence();
            ClientTerminalServiceClient.ExecuteTransactionsRequest msgTransaction = null;
            try {
                string[] pXMLTransaccion = new string[4];
                QueryParams vqc2 = new QueryParams();
                vqc2.AddReplaceParam("pParam1", "DECU");
                // The stored definition is split on '+'. Piece 0 is parsed as the transaction Id,
                // piece 1 is the Name and piece 2 is Integrated. Fewer than three pieces, or a
                // non-numeric first piece, throws and is reported by the general catch.
                pXMLTransaccion = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", vqc2, "PDV")).Split('+');
                // mLimpiarBac runs before the request is built, clearing result fields from any
                // previous query.
                mLimpiarBac();
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(pXMLTransaccion[0]);
                vDetTransaccion.Name = pXMLTransaccion[1];
                vDetTransaccion.Integrated = pXMLTransaccion[2];
                vDetTransaccion.Sequence = sec_BcSequence;
                vDetTransaccion.Invoice = sec_BacInvoice;
                // Both branches send field 5 with cbxMoneda's selected value and field 6 with
                // vMontoConsulta formatted by mConvertirMonto; they differ only in the third
                // field. With no selection, SelectedValue is null and ToString throws into the
                // catch.
                if (string.IsNullOrEmpty(txtValorDeBusqueda.Text.Trim())) {
                    string vCampo7 = vTrack2;
                    List<ClientTerminalServiceClient.Field> fields = new List<ClientTerminalServiceClient.Field>();
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 5,
                        Value = cbxMoneda.SelectedValue.ToString()
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 6,
                        Value = mConvertirMonto(vMontoConsulta)
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 2,
                        Value = vCampo7
                    });

                    msgTransaction = new ClientTerminalServiceClient.ExecuteTransactionsRequest() {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader() {
                            Transaction = vDetTransaccion,
                            TerminalNumber = vNumTerminal,
                            Credentials = vBacCredenciales,
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent() {
                            RequestFields = fields.ToArray(),
                        },
                    };
                } else {
                    // With typed text, the search value goes in field 7 instead of the card data
                    // in field 2.
                    varIvl = txtValorDeBusqueda.Text.Trim();
                    List<ClientTerminalServiceClient.Field> fields = new List<ClientTerminalServiceClient.Field>();
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 5,
                        Value = cbxMoneda.SelectedValue.ToString()
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 6,
                        Value = mConvertirMonto(vMontoConsulta)
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 7,
                        Value = varIvl
                    });

                    msgTransaction = new ClientTerminalServiceClient.ExecuteTransactionsRequest() {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader() {
                            Transaction = vDetTransaccion,
                            TerminalNumber = vNumTerminal,
                            Credentials = vBacCredenciales,
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent() {
                            RequestFields = fields.ToArray(),
                        },
                    };
                }
                // The request is logged as "P" before sending, so the attempt is on record even
                // when the call throws. The response is logged as "R" right after it returns.
                mRegistrarTransaccion("P", msgTransaction, null, null, pConsecutivo, sec_BacInvoice);
                string vRequest = clsXmlSerializer.SerializeObject(msgTransaction);
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse =
                    vTerminalService.ExcecuteTransaction(msgTransaction);
                string vResponse2 = clsXmlSerializer.SerializeObject(vResponse);
                mRegistrarTransaccion("R", null, vResponse, null, pConsecutivo, sec_BacInvoice);
                // The serialized response is read by skipping its first character and taking the
                // rest of the first line. That line is loaded as XML and passed to
                // DataSet.ReadXml, which infers tables from the element structure. Every later
                // read depends on that inferred shape: table 1 holds the status, and values are
                // read from column 3 of table 4's rows.
                StringReader s_reader = new StringReader(vResponse2);
                s_reader.Read();
                string s = s_reader.ReadLine();
                XmlDocument doc = new XmlDocument();
                DataSet ds = new DataSet();
                doc.Load(new StringReader(s));
                doc.LoadXml(s);
                ds.ReadXml(new XmlTextReader(new StringReader(doc.OuterXml)));
                DataTable dtR1 = ds.Tables[1];
                object dr = dtR1.Rows[0].ItemArray[1];
                // Column 1 of the first status row must equal "Success" for the success path. The
                // comparison is an ordinal string match on the boxed value, so any other text or
                // letter case counts as failure.
                if (dr.Equals("Success")) {
                    var dDatos = ds.Tables[4];
                    var myData1 = dDatos.Rows[2].ItemArray[3];
                    var myData2 = dDatos.Rows[3].ItemArray[3];
                    var myData3 = dDatos.Rows[4].ItemArray[3];
                    var myData4 = dDatos.Rows[5].ItemArray[3];
                    var myData5 = dDatos.Rows[6].ItemArray[3];
                    var myData6 = dDatos.Rows[7].ItemArray[3];
                    var myData7 = dDatos.Rows[8].ItemArray[3];
                    // Row 3 of table 4 fills the customer name, and row 5 gives the currency text.
                    txtNombreClienteBac.Text = Convert.ToString(myData2);
                    // The currency text is split on spaces, and token 1 becomes the account
                    // currency; for "X colones" that is "colones". A value without a space makes
                    // myDataS[1] throw into the general catch.
                    string[] myDataS = Convert.ToString(myData4).Split(' ');
                    textMonedaCuenta.Text = myDataS[1];
                    textMontoDepositar.Text = "";
                    textBoxCancelaCon.Text = "";
                    textConversion.Text = "";
                    textVuelto.Text = "";
                    textCedula.Text = "";
                    labelCuenta.Text = myDataS[1];

                    // textEdicion is disabled only when the account currency word matches the
                    // flag: "dólares" with "1" or "colones" with "0". Any other combination,
                    // including the "" flag from the card path, leaves Enabled unchanged.
                    if (labelCuenta.Text.Equals("dólares") && pTipoMoneda.Equals("1")) {
                        textEdicion.Enabled = false;

                    } else if (labelCuenta.Text.Equals("colones") && pTipoMoneda.Equals("0")) {
                        textEdicion.Enabled = false;
                    }
                } else {
                    // A failure reply that yields at most two tables has only the status part, so
                    // the message comes from column 2 of the first status row.
                    if (ds.Tables.Count <= 2) {
                        var myData1 = dtR1.Rows[0].ItemArray[2];
                        mRegistrarTransaccion("E", null, null, Convert.ToString(myData1), pConsecutivo,
                                              sec_BacInvoice);
                        CApp
                            .ShowMessage(Convert.ToString(myData1), "Error mensaje del proveedor RapiBac",
                                         false);
                    } else {
                        // Otherwise row 0 of table 4 holds a response code and row 1 its text. The
                        // text is logged once here, before the code is examined.
                        var dDatos = ds.Tables[4];
                        var myData1 = dDatos.Rows[0].ItemArray[3];
                        var myData2 = dDatos.Rows[1].ItemArray[3];
                        mRegistrarTransaccion("E", null, null, Convert.ToString(myData2), pConsecutivo, sec_BacInvoice);
                        // Each listed code shows the row 1 text with the provider caption. Any
                        // other code shows the same text under a different caption and logs it a
                        // second time.
                        if (myData1.Equals("19")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("03")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("48")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4), "Error mensaje del proveedor RapiBac",
                                             false);
                        } else if (myData1.Equals("06")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp
                                .ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("22")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp
                                .ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("57")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4), "Error mensaje del proveedor RapiBac",
                                             false);
                        } else if (myData1.Equals("12")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp
                                .ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);

                        } else {
                            CApp.ShowMessage(myData2.ToString(), "Respuesta del Bac", false);
                            mRegistrarTransaccion("E", null, null, Convert.ToString(myData2), pConsecutivo,
                                                  sec_BacInvoice);
                        }
                        // After a detailed failure, mLimpiar2 clears the inputs. The short failure
                        // branch above leaves them as they are.
                        mLimpiar2();
                    }
                }
            } catch (System.Web.Services.Protocols.SoapException ex) {
                // A SOAP fault is reported with the value of the first child of its Detail node,
                // which is both shown and logged before the inputs are cleared.
                CApp.ShowMessage(Convert.ToString(ex.Detail.FirstChild.Value), "ERROR", true);
                mRegistrarTransaccion("E", null, null, Convert.ToString(ex.Detail.FirstChild.Value), pConsecutivo,
                                      sec_BacInvoice);
                mLimpiar2();
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
                mRegistrarTransaccion("E", null, null, ex.Message, pConsecutivo, sec_BacInvoice);
                mLimpiar2();
            }
            return false;
        }

        /// <summary>
        /// Sends the withdrawal query for pMonto. On success it shows the confirmed amount and
        /// enables the withdraw button. It follows the same steps as ConsultaCuenta, but reads the
        /// "CRCB" definition, sends track, PIN block, amount and name, and parses different rows of
        /// the reply. It also returns false on every path and reports errors instead of throwing
        /// them.
        /// </summary>
        private bool mConsultaRetiros(int pConsecutivo, string pMonto) {
            string varIvl = "";
            sec_BacInvoice = Sec_BcInvoice();
            sec_BcSequence = Sec_BcSequence();
            ClientTerminalServiceClient.ExecuteTransactionsRequest msgTransaction = null;
            try {
                string[] pXMLTransaccion = new string[4];
                QueryParams vqc2 = new QueryParams();
                vqc2.AddReplaceParam("pParam1", "CRCB");
                pXMLTransaccion = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", vqc2, "PDV")).Split('+');
                mLimpiarBac();
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                // Only pieces 0 and 1 of the definition are used here; Integrated is set to "S"
                // regardless of piece 2.
                vDetTransaccion.Id = int.Parse(pXMLTransaccion[0]);
                vDetTransaccion.Name = pXMLTransaccion[1];
                vDetTransaccion.Sequence = sec_BcSequence;
                vDetTransaccion.Integrated = "S";
                vDetTransaccion.Invoice = sec_BacInvoice;
                // The request is filled only when txtValorDeBusqueda is empty. The caller shown
                // reaches this method from the empty-text branch of sBtnConsultarBac_Click, which
                // uses the same trimmed test.
                if (string.IsNullOrEmpty(txtValorDeBusqueda.Text.Trim())) {
                    string vCampo7 = vTrack2;
                    string vPin = vPinBlock;
                    string vNombre = vNombreCliente;
                    List<ClientTerminalServiceClient.Field> fields = new List<ClientTerminalServiceClient.Field>();
                    // Field 2 carries vTrack2, field 3 vPinBlock, field 6 the amount formatted by
                    // mConvertirMonto, and field 4 vNombreCliente, all as they stand in the form
                    // fields at call time.
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 2,
                        Value = vCampo7
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 3,
                        Value = vPin
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 6,
                        Value = mConvertirMonto(pMonto)
                    });
                    fields.Add(new ClientTerminalServiceClient.Field() {
                        Id = 4,
                        Value = vNombre
                    });

                    msgTransaction = new ClientTerminalServiceClient.ExecuteTransactionsRequest() {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader() {
                            Transaction = vDetTransaccion,
                            TerminalNumber = vNumTerminal,
                            Credentials = vBacCredenciales,
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent() {
                            RequestFields = fields.ToArray(),
                        },
                    };
                }
                mRegistrarTransaccion("P", msgTransaction, null, null, pConsecutivo, sec_BacInvoice);
                string vRequest = clsXmlSerializer.SerializeObject(msgTransaction);
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse =
                    vTerminalService.ExcecuteTransaction(msgTransaction);
                string vResponse2 = clsXmlSerializer.SerializeObject(vResponse);
                mRegistrarTransaccion("R", null, vResponse, null, pConsecutivo, sec_BacInvoice);
                StringReader s_reader = new StringReader(vResponse2);
                s_reader.Read();
                string s = s_reader.ReadLine();
                XmlDocument doc = new XmlDocument();
                DataSet ds = new DataSet();
                doc.Load(new StringReader(s));
                doc.LoadXml(s);
                ds.ReadXml(new XmlTextReader(new StringReader(doc.OuterXml)));
                DataTable dtR1 = ds.Tables[1];
                object dr = dtR1.Rows[0].ItemArray[1];
                if (dr.Equals("Success")) {
                    var dDatos = ds.Tables[4];
                    // On success, row 1 of table 4 supplies the text appended to textMensaje, row
                    // 2 the amount, and row 3 the customer name.
                    var myData3 = dDatos.Rows[1].ItemArray[3];
                    var myData4 = dDatos.Rows[2].ItemArray[3];
                    var myData5 = dDatos.Rows[3].ItemArray[3];
                    txtNombreClienteBac.Text = Convert.ToString(myData5);
                    // The amount arrives without a decimal point, and its last two digits are the
                    // cents. For example, "150000" becomes "1500" + "." + "00", shown as "1500.00
                    // Colones". A value shorter than two characters makes Substring throw into the
                    // general catch.
                    string lSinPuntoColones = Convert.ToString(myData4);
                    string lConPuntoColores = lSinPuntoColones.Substring(0, (lSinPuntoColones.Length - 2));
                    string lConPuntoCentimos = lSinPuntoColones.Substring((lSinPuntoColones.Length - 2));
                    textMontoConfirma.Text = lConPuntoColores + "." + lConPuntoCentimos + " Colones";
                    textMensaje.Text = "CONSULTA de retiro:" + myData3.ToString();
                    // simplebtnRetirar is enabled only by a successful withdrawal query.
                    simplebtnRetirar.Enabled = true;
                } else {
                    // Failure handling mirrors ConsultaCuenta, except that a detailed failure ends
                    // with mLimpiarRetiros instead of mLimpiar2.
                    if (ds.Tables.Count <= 2) {
                        var myData1 = dtR1.Rows[0].ItemArray[2];
                        mRegistrarTransaccion("E", null, null, Convert.ToString(myData1), pConsecutivo,
                                              sec_BacInvoice);
                        CApp.ShowMessage(Convert.ToString(myData1), "Error mensaje del proveedor RapiBac",
                                         false);
                    } else {
                        var dDatos = ds.Tables[4];
                        var myData1 = dDatos.Rows[0].ItemArray[3];
                        var myData2 = dDatos.Rows[1].ItemArray[3];
                        mRegistrarTransaccion("E", null, null, Convert.ToString(myData2), pConsecutivo, sec_BacInvoice);
                        if (myData1.Equals("19")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("03")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("48")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4), "Error mensaje del proveedor RapiBac",
                                             false);
                        } else if (myData1.Equals("06")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp
                                .ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("22")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp
                                .ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);
                        } else if (myData1.Equals("57")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(myData4), "Error mensaje del proveedor RapiBac",
                                             false);
                        } else if (myData1.Equals("12")) {
                            var myData4 = dDatos.Rows[1].ItemArray[3];
                            CApp
                                .ShowMessage(Convert.ToString(myData4),
                                             "Error mensaje del proveedor RapiBac", false);

                        } else {
                            CApp.ShowMessage(myData2.ToString(), "Respuesta del Bac", false);
                            mRegistrarTransaccion("E", null, null, Convert.ToString(myData2), pConsecutivo,
                                                  sec_BacInvoice);
                        }
                        mLimpiarRetiros();
                    }
                }
            } catch (System.Web.Services.Protocols.SoapException ex) {
                CApp.ShowMessage(Convert.ToString(ex.Detail.FirstChild.Value), "ERROR", true);
                mRegistrarTransaccion("E", null, null, Convert.ToString(ex.Detail.FirstChild.Value), pConsecutivo,
                                      sec_BacInvoice);
                // Exceptions clear with mLimpiar2, unlike the detailed failure reply above, which
                // uses mLimpiarRetiros.
                mLimpiar2();
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
                mRegistrarTransaccion("E", null, null, ex.Message, pConsecutivo, sec_BacInvoice);
                mLimpiar2();
            }
            return false;
        }

        /// <summary>
        /// Resets the screen whenever another agreement is picked in cboConvBac. All three clear
        /// routines run, and cboConsultaBac is unbound before mCargarLlaves reloads its keys for
        /// varCEmpresa and the new agreement. The selected item's Value decides which panel and
        /// action button are shown; an unknown value leaves the screen cleared with nothing loaded.
        /// </summary>
        private void cboConvBac_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                mLimpiarDepositos();
                mLimpiarRetiros();
                mLimpiar2();
                cboConsultaBac.DataSource = null;
                // With no selection the switch is skipped, leaving cboConsultaBac unbound, so
                // sBtnConsultarBac_Click has no key to work with.
                if (cboConvBac.SelectedIndex >= 0) {
                    // The agreement code is read from the item's Value, not its display text; only
                    // case "12" also stores the Description in varConvenio.
                    varCConvenio = ((cboConvBac.Properties.Items[cboConvBac.SelectedIndex]).Value).ToString();
                    switch (varCConvenio) {
                        case "12"://Cunsulta de Cuenta y Pagos a Tarjetas
                            xtraDepositos.Visible = false;
                            xtraRetiros.Visible = false;
                            varConvenio = cboConvBac.Properties
                                                    .Items[cboConvBac.SelectedIndex].Description.ToString();
                            mCargarLlaves(varCEmpresa, varCConvenio);
                            sbtnPagar.Visible = true;
                            btnDepositar.Visible = false;
                            simplebtnRetirar.Visible = false;
                            txtValorDeBusqueda.Enabled = true;
                            break;
                        case "13"://Depósitos a Cuenta
                            xtraDepositos.Visible = true;
                            xtraRetiros.Visible = false;
                            mCargarTipoIdentificacionDepositos();
                            mCargarMonedasDeposito();
                            mCargarLlaves(varCEmpresa, varCConvenio);
                            sbtnPagar.Visible = false;
                            simplebtnRetirar.Visible = false;
                            btnDepositar.Visible = true;
                            txtValorDeBusqueda.Enabled = true;
                            break;

                        case "14"://Retiros a Cuenta
                            xtraDepositos.Visible = false;
                            xtraRetiros.Visible = true;
                            mCargarTipoIdentificacionDepositos();
                            mCargarMonedasRetiro();
                            mCargarLlaves(varCEmpresa, varCConvenio);
                            sbtnPagar.Visible = false;
                            btnDepositar.Visible = false;
                            simplebtnRetirar.Visible = true;
                            // Disabling txtValorDeBusqueda stops typing a search value for
                            // withdrawals, steering them toward the empty-text card path of
                            // sBtnConsultarBac_Click, where mConsultaRetiros is called.
                            txtValorDeBusqueda.Enabled = false;
                            break;

                        default:
                            break;
                    }
                }
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
                mRegistrarTransaccion("E", null, null, ex.Message, varSECdeposito, sec_BacInvoice);
            }
        }

        #region "Metodos de Retiro"

        /// <summary>
        /// Rebinds cbxMoneda from the C_MONEDA_CAMBIO data set. The ID column becomes
        /// SelectedValue, which ConsultaCuenta sends as field 5, and TIPOID is displayed.
        /// DataSource is cleared first, so a failed load leaves the combo empty instead of showing
        /// the old list; the error is only shown.
        /// </summary>
        private void mCargarMonedasDeposito() {
            cbxMoneda.DataSource = null;
            cbxMoneda.Refresh();
            try {
                QueryParams vqc = new QueryParams();
                DataSet dsDateCiutes = CApp.bll.getDataSet("PDV", "C_MONEDA_CAMBIO");
                cbxMoneda.DataSource = dsDateCiutes.Tables[0];
                cbxMoneda.ValueMember = "ID";
                cbxMoneda.DisplayMember = "TIPOID";
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Same binding pattern for cbxMonedaRetiro from C_MONEDA_CAMBIOretiro; it is loaded when
        /// the withdrawal agreement is chosen.
        /// </summary>
        private void mCargarMonedasRetiro() {
            cbxMonedaRetiro.DataSource = null;
            cbxMonedaRetiro.Refresh();
            try {
                QueryParams vqc = new QueryParams();
                DataSet dsDateCiutes = CApp.bll.getDataSet("PDV", "C_MONEDA_CAMBIOretiro");
                cbxMonedaRetiro.DataSource = dsDateCiutes.Tables[0];
                cbxMonedaRetiro.ValueMember = "ID";
                cbxMonedaRetiro.DisplayMember = "TIPOID";
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        #endregion

        /// <summary>
        /// Keeps varLlave in step with the selected key. It ends as the ToString of the item at
        /// SelectedIndex, and nothing is stored while no item is selected.
        /// </summary>
        private void cboConsultaBac_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (cboConsultaBac.SelectedIndex >= 0) {
                    varLlave = cboConsultaBac.Text;
                    varLlave = cboConsultaBac.Items[(cboConsultaBac.SelectedIndex)].ToString();
                }
            } catch (Exception ex) {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Switches the form to the shift report layout. It hides the sending, paying and deposit
        /// controls and both deposit and withdrawal panels, then runs mArqJornadaBAC before
        /// mReporteJornada. panelControl11 is shown only after both calls return.
        /// </summary>
        private void sBtnRepBac_Click(object sender, EventArgs e) {
                sBtnEnviar.Visible = false;
                btnDepositar.Visible = false;
                sbtnPagar.Visible = false;
                sbtnImprimir.Visible = true;
                btnRecargar.Visible = false;
                xtraDepositos.Visible = false;
                pnlCobroYReimpresion.Visible = true;
                pnlConsultaBac.Visible = false;
                pnlConsultaBac2.Visible = true;
                pnlReversion.Visible = false;
                panel7.Visible = false;
                // sbtnImprimir ends hidden, because this assignment comes after the earlier one
                // that set it visible.
                sbtnImprimir.Visible = false;
                xtraRetiros.Visible = false;
            mArqJornadaBAC();
            mReporteJornada();
            panelControl11.Visible = true;
        }

        /// <summary>
        /// Restores the query layout, but only when CApp.ValidateAccess grants "Reimprimir" on
        /// "Reimpresion"; otherwise the click does nothing. It shows the query button and panels,
        /// hides deposits and withdrawals, clears the deposit inputs, and drops the agreement
        /// selection so one must be picked again.
        /// </summary>
        private void btnConsultar_Click(object sender, EventArgs e) {
            if (CApp.ValidateAccess("Reimprimir", "Reimpresion")) {
                sBtnEnviar.Visible = false;
                sbtnPagar.Visible = true;
                sbtnImprimir.Visible = false;
                btnRecargar.Visible = false;
                sBtnConsultarBac.Visible = true;
                panel7.Visible = true;
                pnlCobroYReimpresion.Visible = true;
                pnlConsultaBac.Visible = true;
                pnlConsultaBac2.Visible = false;
                pnlReversion.Visible = false;
                xtraDepositos.Visible = false;
                xtraRetiros.Visible = false;
                mLimpiarDepositos();
                cboConvBac.SelectedItem = -1;
                cboConvBac.SelectedItem = null;
                panel7.Visible = true;
            }
        }

        #endregion Eventos FrmRapiBAC
    }
}
