/*
 * Builds and sends RapiBAC reversal and withdrawal requests through vTerminalService, using shared
 * form state such as vDetTransaccion, vNumTerminal, vBacCredenciales, sec_BacInvoice and
 * sec_BcSequence. A withdrawal is logged through mRegistrarTransaccion before and after it is
 * sent, and then read back through a DataSet built from the serialized response. A timeout during
 * a withdrawal triggers mReversarRapiBac2TimeOut. If that reversal does not succeed,
 * mAnulacionTransaccionTimeOut records the pending reversal in the database. A normal reversal
 * that succeeds calls mAnulacionTransaccion, prints a receipt and refreshes the grid. The key and
 * click handlers at the end gate the withdrawal amount and button.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using PELNODEX.Authorizer.Framework.Pinpad;
using RallaTor.Authorizer.EcclConnection;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.Controls;
using RallaTor.Utils;
using RallaTor.Printing;
using RallaTor.Tienda.RapiBac2;
using RallaTor.Tienda.V1.Negocio;
using RallaTorPed.GUI.Pinpad.MiFarmaRapiBAC;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.BacClientes;
using RallaTor.Tienda.V1.GUI;

using PELNODEX.Authorizer.Framework.XmlOperator;
using RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC.ConsultasBAC;
using RallaTor.Tienda.MainForms.Reports.AcreditacionOnline;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    public partial class FrmRapibac : Form
    {
        /// <summary>
        /// METODO QUE HACE LA REVERSION A RAPIBAC
        /// </summary>
        /// <param name="pInvoice"></param>
        /// <param name="pMontoMoneda"></param>
        /// <param name="pTotalTras"></param>
        /// <param name="pMonedaSaldo"></param>
        /// <param name="pTarjeta"></param>
        /// <param name="pTipoIdentif"></param>
        /// <param name="pNumCedula"></param>
        /// <param name="pNumComprobante"></param>
        /// <param name="pTransProveedor"></param>
        /// <param name="pConvenio"></param>
        /// <param name="pTipoCuenta"></param>
        private void mReversarRapiBac2(String pInvoice, String pMontoMoneda, String pTotalTras, String pMonedaSaldo, String pTarjeta,
            String pTipoIdentif, String pNumCedula, String pNumComprobante, String pDocumento, String pTransProveedor,
            String pConvenio, String pTipoCuenta, String ptc, int pSecBac,String pTotalPago)
        {

            // Every failure in this method, including a non-numeric pNumComprobante or a null
            // response part, ends in the single catch below, which only shows the error; nothing
            // is rethrown to the caller.
            try
            {                
                String[] vTransBac = new String[3];
                QueryParams p = new QueryParams();
                p.AddReplaceParam("pParam1", "RPATA");
                vTransBac = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", p, "PDV")).Split('+');
               
                ClientTerminalServiceClient.ExecuteTransactionsRequest vRequest = null;
                // mLimpiarBac runs before vDetTransaccion is rebuilt, so the request always starts
                // from a fresh Detalle object.
                mLimpiarBac();
                // The branch is chosen by the form field varCConvenio, not by the pConvenio
                // parameter: "13" builds a deposit reversal, "12" a card payment reversal, and any
                // other value a withdrawal reversal.
                if (this.varCConvenio.Equals("13"))
                {
                    // The comparison is exact and case-sensitive: "colones" sets currency code
                    // "1", while any other text, including "Colones" or an empty string, sets "2",
                    // overriding whatever pMontoMoneda held.
                    if (pTipoCuenta.Equals("colones"))
                    {
                        pMontoMoneda = "1";
                    }
                    else 
                    {
                        pMontoMoneda = "2";
                    }

                    // vDetTransaccion is a form field, so each call overwrites the transaction
                    // detail that earlier requests on this form used.
                    vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                    vDetTransaccion.Id = 102;
                    vDetTransaccion.Name = "ReversarDepositoEnCuentaBancaria";
                    vDetTransaccion.Integrated = "N";
                    vDetTransaccion.Sequence = pSecBac;
                    vDetTransaccion.Invoice = pInvoice;

                    List<ClientTerminalServiceClient.Field> vListDetDep = new List<ClientTerminalServiceClient.Field>();
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 5, Value = pMontoMoneda });
                    // Field 6 carries the amount after mConvertirMonto formats pTotalTras; field 8
                    // is always sent empty.
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(pTotalTras) });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 8, Value = "" });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 9, Value = pTipoIdentif });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 10, Value = pNumCedula });

                    // Terminal number and credentials come from form state, so they must be loaded
                    // before any reversal is attempted.
                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = this.vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                        {
                            RequestFields = vListDetDep.ToArray()
                        }
                    };
                }
                else if (this.varCConvenio.Equals("12"))
                {
                    // This branch sets no Sequence and no Integrated flag. It takes its amount
                    // from pTotalPago rather than pTotalTras and sends six fields, including the
                    // balance currency and card number.
                    vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                    vDetTransaccion.Id = 122;
                    vDetTransaccion.Name = "ReversarPagoTarjetaCredito";
                    vDetTransaccion.Invoice = pInvoice;

                    List<ClientTerminalServiceClient.Field> vListDetTC = new List<ClientTerminalServiceClient.Field>();
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 12, Value = pMontoMoneda });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(pTotalPago) });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 13, Value = pMonedaSaldo });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 2, Value = pTarjeta });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 9, Value = pTipoIdentif });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 10, Value = pNumCedula });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = this.vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                        {
                            RequestFields = vListDetTC.ToArray()
                        }
                    };
                }
                else
                {
                    // Fallback for every other convenio: only the card (field 2) and the amount
                    // (field 6) are sent, identified by pSecBac and pInvoice.
                    vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                    vDetTransaccion.Id = 101;
                    vDetTransaccion.Name = "ReversarRetiroDeCuentaBancaria";
                    vDetTransaccion.Sequence = pSecBac;
                    vDetTransaccion.Invoice = pInvoice;

                    List<ClientTerminalServiceClient.Field> vListDetReC = new List<ClientTerminalServiceClient.Field>();
                    vListDetReC.Add(new ClientTerminalServiceClient.Field() { Id = 2, Value = pTarjeta });
                    vListDetReC.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(pTotalTras) });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = this.vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                        {
                            RequestFields = vListDetReC.ToArray()
                        }
                    };
                }
                // The request is logged with "P" before it is sent, so a record exists even if the
                // call below throws. Convert.ToInt32 throws FormatException for a non-numeric
                // pNumComprobante, which stops the reversal before it is sent.
                mRegistrarTransaccion("P", vRequest, null, null, Convert.ToInt32(pNumComprobante), pInvoice);

                //Ejecutamos la transacción
                string vRequestJ = clsXmlSerializer.SerializeObject(vRequest);
                // The service call is synchronous and blocks the UI thread until the terminal
                // service answers or throws.
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse = vTerminalService.ExcecuteTransaction(vRequest);
                string vResponseJ;

                vResponseJ = clsXmlSerializer.SerializeObject(vResponse);
                // The response is logged with "R" whatever its status, before the status is
                // inspected.
                mRegistrarTransaccion("R", null, vResponse, null, Convert.ToInt32(pNumComprobante), pInvoice);

                // Only a Success status continues; any other status shows Header.Description as an
                // error and changes no local records.
                if (vResponse.Header.Status == ClientTerminalServiceClient.ResponseType.Success)
                {
                    // A null ResponseFields array makes foreach throw NullReferenceException,
                    // which the outer catch shows.
                    foreach (ClientTerminalServiceClient.Field vCampo in vResponse.Content.ResponseFields)
                    {
                        // All local side effects depend on a field named "Print": a successful
                        // response without one changes nothing and shows no message, and several
                        // "Print" fields repeat the annulment, message, receipt and grid refresh
                        // once each.
                        if (vCampo.Name.Equals("Print"))
                        {
                            // The local annulment is recorded before the success message.
                            // mAnulacionTransaccion catches its own errors, so the message and
                            // receipt still follow if that database call fails.
                            mAnulacionTransaccion(pNumComprobante, pDocumento, pTransProveedor, ptc);
                            CApp.ShowMessage("Reversion realizada con éxito", "ATENCION", true);


                            mReciboAnulacion(pNumComprobante.ToString());
                            // Refreshing the grid last lets it show the transaction after the
                            // annulment stored procedure has run.
                            LLenarGridPags();//Metodo para llenar grid     
                        }
                    }
                }
                else
                    CApp.ShowMessage(vResponse.Header.Description.ToString(), "ERROR", true);
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type and stack trace in the message shown
                // to the user.
                CApp.ShowMessage(ex.ToString(), "ERROR", true);
            }
        }


        //Reversion Por TimeOut
        /// <summary>
        /// METODO QUE HACE LA REVERSION A RAPIBAC
        /// </summary>
        /// <param name="pInvoice"></param>
        /// <param name="pMontoMoneda"></param>
        /// <param name="pTotalTras"></param>
        /// <param name="pMonedaSaldo"></param>
        /// <param name="pTarjeta"></param>
        /// <param name="pTipoIdentif"></param>
        /// <param name="pNumCedula"></param>
        /// <param name="pNumComprobante"></param>
        /// <param name="pTransProveedor"></param>
        /// <param name="pConvenio"></param>
        /// <param name="pTipoCuenta"></param>
        private void mReversarRapiBac2TimeOut(String pInvoice, String pMontoMoneda, String pTotalTras, String pMonedaSaldo, String pTarjeta,
            String pTipoIdentif, String pNumCedula, String pNumComprobante, String pDocumento, String pTransProveedor,
            String pConvenio, String pTipoCuenta, String ptc, int pSecBac, String vTarjPinPad)
        {
            // Declared outside the try so that the request exists before any branch runs; it stays
            // null if varCConvenio matches none of the three values below.
            ClientTerminalServiceClient.ExecuteTransactionsRequest vRequest = null;
            // Unlike mReversarRapiBac2, this path does not call mLimpiarBac or
            // mRegistrarTransaccion, so no "P"/"R" log rows are written for the reversal itself.
            try
            {
                // Same colones/other currency mapping as the normal reversal: "colones" gives "1",
                // anything else "2".
                if (this.varCConvenio.Equals("13"))
                {
                    if (pTipoCuenta.Equals("colones"))
                    {
                        pMontoMoneda = "1";
                    }
                    else
                    {
                        pMontoMoneda = "2";
                    }

                    vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                    vDetTransaccion.Id = 102;
                    vDetTransaccion.Name = "ReversarDepositoEnCuentaBancaria";
                    vDetTransaccion.Integrated = "N";
                    vDetTransaccion.Sequence = pSecBac;
                    vDetTransaccion.Invoice = pInvoice;

                    List<ClientTerminalServiceClient.Field> vListDetDep = new List<ClientTerminalServiceClient.Field>();
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 5, Value = pMontoMoneda });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(pTotalTras) });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 8, Value = "" });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 9, Value = pTipoIdentif });
                    vListDetDep.Add(new ClientTerminalServiceClient.Field() { Id = 10, Value = pNumCedula });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = this.vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                        {
                            RequestFields = vListDetDep.ToArray()
                        }
                    };
                }
                // These are three independent if statements rather than an else-if chain, so each
                // of convenio "13", "12" and "14" builds exactly one request, and other values
                // build none.
                if (this.varCConvenio.Equals("12"))
                {
                    vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                    vDetTransaccion.Id = 122;
                    vDetTransaccion.Name = "ReversarPagoTarjetaCredito";
                    vDetTransaccion.Invoice = pInvoice;

                    List<ClientTerminalServiceClient.Field> vListDetTC = new List<ClientTerminalServiceClient.Field>();
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 12, Value = pMontoMoneda });
                    // Here the card payment reversal uses pTotalTras for the amount, whereas
                    // mReversarRapiBac2 uses pTotalPago.
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(pTotalTras) });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 13, Value = pMonedaSaldo });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 2, Value = pTarjeta });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 9, Value = pTipoIdentif });
                    vListDetTC.Add(new ClientTerminalServiceClient.Field() { Id = 10, Value = pNumCedula });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = this.vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                        {
                            RequestFields = vListDetTC.ToArray()
                        }
                    };
                }
                // Withdrawal reversal on a timeout applies only to convenio "14".
                if (varCConvenio.Equals("14"))
                {
                    vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                    vDetTransaccion.Id = 101;
                    vDetTransaccion.Name = "ReversarRetiroDeCuentaBancaria";
                    vDetTransaccion.Sequence = pSecBac;
                    vDetTransaccion.Invoice = pInvoice;

                    List<ClientTerminalServiceClient.Field> vListDetReC = new List<ClientTerminalServiceClient.Field>();
                    // The card value comes from vTarjPinPad, the track data read at withdrawal
                    // time, not from pTarjeta, which the timeout caller passes as an empty string.
                    vListDetReC.Add(new ClientTerminalServiceClient.Field() { Id = 2, Value = vTarjPinPad });
                    vListDetReC.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(pTotalTras) });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = this.vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                        {
                            RequestFields = vListDetReC.ToArray()
                        }
                    };
                }

                //Ejecutamos la transacción
                string vRequestJ = clsXmlSerializer.SerializeObject(vRequest);
                // If this call throws, for example with another timeout, the catch below hands the
                // data to mAnulacionTransaccionTimeOut instead of showing an error.
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse = vTerminalService.ExcecuteTransaction(vRequest);
                string vResponseJ = clsXmlSerializer.SerializeObject(vResponse);

                // A Success status with a "Print" field writes the full serialized response to the
                // event log under OracleDAL.ExeLogDir and tells the user an automatic reversal
                // happened.
                if (vResponse.Header.Status == ClientTerminalServiceClient.ResponseType.Success)
                {
                    foreach (ClientTerminalServiceClient.Field vCampo in vResponse.Content.ResponseFields)
                    {
                        if (vCampo.Name.Equals("Print"))
                        {
                            LLEventLog evlog = new LLEventLog(OracleDAL.ExeLogDir);
                            evlog.WriteLog("", "Se elimino la transaccion por time out y hubo reversion exitosa, respuesta:" + vResponseJ);
                            CApp.ShowMessage("Hubo reversion automatica por time out", "Mensaje de Informacion", true);
                        }
                    }
                }
                else 
                {
                    // A non-Success reply records the pending reversal in the database through
                    // mAnulacionTransaccionTimeOut, with the same arguments the catch block
                    // passes.
                    mAnulacionTransaccionTimeOut(pConvenio, pInvoice, pSecBac, pTotalTras, pMontoMoneda, pTipoIdentif, pNumCedula, pTipoCuenta, pMonedaSaldo, vTarjPinPad);                    
                }
            }
            catch (Exception)
            {
                mAnulacionTransaccionTimeOut(pConvenio, pInvoice, pSecBac, pTotalTras, pMontoMoneda, pTipoIdentif, pNumCedula, pTipoCuenta, pMonedaSaldo, vTarjPinPad);
            }
        }

        /// <summary>
        /// Stores a timed-out transaction through the WMS_P_REVERSA_TRANSTIMEOUT procedure when the
        /// automatic reversal could not be confirmed. Errors are shown to the user and not
        /// rethrown.
        /// </summary>
        private void mAnulacionTransaccionTimeOut(String pConvenio, String pInvoice, int pSecBac, String pMonto, String pMontoMoneda, String pTipoIdentif,
            String pNumCedula, String pTipoCuenta, String pMonedaSaldo, String pTarjeta)
        {
            QueryParams lXParms = new QueryParams();
            String vSql = "";
            // Empty or null account type, card and balance currency are stored as "0". For
            // example, the withdrawal timeout path passes "" for pTipoCuenta and pMonedaSaldo, so
            // both reach the procedure as "0".
            if (string.IsNullOrEmpty(pTipoCuenta))
            {
                pTipoCuenta = "0";
            }
            if (string.IsNullOrEmpty(pTarjeta))
            {
                pTarjeta = "0";
            }
            if (string.IsNullOrEmpty(pMonedaSaldo))
            {
                pMonedaSaldo = "0";
            }
            try
            {
                lXParms.AddReplaceParam("pInvoice", Convert.ToString(pInvoice));
                // pSecBac is an int here and is converted to text, like every other parameter,
                // before being bound.
                lXParms.AddReplaceParam("pSecBac", Convert.ToString(pSecBac));
                lXParms.AddReplaceParam("pTotalTras", pMonto);
                lXParms.AddReplaceParam("pMontoMoneda", pMontoMoneda);
                lXParms.AddReplaceParam("pTI", pTipoIdentif);
                lXParms.AddReplaceParam("pNumCedula", pNumCedula);
                // Program.Jornada is read at call time, so the record is tied to the working
                // session active when the reversal failed.
                lXParms.AddReplaceParam("pJornada", Program.Jornada.ToString());
                lXParms.AddReplaceParam("pConvenio", pConvenio);
                lXParms.AddReplaceParam("pTipoCuenta", pTipoCuenta);
                lXParms.AddReplaceParam("pMonedaSaldo", pMonedaSaldo);
                lXParms.AddReplaceParam("pTarjeta", pTarjeta);

                // Runs against the "PDV" connection.
                CApp.bll.ExecuteSql("WMS_P_REVERSA_TRANSTIMEOUT", lXParms, "PDV");                        
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Error al ejecutar internamente el registro de la anulacion", true);
            }
        }

        /// <summary>
        /// Records a confirmed reversal through WMS_P_REVERSA_TRANS, adding the current user and
        /// Jornada to the receipt, document, provider transaction and ptc values.
        /// </summary>
        private void mAnulacionTransaccion(string pNumComprobante, string pDocumento, string pTransProveedor, string ptc)
        {
            QueryParams lXParms = new QueryParams();
            String vSql = "";
            
            try
            {
                lXParms.AddReplaceParam("pNumComprobante", pNumComprobante.ToString());
                lXParms.AddReplaceParam("pDocumento", pDocumento);
                lXParms.AddReplaceParam("pTransProveedor", pTransProveedor);
                lXParms.AddReplaceParam("pUsuario", CApp.usuario);
                lXParms.AddReplaceParam("pJornada", Program.Jornada.ToString());
                lXParms.AddReplaceParam("pTC", ptc);

                // Runs on the "PDV" connection; mReversarRapiBac2 calls it only after the provider
                // answered Success with a "Print" field.
                CApp.bll.ExecuteSql("WMS_P_REVERSA_TRANS", lXParms, "PDV");                            
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Error al ejecutar internamente el registro de la anulacion", true);
                // The failure is logged with "E" against the form's current sec_BacInvoice, not
                // against the invoice of the reversal. When called from mReversarRapiBac2,
                // pNumComprobante has already passed Convert.ToInt32 there.
                mRegistrarTransaccion("E", null, null, ex.Message, Convert.ToInt32(pNumComprobante), sec_BacInvoice);
            }
        }

        /// <summary>
        /// METODO PARA RETIRAR EL DINERO DE LA TARJETA
        /// </summary>
        private void simplebtnRetirar_Click(object sender, EventArgs e)
        {
            try
            {
                // The client name field is used as proof that a card query ran first; without it
                // the user is sent back to the query button.
                if (string.IsNullOrEmpty(txtNombreClienteBac.Text.Trim()))
                {
                    CApp.ShowMessage("Favor realizar la consulta de la tarjeta inicialmente", "ERROR", true);
                    sBtnConsultarBac.Focus();
                    return;
                }
                // Only emptiness is checked here; digit and decimal-point input is enforced by
                // eventoPagoKeyPress.
                if (string.IsNullOrEmpty(textPagaRetiros.Text.Trim()))
                {
                    CApp.ShowMessage("Falta información en el campo MONTO A DEPOSITAR", "ERROR", true);
                    textPagaRetiros.Focus();
                    return;
                }
                // mCargaFondoDisponible runs after mRetirarDinero, whether the withdrawal
                // succeeded or failed, because mRetirarDinero catches its own exceptions.
                mRetirarDinero();//Llamo metodo retiro de dinero
                mCargaFondoDisponible();
            }
            catch (SoapException sex)
            {
                // A SoapException is shown using the text of the first child of its Detail node; a
                // null Detail or one without children would throw again from inside this handler.
                CApp.ShowMessage(Convert.ToString(sex.Detail.FirstChild.Value),
                    "ERROR", true);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// METODO QUE REALIZA EL RETIRO
        /// </summary>
        private void mRetirarDinero()
        {
            // The steps are: read the transaction id and name from TRANSAC_BAC, build the request,
            // log it as "P", send it, and log the reply as "R". The reply is then parsed as XML to
            // choose between success handling and a provider error message.
            try
            {                
                 String[] vTransBac = new String[3];
                 QueryParams p = new QueryParams();
                 p.AddReplaceParam("pParam1", "RECU");
                 // The TRANSAC_BAC value for key "RECU" is split on '+'. A stored "7+Abc" gives
                 // ["7","Abc"], so Id becomes 7 and Name "Abc". A non-numeric first part or a
                 // missing second part throws, and the general catch logs it as "E".
                 vTransBac = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", p, "PDV")).Split('+');
                
                mLimpiarBac();
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(vTransBac[0]);
                vDetTransaccion.Name = vTransBac[1];
                // Sequence and invoice come from form fields, so they must have been set by
                // earlier steps for this withdrawal; Integrated is "S" here, while the deposit
                // reversal uses "N".
                vDetTransaccion.Sequence = this.sec_BcSequence;
                vDetTransaccion.Integrated = "S";
                vDetTransaccion.Invoice = this.sec_BacInvoice;

                // vTrack2 is sent as the card value (field 2); the same value is later handed to
                // the timeout reversal.
                String vTarjetaPinPad = this.vTrack2;

                String TPinPad = this.vPinBlock;

                String vNombrecliente = this.vNombreCliente;

                List<ClientTerminalServiceClient.Field> vListDetReC = new List<ClientTerminalServiceClient.Field>();
                vListDetReC.Add(new ClientTerminalServiceClient.Field() { Id = 2, Value = vTarjetaPinPad });
                // The amount is taken from the text box at send time and formatted by
                // mConvertirMonto.
                vListDetReC.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(textPagaRetiros.Text.Trim()) });

                ClientTerminalServiceClient.ExecuteTransactionsRequest vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                {
                    Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                    {
                        Transaction = vDetTransaccion,
                        TerminalNumber = this.vNumTerminal,
                        Credentials = vBacCredenciales
                    },
                    Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                    {
                        RequestFields = vListDetReC.ToArray()
                    }
                };
                // varSECretiros identifies this withdrawal in every log call, from "P" through "R"
                // or "E".
                mRegistrarTransaccion("P", vRequest, null, null, this.varSECretiros, sec_BacInvoice);
                string vRequestXML = clsXmlSerializer.SerializeObject(vRequest);
                // A TimeoutException here goes to the dedicated catch that attempts an automatic
                // reversal; any other exception is only logged and shown.
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse = vTerminalService.ExcecuteTransaction(vRequest);
                string vrespuestaxml = clsXmlSerializer.SerializeObject(vResponse);
                mRegistrarTransaccion("R", null, vResponse, null, this.varSECretiros, sec_BacInvoice);

                StringReader lStrReader;
                lStrReader = new StringReader(vrespuestaxml);
                // Read() advances past the first character of the serialized response before
                // ReadToEnd takes the rest for the XmlDocument.
                lStrReader.Read();
                string lXmlData = lStrReader.ReadToEnd();

                XmlDocument lXmlDocument = new XmlDocument();
                DataSet lDataSet = new DataSet();
                lXmlDocument.Load(new StringReader(lXmlData));
                // ReadXml infers a table for each nested element of the serialized response, so
                // the table indexes used below depend on the response's element order.
                lDataSet.ReadXml(new XmlTextReader(new StringReader(lXmlDocument.OuterXml)));
                DataTable tblResultado = lDataSet.Tables[1];
                // The second column of the first row of Tables[1] is compared with the text
                // "Success"; this is the same status that vResponse.Header.Status carries.
                object codigo = tblResultado.Rows[0].ItemArray[1];
                if (codigo.Equals("Success"))
                {
                    foreach (ClientTerminalServiceClient.Field vCampo in vResponse.Content.ResponseFields)
                    {
                        if (vCampo.Name.Equals("Print"))
                        {
                            // The value of the "Print" field is passed on as vInvoice to both
                            // mRegistraRetiro calls.
                            string vInvoice = vCampo.Value;
                            // The withdrawal is registered twice, first with "R" and then with
                            // "P", with the same request, response, sequence and invoice.
                            mRegistraRetiro("R", vInvoice, vRequest, vResponse, this.varSECretiros.ToString(), "", cbxMonedaRetiro.SelectedValue.ToString(), sec_BacInvoice, Convert.ToString(sec_BcSequence));
                            mRegistraRetiro("P", vInvoice, vRequest, vResponse, this.varSECretiros.ToString(), "", cbxMonedaRetiro.SelectedValue.ToString(), sec_BacInvoice, Convert.ToString(sec_BcSequence));
                            // RegistroBDBACServRetiros stores the response with the amount still
                            // shown in the text box, so the box must not be cleared before this
                            // call.
                            RegistroBDBACServRetiros(vResponse, textPagaRetiros.Text.Trim(), this.varCEmpresa, this.varCConvenio, this.varSECretiros.ToString());
                            CApp.ShowMessage("Retiro realizado con éxito", "ATENCION", true);
                            mLimpiarRetiros();
                        }
                    }
                    // mLimpiarRetiros runs again after the loop, so the form is cleared even when
                    // no "Print" field came back.
                    mLimpiarRetiros();
                }
                else
                {
                    // More than two tables means the response carried detail fields. Tables[4] row
                    // 0, column 3 holds the provider code, and row 1, column 3 holds the text that
                    // is shown.
                    if (lDataSet.Tables.Count > 2)
                    {
                        DataTable tblResultado1 = lDataSet.Tables[4];
                        object codigo1 = tblResultado1.Rows[0].ItemArray[3];
                        object codigo2 = tblResultado1.Rows[1].ItemArray[3];
                        // The form is cleared before the message is chosen, so the entered amount
                        // is lost on every provider error.
                        mLimpiarRetiros();
                       // For "19", "03", "48", "31" and any other code alike, the message shown is
                       // the row 1 text; the final else also shows an empty second message and
                       // clears the form again.
                       if (codigo1.Equals("19"))
                        {

                            object mensajeproveedor = tblResultado1.Rows[1].ItemArray[3];                                              
                            CApp.ShowMessage(Convert.ToString(mensajeproveedor), "Error mensaje del proveedor RapiBac", false);

                        }
                        else if (codigo1.Equals("03"))
                        {
                            object mensajeproveedor = tblResultado1.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(mensajeproveedor), "Error mensaje del proveedor RapiBac", false);

                        }
                        else if (codigo1.Equals("48"))
                        {
                            object mensajeproveedor = tblResultado1.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(mensajeproveedor), "Error mensaje del proveedor RapiBac", false);

                        }
                        else if (codigo1.Equals("31"))
                        {
                            object mensajeproveedor = tblResultado1.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(mensajeproveedor), "Error mensaje del proveedor RapiBac", false);

                        }
                        else
                        {
                            object mensajeproveedor = tblResultado1.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(mensajeproveedor), "Error mensaje del proveedor RapiBac", false);
                            CApp.ShowMessage("", "Error mensaje del proveedor RapiBac", false);
                            mLimpiarRetiros();
                        }
                    }
                    else
                    {
                        // With two or fewer tables, the message is the third column of the first
                        // row of Tables[1].
                        object mensajeproveedor = tblResultado.Rows[0].ItemArray[2];
                        CApp.ShowMessage(Convert.ToString(mensajeproveedor), "Error mensaje del proveedor RapiBac", false);
                        mLimpiarRetiros();
                    }
                }
                
            }
            catch (TimeoutException ex)
            {
                // Arguments, in order: invoice sec_BacInvoice, selected currency, amount text,
                // empty balance currency and card, identification type "1", the cedula, empty
                // receipt, varSECretiros as document, empty provider transaction, varCConvenio,
                // empty account type and ptc, sec_BcSequence, and vTrack2 as the card.
                mReversarRapiBac2TimeOut(sec_BacInvoice, cbxMonedaRetiro.SelectedValue.ToString(), textPagaRetiros.Text.Trim(), "", "", "1", textCedula.Text.Trim(), "", this.varSECretiros.ToString(),
                   "",this.varCConvenio, "", "", sec_BcSequence, vTrack2);
                // The "E" log and the form reset happen after the reversal attempt, so the timeout
                // reversal still sees the amount and currency the user entered.
                mRegistrarTransaccion("E", null, null, ex.Message, this.varSECretiros, this.sec_BacInvoice);
                mLimpiarRetiros();
                CApp.ShowMessage(ex.Message, "Error en tiempo de respuesta", false);
            }
            catch (Exception ex)
            {               
                // Non-timeout failures are logged and shown, but no reversal is attempted, even if
                // the request was already sent.
                mRegistrarTransaccion("E", null, null, ex.Message, this.varSECretiros, this.sec_BacInvoice);
                mLimpiarRetiros();
                CApp.ShowMessage(ex.Message, "Error en tiempo de respuesta", false);
                
            }
        }

        /// <summary>
        /// METODO QUE EJECUTA EL BOTON DE RECARGAR US$ 50
        /// </summary>
        private void btnRecargar_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// EVENTO QUE SE ACTIVA CUANDO HAY UN CAMBIO DE MONTO EN COLON O DOLAR
        /// </summary>
        private void mCambioMonto(object sender, EventArgs e)
        {
            // Any change of amount or currency wired to this handler disables simplebtnRetirar.
            simplebtnRetirar.Enabled = false;
        }

        /// <summary>
        /// EVENTO QUE PERMITE VALIDAR QUE EL MONTO A PAGAR NO TENGA DIGITOS
        /// ALFANUMERICOS
        /// </summary>
        private void eventoPagoKeyPress(object sender, KeyPressEventArgs e)
        {
            // The position of an existing '.' is read before the key is applied; -1 means the text
            // has no decimal point yet.
            int contenido = this.textPagaRetiros.Text.IndexOf('.');
            // Digits and control keys such as Backspace are allowed; every other key is blocked by
            // default.
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            // A '.' is let through only when none exists yet: with "12", pressing '.' gives "12.";
            // with "12.5", the index is 2, so a second '.' stays blocked.
            if (Convert.ToString(e.KeyChar).Equals(".") && contenido == -1)
            {
                e.Handled = false;
            }
           
        }

        /// <summary>
        /// EVENTO DEL BOTON ENVIAR COMPROBANTE
        /// </summary>
        private void sBtnEnviar_Click(object sender, EventArgs e)
        {
        
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose, not when called from a
            // finalizer, then lets Form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
