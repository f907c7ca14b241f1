/*
 * Runs card payments against a remote terminal service, records them in the point-of-sale database
 * and prints receipts and shift reports for the FrmRapibac form. A payment starts at
 * sbtnPagar_Click, which validates the inputs and calls mEjecutarTramite. That method opens the
 * terminal session if needed and calls mConsultarTarjetaCredito; only after the cashier confirms
 * the conversion shown there does mPagarTarjetaCredito run. Every request, response and error is
 * logged through mRegistrarTransaccion with the same consecutive number and invoice sequence. The
 * form's shared fields (terminal number, credentials, track data, exchange rate, selected company
 * and customer name) are filled by earlier steps and read by later ones, so the call order
 * matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Tienda.Reportes;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Data.OleDb;
using RallaTor.Tienda.RapiBac2;
using RallaTor.Utils;
using OposMSR_1_9_Lib;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    public partial class FrmRapibac : Form
    {
        /// <summary>
        /// Sends a query transaction for the swiped card and returns true only when the service
        /// answers Success and the cashier accepts the conversion dialog. Any other status, a SOAP
        /// fault or any other exception is shown to the user, logged as "E", and gives false.
        /// </summary>
        private bool mConsultarTarjetaCredito(int pConsecutivo)
        {
            try
            {
                // Takes a fresh invoice sequence for this call; the same value goes into the
                // request header and into both log entries.
                sec_BacInvoice = Sec_BcInvoice();

                string[] vUM= new string[4];
                QueryParams vQ=new QueryParams();

                vQ.AddReplaceParam("pParam1", "COPA");
                // The stored setting is one '+'-separated string. Its first three parts become the
                // transaction id, name and integrated value, so it must have at least three parts
                // and the first must be an integer.
                vUM = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", vQ, "PDV")).Split('+');

                // Clears earlier transaction state before the new Detalle object is built, so no
                // values from a previous card carry over.
                mLimpiarBac();
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(vUM[0]);                     //Id=Transaccion que esta en bd
                vDetTransaccion.Name = vUM[1];                              //Moneda que esta en bd
                vDetTransaccion.Integrated = vUM[2];                        //Lo que esta en bd
                vDetTransaccion.Sequence = 0;
                vDetTransaccion.Invoice = sec_BacInvoice;

                List<ClientTerminalServiceClient.Field> vCampos = new List<ClientTerminalServiceClient.Field>();
                // The request fields pair numeric ids with the chosen payment currency, the amount
                // to pay converted by mConvertirMonto, the balance currency and the track-2 data
                // read from the card.
                vCampos.Add(new ClientTerminalServiceClient.Field() { Id = 11, Value = "0" });
                vCampos.Add(new ClientTerminalServiceClient.Field() { Id = 12, Value = cboMonedaPago.SelectedValue.ToString() });
                vCampos.Add(new ClientTerminalServiceClient.Field() { Id = 6, Value = mConvertirMonto(txtMontoPago.Text.Trim()) });
                vCampos.Add(new ClientTerminalServiceClient.Field() { Id = 13, Value = cboMonedaSaldo.SelectedValue.ToString() });
                vCampos.Add(new ClientTerminalServiceClient.Field() { Id = 2, Value = vTrack2 });

                ClientTerminalServiceClient.ExecuteTransactionsRequest vMsgPeticion = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                {
                    Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                    {
                        Transaction = vDetTransaccion,
                        TerminalNumber = vNumTerminal,
                        Credentials = vBacCredenciales

                    },
                    Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                    {
                        RequestFields = vCampos.ToArray()
                    }
                };

                // The request is logged as "P" before the service is called, so it stays recorded
                // even when the call throws.
                mRegistrarTransaccion("P", vMsgPeticion, null, null, pConsecutivo, sec_BacInvoice);
                // Both XML strings are built but never read later in this method.
                string vXmlPregunta = PELNODEX.Authorizer.Framework.XmlOperator.clsXmlSerializer.SerializeObject(vMsgPeticion);
                ClientTerminalServiceClient.ExecuteTransactionsResponse vMsgRespuesta = vTerminalService.ExcecuteTransaction(vMsgPeticion);
                string vXmlResultado = PELNODEX.Authorizer.Framework.XmlOperator.clsXmlSerializer.SerializeObject(vMsgRespuesta);
                mRegistrarTransaccion("R", null, vMsgRespuesta, null, pConsecutivo, sec_BacInvoice);

                // Only a Success status reads the response fields; any other status goes to the
                // else branch.
                if (vMsgRespuesta.Header.Status == ClientTerminalServiceClient.ResponseType.Success)
                {
                    // This local shadows the vNombreCliente field that mArregloCadenas sets, so
                    // the name shown in the dialog never reaches the field.
                    string vNombreCliente = ""; ;

                    foreach (ClientTerminalServiceClient.Field vCampo in vMsgRespuesta.Content.ResponseFields)
                    {
                        // Field 58 supplies the exchange rate. An empty value is stored as "0", so
                        // mRetornaVuelto always receives a numeric string.
                        if (vCampo.Id == 58)
                        {
                            if (string.IsNullOrEmpty(vCampo.Value))  
                            { vTipoCambio = "0"; }
                            else { vTipoCambio = vCampo.Value; }
                        }
                        // Field 54 supplies the customer name. An empty value is replaced by a
                        // fixed placeholder text so the dialog never shows a blank name.
                        if (vCampo.Id.Equals(54))
                        {
                            if (string.IsNullOrEmpty(vCampo.Value))
                            { vNombreCliente = "Sin nombre de cliente "; }
                            else { vNombreCliente = vCampo.Value; }
                            
                        }
                        
                    }

                    // Reuses vUM to hold the result of mRetornaVuelto. Element 0 is shown as the
                    // conversion and element 1 as the change.
                    vUM = mRetornaVuelto(cboMonedaPago.SelectedValue.ToString(), cboMonedaSaldo.SelectedValue.ToString(),
                                            vTipoCambio, txtMontoPago.Text.Trim(), txtMontoPagado.Text.Trim());

                    // The dialog is shown with the confirmation flag set. Only a result whose text
                    // is "OK" counts as acceptance; any other answer stops the payment.
                    string vPregunta = CApp.ShowMessage("Cliente: " +vNombreCliente +"\nAbono: " + txtMontoPago.Text.Trim() + 
                        " \nCancela con: " + txtMontoPagado.Text.Trim() + "\nTipo de Cambio: " + vTipoCambio 
                        +"\nConversion: " + vUM[0] + "\nVuelto: " + vUM[1], "CONVERSION DE DIVISA", true, true).ToString();
                    if (vPregunta.Equals("OK"))
                    {
                        
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Error entries are logged with an empty invoice rather than sec_BacInvoice.
                    mRegistrarTransaccion("E", null, vMsgRespuesta, null, pConsecutivo, "");
                    CApp.ShowMessage("Error: " + vMsgRespuesta.Header.Status, "ERROR", true);
                    return false;
                }
            }
            catch (System.Web.Services.Protocols.SoapException vSoapEx)
            {
                // For SOAP faults, the text of the first child of the fault detail is both shown
                // to the user and saved as the error message.
                CApp.ShowMessage(Convert.ToString(vSoapEx.Detail.FirstChild.Value), "ERROR", true);
                mRegistrarTransaccion("E", null, null, Convert.ToString(vSoapEx.Detail.FirstChild.Value), pConsecutivo, "");

                return false;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
                mRegistrarTransaccion("E", null, null, ex.Message, pConsecutivo, "");
                return false;
            }
        }

        /// <summary>
        /// Opens the terminal session when needed, then runs the query and pays only if the query
        /// is confirmed. Both steps share one consecutive number taken from the SEC_BACCOMPR
        /// sequence.
        /// </summary>
        private void mEjecutarTramite()
        {

            int vEstadoCaja = 0;
            QueryParams vQ2 = new QueryParams();
            vQ2.AddReplaceParam("pJornada", Program.Jornada.ToString());
            // ESTADO_TERMINAL returns 0 for the current shift when no session is open yet. Any
            // other value skips mAperturaTerminal.
            vEstadoCaja = Convert.ToInt32(CApp.bll.GetSingleValue("ESTADO_TERMINAL", vQ2, "PDV"));

            if (vEstadoCaja == 0)
            {
               mAperturaTerminal();// Apertura de Sesiones Bac

            }


            // The consecutive number is taken once per attempt. It links the query log and the
            // payment log for the same transaction.
            int pConInt = Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));
            if (mConsultarTarjetaCredito(pConInt))
            {
                mPagarTarjetaCredito(pConInt);
            }
        }      

        /// <summary>
        /// Looks up the terminal number for the current cash register and keeps it in vNumTerminal,
        /// which is later sent in request headers. On an error, only a message is shown and
        /// vNumTerminal keeps its earlier value.
        /// </summary>
        private void mIdentificarTerminal()
        {
            QueryParams vQ = new QueryParams();
            try
            {
                vQ.AddReplaceParam("pCaja", Program.Caja.ToString());
                vNumTerminal = Convert.ToString(CApp.bll.GetSingleValue("TERMINAL_BAC", vQ, "PDV")).Trim();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Normalizes a text block so it can be searched and split on single spaces.
        /// </summary>
        private string mReducirEspaciado(string pCadena)
        {
            //Reducción espaciado
            while (pCadena.Contains("\n"))
            {
                // Newlines are turned into spaces first, so the space-collapsing loop below also
                // merges line breaks.
                pCadena = pCadena.Replace("\n", " ");
            }
            // Each pass halves runs of spaces, so the loop repeats until none are left. For
            // example, "a\n\n  b" becomes "a    b", then "a  b", then "a b".
            while (pCadena.Contains("  "))
            {
                pCadena = pCadena.Replace("  ", " ");
            }
            return pCadena;
        }

        /// <summary>
        /// Returns the trimmed text between two markers in the normalized string. The start index
        /// skips the marker and one more character. For "Total: 500 Fin" with markers "Total:" and
        /// "Fin", the start is 0+6+1=7, the end is 11, the length is 4, and "500 " trims to "500".
        /// Both markers must be present, with the end marker after the start.
        /// </summary>
        private string mRetornaValorEspecífico(string pCadena, string pTextoInicial, string pTextoFinal)
        {
            string vCadenaDeserealizada = "";
            string vCadenaResultado = "";

            int vIndiceInicial=0;
            int vIndiceFinal=0;
            int vIndiceAux=0;

            vCadenaDeserealizada = mReducirEspaciado(pCadena);
            vIndiceInicial = vCadenaDeserealizada.IndexOf(pTextoInicial) + pTextoInicial.Length + 1;
            vIndiceFinal = vCadenaDeserealizada.IndexOf(pTextoFinal);
            vIndiceAux = vIndiceFinal - vIndiceInicial;
            vCadenaResultado = vCadenaDeserealizada.Substring(vIndiceInicial, vIndiceAux).Trim();

            return vCadenaResultado;
        }

        /// <summary>
        /// Splits a normalized receipt text into space-separated tokens after cutting out the
        /// customer section, and stores the customer name in the vNombreCliente field. Callers such
        /// as mRegistrarPago read the tokens by fixed position, so the position of each token
        /// depends on the receipt layout.
        /// </summary>
        private string[] mArregloCadenas(string pCadena)
        {
            string vCadenaDeserealizada = "";
            string vCadenaResultado = "";

            int vIndiceInicial=0;
            int vIndiceFinal=0;
            int vIndiceAux=0;

            // The 50-slot array is replaced by the result of Split, so its size does not limit the
            // number of tokens.
            string[] vArregloRegistros = new string[50];

            vCadenaDeserealizada = mReducirEspaciado(pCadena);
            // Everything before the first "0" character is cut off. Replace removes every
            // occurrence of that prefix, not only the first one.
            vIndiceFinal = vCadenaDeserealizada.IndexOf("0");
            vCadenaResultado = vCadenaDeserealizada.Substring(vIndiceInicial, vIndiceFinal);
            vCadenaDeserealizada = vCadenaDeserealizada.Replace(vCadenaResultado, "");
            // The section from "Cliente:" up to "Monto " is taken out of the token text and kept
            // as the source of the customer name.
            vIndiceInicial = vCadenaDeserealizada.IndexOf("Cliente:");
            vIndiceFinal = vCadenaDeserealizada.IndexOf("Monto ");
            vIndiceAux = vIndiceFinal - vIndiceInicial;
            vCadenaResultado = vCadenaDeserealizada.Substring(vIndiceInicial, vIndiceAux);
            vCadenaDeserealizada = vCadenaDeserealizada.Replace(vCadenaResultado, "");
            vArregloRegistros = vCadenaDeserealizada.Split(' ');

            vNombreCliente = vCadenaResultado;
            // Removes the label up to and including the first colon and trims the rest. For
            // example, "Cliente: ANA PEREZ " becomes "ANA PEREZ".
            vIndiceFinal = vCadenaResultado.IndexOf(":");
            vCadenaResultado = vCadenaResultado.Substring(0,vIndiceFinal+1);
            vNombreCliente = vNombreCliente.Replace(vCadenaResultado, "");
            vNombreCliente = vNombreCliente.Trim();

            return vArregloRegistros;
        }

        /// <summary>
        /// Saves a payment to the database from the receipt text in pDocumento. Type "P" inserts
        /// the request data through insertaReqBac, and type "R" inserts the response data through
        /// insertaResaBac. Every value read from the receipt is taken by token position from
        /// mArregloCadenas, which also sets vNombreCliente just before the "P" branch reads it.
        /// </summary>
        private void mRegistrarPago(string pTipo, string pDocumento,
            ClientTerminalServiceClient.ExecuteTransactionsRequest pPregunta,
            ClientTerminalServiceClient.ExecuteTransactionsResponse pRespuesta, string pConsecutivo, string pTipoPago, string pTipoSaldo,
            string pMontoPago, string pMontoPagado, string pSecuencia, string pSecInvoice, string pSecBAC)
        {
            QueryParams vQ1 = new QueryParams();
            string[] vArregloReporte = mArregloCadenas(pDocumento);

            vQ1.AddReplaceParam("pConsecutivo", pConsecutivo.ToString());

            if (pTipo.Equals("P"))
            {

                // In the request layout, token 0 is stored as the agency code, token 16 as the due
                // date, token 18 as the invoice number and token 21 as the card number.
                vQ1.AddReplaceParam("pCodAgencia", vArregloReporte[0]);                
                vQ1.AddReplaceParam("pEmpresa", varCEmpresa);
                vQ1.AddReplaceParam("pConvenio", varCConvenio);
                vQ1.AddReplaceParam("pIdentificacion", txtIdentificacion.Text.Trim());
                vQ1.AddReplaceParam("pTotal", txtMontoPago.Text.Trim());
                vQ1.AddReplaceParam("pFechaVto", vArregloReporte[16]);
                vQ1.AddReplaceParam("pNumFactura", vArregloReporte[18]);
                vQ1.AddReplaceParam("pCodMoneda", "0");
                vQ1.AddReplaceParam("pLlave", varCLlave);
                vQ1.AddReplaceParam("pNombreEmpresa", varInstit);
                vQ1.AddReplaceParam("pNombreConvenio", varConvenio);
                vQ1.AddReplaceParam("pCliente", vNombreCliente);
                vQ1.AddReplaceParam("pNombreLlave", varLlave);
                vQ1.AddReplaceParam("pJornada", Program.Jornada.ToString());
                vQ1.AddReplaceParam("pNumTarjeta", vArregloReporte[21]);
                vQ1.AddReplaceParam("pTipoIdentificacion", cboTipoIdentificacion.SelectedValue.ToString());
                vQ1.AddReplaceParam("pTrack2", vTrack2);
                vQ1.AddReplaceParam("pMonedaPago", pTipoPago);
                vQ1.AddReplaceParam("pMonedaSaldo", pTipoSaldo);
                vQ1.AddReplaceParam("pSecInvoice", pSecInvoice);
                vQ1.AddReplaceParam("pSecBAC", pSecBAC);

                CApp.bll.ExecuteSql("insertaReqBac", vQ1, "PDV");

            }
            //Answer / Respuesta

            if (pTipo.Equals("R"))
            {
                string[] vMonedaAux = new string[3];
                vQ1.AddReplaceParam("pSystemTraceNumber", pRespuesta.Header.SystemTraceNumber);
                vQ1.AddReplaceParam("pTerminal", vArregloReporte[8]);
                vQ1.AddReplaceParam("pLote", vArregloReporte[10]);
                vQ1.AddReplaceParam("pRef", vArregloReporte[12]);
                vQ1.AddReplaceParam("pFecha", vArregloReporte[16]);
                vQ1.AddReplaceParam("pHora", vArregloReporte[17]);
                vQ1.AddReplaceParam("pAutorizacion", vArregloReporte[18]);
                vQ1.AddReplaceParam("pNumTarjeta", vArregloReporte[21]);

                // Token 29 decides which response layout applies. When it reads "NO", the exchange
                // rate passed on is "0", and tokens 29–30 are joined as the rate text while token
                // 26 gives both amounts. Otherwise, token 33 is the rate and tokens 25 and 30 give
                // the transaction and converted amounts.
                if (vArregloReporte[29].ToUpper().Equals("NO"))
                {
                    vMonedaAux = mRetornaVuelto(pTipoPago, pTipoSaldo, "0", pMontoPago, pMontoPagado);
                    vQ1.AddReplaceParam("pTipoCambio", vArregloReporte[29] + " " + vArregloReporte[30]);
                    vArregloReporte[25] = vArregloReporte[25].Replace("¢", "C");
                    vQ1.AddReplaceParam("pMontoTransac", ((double)double.Parse(vArregloReporte[26])).ToString());
                    vQ1.AddReplaceParam("pMontoConvers", ((double)double.Parse(vArregloReporte[26])).ToString());
                }
                else
                {
                    vMonedaAux = mRetornaVuelto(pTipoPago, pTipoSaldo, vArregloReporte[33], pMontoPago, pMontoPagado);
                    vQ1.AddReplaceParam("pTipoCambio", vArregloReporte[33]);
                    vArregloReporte[24] = vArregloReporte[24].Replace("¢", "C");
                    vQ1.AddReplaceParam("pMontoTransac", ((double)double.Parse(vArregloReporte[25])).ToString());
                    vQ1.AddReplaceParam("pMontoConvers", ((double)double.Parse(vArregloReporte[30])).ToString());
                }
                
                // Every 'C' in the change text becomes a space, so after Trim the value can be
                // parsed as a number. For example, "C1500" becomes " 1500" and then 1500.
                vMonedaAux[1] = vMonedaAux[1].Replace('C',' ');

                vQ1.AddReplaceParam("pDescConcep", "0");
                vQ1.AddReplaceParam("pValorConcep", "0");
                vQ1.AddReplaceParam("pTipo", "CP");                                
                vQ1.AddReplaceParam("pCreadoPor", CApp.usuario.ToString());
                vQ1.AddReplaceParam("pTipoPago", pTipoPago);
                vQ1.AddReplaceParam("pTipoSaldo", pTipoSaldo);
                vQ1.AddReplaceParam("pVuelto", ((double)double.Parse(vMonedaAux[1].Trim())).ToString());
                vQ1.AddReplaceParam("pMontoRecibido", ((double)double.Parse(pMontoPagado.Trim())).ToString());
                CApp.bll.ExecuteSql("insertaResaBac", vQ1, "PDV");                
            }
            // vVarError is cleared only when both inserts finish, because any exception above
            // leaves this method before this line.
            vVarError = "";
        }

        /// <summary>
        /// Records a service receipt under a new document number and prints it varCantImp times.
        /// When varCantImp is zero or less, the receipt is saved but not printed.
        /// </summary>
        private void RegistroBDBACServicios(ClientTerminalServiceClient.ExecuteTransactionsResponse pRespuesta,string pTotal, string pOper, string pProv, string pNumcomprob)
        {
            long vDocumento;
            vDocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));
            QueryParams vQ1 = new QueryParams();
            vQ1.AddReplaceParam("pDocumento", vDocumento.ToString());
            vQ1.AddReplaceParam("pCaja", Program.Caja.ToString());
            vQ1.AddReplaceParam("pUsuario", CApp.usuario);
            vQ1.AddReplaceParam("pTotal", pTotal);
            vQ1.AddReplaceParam("pJornada", Program.Jornada.ToString());
            // An empty receipt number is stored as the literal text "BLANCO", so the parameter is
            // never empty.
            if(pNumcomprob.Equals(""))
              vQ1.AddReplaceParam("pIdTRans", "BLANCO");
            else
               vQ1.AddReplaceParam("pIdTRans", pNumcomprob);
            vQ1.AddReplaceParam("pProveedor", pProv);
            vQ1.AddReplaceParam("pOperador", pOper);
            CApp.bll.ExecuteSql("WMS_P_RECIBOBACSERV", vQ1, "PDV");

               // Each pass reloads the print data and runs the print batch again, and each pass
               // also logs one reprint.
               for (int i = 1; i <= varCantImp; i++)
                {
                    CargarReporteBAC(vDocumento.ToString());
                }
        }

        /// <summary>
        /// Reads the print settings for a document from the first row of DATOIMP and prints it.
        /// Columns 0 to 4 give the document, printer, format, prefix and batch file name. When
        /// there is no table or no row, only a message is shown.
        /// </summary>
        private void CargarReporteBAC(String doc)
        {

            QueryParams qq = new QueryParams();
            qq.AddReplaceParam("pDoc", doc);

            DataSet ds = CApp.bll.getDataSet("PDV", "DATOIMP", qq);

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Object[] vDocumento = new Object[5];
                    // The 5-slot array is replaced by the row's ItemArray; columns 0 and 2 must
                    // parse as Int64.
                    vDocumento = ds.Tables[0].Rows[0].ItemArray;

                    imprimirDocumentoDOS(Int64.Parse(vDocumento[0].ToString()), vDocumento[1].ToString(),
                        Int64.Parse(vDocumento[2].ToString()), vDocumento[3].ToString(),
                        vDocumento[4].ToString());

                    // Runs WMS_P_RECARGIMPRESIONES for the document only after the print call
                    // returns.
                    QueryParams q1 = new QueryParams();
                    q1.AddReplaceParam("DOCUMENTO", doc);
                    CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", q1, "PDV");
                }
                else
                {
                    CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
                }
            }
            else
            {
                CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
            }
        }

        /// <summary>
        /// Prepares the print data in the database and then starts a hidden batch file from the
        /// application folder, passing it the text file name. An empty batch name means
        /// "imprimir.bat".
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato, string prefijo, string BatName)
        {
            if (BatName == "") BatName = "imprimir.bat";
            string UATI = System.Windows.Forms.Application.StartupPath;
            QueryParams q = new QueryParams();
            if (UATI != string.Empty)
            {
		
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(UATI + "\\" + BatName);
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                string arguments = "";
		
                string MODOIMPRESION = RallaTor.Utils.Helpers.ObjToStr(CApp.GetParam("TTXT"));
		
                // When the TTXT setting is "U", the file is named after the user; otherwise it is
                // named after the document. For example, prefix "F" and document 1234 give
                // "F1234.txt ", including the trailing space.
                if (MODOIMPRESION == "U")
                {
                    if (prefijo != "")
                        arguments = prefijo + CApp.usuario + ".txt ";
                    else
                        arguments = CApp.usuario + ".txt ";
                }
                else
                {
                    long doc = (documento);
			
                    if (prefijo != "")
                        arguments = prefijo + doc + ".txt ";
                    else
                        arguments = doc + ".txt ";
                }
                startInfo.Arguments = arguments;
                try
                {
                    // The waits on the shared static vtiempo come before and after
                    // GENERAR_IMPRESION_POS, so the file is produced before the batch file starts.
                    System.Threading.Thread.Sleep(vtiempo);

                    q.AddReplaceParam("DOCUMENTO", documento.ToString());
                    q.AddReplaceParam("FORMATO", formato.ToString());
                    q.AddReplaceParam("USUARIO", CApp.usuario.ToString());

                    CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", q, "PDV");

                    System.Threading.Thread.Sleep(vtiempo);

                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (System.Exception e)
                {
                    // Failures in the database call or in starting the process are only shown to
                    // the user; an empty startup path throws instead.
                    RallaTor.GUI.CApp.ShowMessage(e.Message, "Impresion de Documentos", true);

                }
            }
            else
            {
                throw new System.Exception("No esta Definido el Parametro UATI");
            }
        }
        
        /// <summary>
        /// Builds the shift card audit report for the current shift and register and shows it in
        /// the report viewer. Each row is copied into the report dataset, and columns 3 and 4 are
        /// summed into a totals row.
        /// </summary>
        private void mArqJornadaBAC()
        {
            QueryParams vQ1 = new QueryParams();
            vQ1.AddReplaceParam("pJornada", Program.Jornada.ToString());
            vQ1.AddReplaceParam("pCaja", Program.Caja.ToString());

            System.Data.DataSet vArqueo = CApp.bll.getDataSet("PDV", "C_REPORTE_BACSERV_ARQ", vQ1);

            CR_ArqTarjBac vReporte = new CR_ArqTarjBac();
            dsArqTarjetasBAC ds1 = new dsArqTarjetasBAC();
            // The report file is loaded from a fixed absolute path, so the file must exist at that
            // location on the machine.
            vReporte.Load(@"C:\brateto\POS Retail 8.0.0\CR_ArqTarjBac.rpt");

            object[] vRegistro;

            double vDolares=0;
            double vColones=0;

            foreach (DataRow vFila in vArqueo.Tables[0].Rows)
            {
                // Columns 0 to 12 and 14 are copied, and slot 13 is left null. Columns 3 and 4
                // must convert to double.
                vRegistro = new object[15];
                    vRegistro[0] = Convert.ToString(vFila[0]);
                    vRegistro[1] = Convert.ToString(vFila[1]);
                    vRegistro[2] = Convert.ToString(vFila[2]);
                    vRegistro[3] = Convert.ToDouble(vFila[3]);
                    vRegistro[4] = Convert.ToDouble(vFila[4]);
                    vRegistro[5] = Convert.ToString(vFila[5]);
                    vRegistro[6] = Convert.ToString(vFila[6]);
                    vRegistro[7] = Convert.ToString(vFila[7]);
                    vRegistro[8] = Convert.ToString(vFila[8]);
                    vRegistro[9] = Convert.ToString(vFila[9]);
                    vRegistro[10] = Convert.ToString(vFila[10]);
                    vRegistro[11] = Convert.ToString(vFila[11]);
                    vRegistro[12] = Convert.ToString(vFila[12]);
                    vRegistro[14] = Convert.ToString(vFila[14]);
                    
                    // The running sums feed the totals row that is added to the second table of
                    // the report dataset.
                    vDolares = vDolares + Convert.ToDouble(vFila[3]);
                    vColones = vColones + Convert.ToDouble(vFila[4]);                

                    ds1.Tables[0].Rows.Add(vRegistro);
            }

            string[] vDatosAux = new string[4];
                vDatosAux[0] = Program.Jornada.ToString();
                vDatosAux[1] = Program.Caja.ToString();
                vDatosAux[2] = vDolares.ToString();
                vDatosAux[3] = vColones.ToString();
                // The second table gets one row holding the shift, the register and both sums as
                // strings.
                ds1.Tables[1].Rows.Add(vDatosAux);
                    
            vReporte.SetDataSource(ds1);
            crystalReportViewer1.ReportSource = vReporte;
            crystalReportViewer1.Refresh();

            gridCRepJornG.Refresh();
        }

        /// <summary>
        /// Shows the same audit query as raw rows in the gCtrlHRevG grid. The data source is
        /// cleared first so the grid drops the old rows before rebinding.
        /// </summary>
        private void mArqJornadaBACHR()
        {
            gCtrlHRevG.DataSource = null;
            gCtrlHRevG.Refresh();
            QueryParams vQ1 = new QueryParams();
            vQ1.AddReplaceParam("pJornada", Program.Jornada.ToString());
            vQ1.AddReplaceParam("pCaja", Program.Caja.ToString());

            System.Data.DataSet vArqueo = CApp.bll.getDataSet("PDV", "C_REPORTE_BACSERV_ARQ", vQ1);
            gCtrlHRevG.DataSource = vArqueo.Tables[0];
            gCtrlHRevG.Refresh();
        }

        /// <summary>
        /// Convenience overload that prints with no prefix and the default batch file.
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato)
        {
            imprimirDocumentoDOS(documento, Impresora, formato, "", "");
        }

        /// <summary>
        /// Convenience overload that prints with no prefix and the given batch file.
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, string Impresora, long formato, string batName)
        {
            imprimirDocumentoDOS(documento, Impresora, formato, "", batName);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // ServicePointManager is process-wide, so this protocol setting applies to every later
            // connection in the application, not only to this form.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
            this.Close();
        }


        /// <summary>
        /// Loads all form data in a fixed order. The exchange-rate parameters and amount limits are
        /// loaded before the companies, and the second clear comes after the companies are loaded.
        /// The first exception skips all remaining steps and is shown as a message.
        /// </summary>
        private void FrmRapibac_Load(object sender, EventArgs e)
        {
            try
            {

                mLimpiar();
                    
                mLlenarParametrosTC();
                
                mCargaMontoMaximo();
                mCargaFondoDisponible();
                mLlenarParametros();
                mCargarEmpresas();
                mLimpiar2();
                xtraDepositos.Visible = false;
                xtraRetiros.Visible = false;
            }
            catch (Exception vEx)
            {
                CApp.ShowMessage(vEx.Message, "ERROR", true);
            }

        }

        /// <summary>
        /// Fills the available fund from the first row of WU_FONDODISPRAPIBAC and vEfectivoCaja
        /// from the second row. The code reads two rows whenever at least one is returned.
        /// </summary>
        private void mCargaFondoDisponible()
        {
            QueryParams vQ = new QueryParams();
            vQ.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "WU_FONDODISPRAPIBAC", vQ);

            if (ds.Tables[0].Rows.Count > 0)
            {
                Object[] vC1 = new Object[2];

                vC1 = ds.Tables[0].Rows[0].ItemArray;
                textFondoDisponible.Text = vC1[0].ToString();

                vC1 = ds.Tables[0].Rows[1].ItemArray;
                vEfectivoCaja = vC1[0].ToString();
            }
        }

        /// <summary>
        /// Stores the selected company's code and description in varCEmpresa and varInstit, clears
        /// the agreement list and the query list, then loads the agreements for that company.
        /// Errors are shown as messages.
        /// </summary>
        private void cboEmpBac_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cboConvBac.Properties.Items.Clear();
                varCEmpresa = ((DevExpress.XtraEditors.Controls.ComboBoxItem)cboEmpBac.Properties.Items[cboEmpBac.SelectedIndex]).Value.ToString();
                varInstit = cboEmpBac.Properties.Items[cboEmpBac.SelectedIndex].Description.ToString();
                cboConvBac.Properties.Items.Clear();
                cboConvBac.SelectedIndex = -1;
                if (cboConsultaBac.Items.Count > 0) cboConsultaBac.DataSource = null;
                cboConsultaBac.DataSource = null;
                mCargarConvenios(varCEmpresa);
                mLimpiar();
            }
            catch (Exception vEx)
            {
                CApp.ShowMessage(vEx.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Works only when the user has the "RevBacServ" access. It hides the payment, deposit and
        /// print controls, shows the reversion panel and fills its grid.
        /// </summary>
        private void sBtnRevBac_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("RevBacServ", "Reversion BAC Servicios"))
            {
                sBtnEnviar.Visible = false;
                btnDepositar.Visible = false;
                sbtnPagar.Visible = false;
                sbtnImprimir.Visible = false;
                btnRecargar.Visible = false;
                xtraDepositos.Visible = false;

                pnlReversion.Visible = true;
                pnlCobroYReimpresion.Visible = false;

                panel7.Visible = false;
                xtraRetiros.Visible = false;
                
                LLenarGridPags();
            }
        }

        /// <summary>
        /// Checks the inputs in order and stops at the first failure. The card must have been
        /// queried first, shown by a filled customer name. Identification is required only when
        /// varCEmpresa equals vEmpresa. Both amounts must be present, the amount tendered must not
        /// be lower than the amount due, and the two currencies must match. Only then does
        /// mEjecutarTramite run.
        /// </summary>
        private void sbtnPagar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNombreClienteBac.Text.Trim()))
            {
                CApp.ShowMessage("Favor realizar la consulta de la tarjeta inicialmente", "ERROR", true);
                sBtnConsultarBac.Focus();
            }
            else
            {
              if (varCEmpresa.Equals(vEmpresa))
                {
                    if (string.IsNullOrEmpty(txtIdentificacion.Text.Trim()))
                    {
                        CApp.ShowMessage("Falta información en el campo IDENTIFICACION", "ERROR", true);
                        txtIdentificacion.Focus();
                        // This return is needed because the amount checks below are not in an
                        // else-if chain with the identification check.
                        return;
                    }
                }
          
                if (string.IsNullOrEmpty(txtMontoPago.Text.Trim()))
                {
                    CApp.ShowMessage("Falta información en el campo MONTO A CANCELAR", "ERROR", true);
                    txtMontoPago.Focus();
                }
                else if (string.IsNullOrEmpty(txtMontoPagado.Text.Trim()))
                {
                    CApp.ShowMessage("Falta información en el campo CANCELA CON", "ERROR", true);
                    txtMontoPagado.Focus();
                }
                else if (double.Parse(txtMontoPagado.Text.Trim()) < double.Parse(txtMontoPago.Text.Trim()))
                {
                    CApp.ShowMessage("El monto Cancelado NO PUEDE SER MENOR que el Monto a Cancelar", "ERROR", true);
                    txtMontoPagado.Focus();
                }
                else if (cboMonedaSaldo.SelectedValue.ToString() != cboMonedaPago.SelectedValue.ToString())
                {
                    CApp.ShowMessage("La moneda de pago no concuerda con la moneda de la tajerta", "ERROR", true);
                    cboMonedaPago.Focus();
                }

                else
                    mEjecutarTramite();
            }
        }

        /// <summary>
        /// Switches the form to reprint mode. Only the print button stays visible, and the reprint
        /// panel and the second query panel are shown. It then loads both the audit report and the
        /// shift report.
        /// </summary>
        private void sBtnBac_Reimp_Click(object sender, EventArgs e)
        {
            panelControl11.Visible = false;
            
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
            mArqJornadaBAC();
            mReporteJornada();

            panel7.Visible = false;
            sbtnImprimir.Visible = true;
            simplebtnRetirar.Visible = false;
            xtraRetiros.Visible = false;
            gridControl7.Visible = false;
        }

    }
}
