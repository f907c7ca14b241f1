/*
 * Runs a deposit through a terminal web service. ConsultarDatosDeposito sends a query transaction
 * and parses the reply into a DataSet by table position. It then asks the cashier to confirm and,
 * when the two currencies differ, records and prints a currency-exchange document.
 * mDepositarCuentaBancaria then sends the deposit transaction and, on success, records the payment
 * and prints receipts. Both methods use form fields such as sec_BacInvoice, sec_BcSequence,
 * vTerminalService, vNumTerminal and vBacCredenciales, and log through mRegistrarTransaccion as P
 * before sending, R after a reply and E on errors. mRegistraMesaCambio adds exchange records and
 * mAnulaMesaCambio annuls them when the cashier cancels or the deposit fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PELNODEX.Authorizer.Framework.XmlOperator;
using RallaTor.GUI;
using RallaTor.Tienda.RapiBac2;
using RallaTor.Utils;
using RallaTor.GUI.ReportForms.ReporteRecibolote;
using RallaTor.Reports.ReportUtil;
using System.Diagnostics;
using System.IO;
using System.Data.OracleClient;
using System.Xml;
using System.Net.Sockets;
using Microsoft.Reporting.WinForms;
using System.Web.Services.Protocols;


namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    public partial class FrmRapibac : Form
    {
        /// <summary>
        /// Returns true only when the cashier accepts the last confirmation dialog; any provider
        /// rejection, exception, cancel or failed exchange print ends in false. pConsecutivo is the
        /// key every log entry is written under, pMontoDepositar is formatted by mConvertirMonto
        /// into field 6, and pTMoneda goes into field 5 as given.
        /// </summary>
        private bool ConsultarDatosDeposito(int pConsecutivo, string pMontoDepositar, string pTMoneda)
        {
            string varBusqueda = "";
            // Draws fresh invoice and sequence numbers into shared fields.
            // mDepositarCuentaBancaria reads these same fields instead of drawing its own, so a
            // deposit sent after this query carries the same numbers unless something changes the
            // fields in between.
            sec_BacInvoice = Sec_BcInvoice();
            sec_BcSequence = Sec_BcSequence();

            // Declared before the try so that either branch below can fill it and the P log call
            // after the branches can read it.
            ClientTerminalServiceClient.ExecuteTransactionsRequest vRequest = null;
            try
            {
                // The four-slot array is replaced by the Split result, so its real length is the
                // number of plus-separated parts returned; fewer than three parts makes the index
                // access below throw, and the general catch reports it.
                String[] vListaDeParametrosDeConsulta = new String[4];

                //Get Transaccion
                QueryParams vParam = new QueryParams();
                vParam.AddReplaceParam("pParam1", "DECU");
                // Convert.ToString turns a null result into an empty string, and int.Parse of that
                // empty first part then throws a FormatException handled below. A value such as
                // 7+X+Y gives Id 7, Name X and Integrated Y.
                vListaDeParametrosDeConsulta = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", vParam, "PDV")).Split('+');

                //Invocacion de la transaccion de consulta
                mLimpiarBac();
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(vListaDeParametrosDeConsulta[0]);
                vDetTransaccion.Name = vListaDeParametrosDeConsulta[1];
                vDetTransaccion.Integrated = vListaDeParametrosDeConsulta[2];
                // Sequence and invoice come from the two fields set at the top, so this request
                // and its log entries share one invoice number.
                vDetTransaccion.Sequence = sec_BcSequence;
                vDetTransaccion.Invoice = sec_BacInvoice;

                // With no search text the lookup key is vTrack2, sent in field 2; otherwise the
                // trimmed search text is sent in field 7. Fields 5 and 6 are the same in both
                // branches, and only the header and this third field differ.
                if (string.IsNullOrEmpty(txtValorDeBusqueda.Text.Trim()))
                {
                    String varBusqueda2 = vTrack2;

                    List<ClientTerminalServiceClient.Field> fieldList = new List<ClientTerminalServiceClient.Field>();
                    fieldList.Add(new ClientTerminalServiceClient.Field { Id = 5, Value = pTMoneda });
                    fieldList.Add(new ClientTerminalServiceClient.Field { Id = 6, Value = mConvertirMonto(pMontoDepositar) });
                    fieldList.Add(new ClientTerminalServiceClient.Field { Id = 2, Value = varBusqueda2 });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent
                        {
                            RequestFields = fieldList.ToArray()
                        }
                    };
                }
                else
                {
                    varBusqueda = txtValorDeBusqueda.Text.Trim();
                    List<ClientTerminalServiceClient.Field> fieldList = new List<ClientTerminalServiceClient.Field>();
                    fieldList.Add(new ClientTerminalServiceClient.Field { Id = 5, Value = pTMoneda });
                    fieldList.Add(new ClientTerminalServiceClient.Field { Id = 6, Value = mConvertirMonto(pMontoDepositar) });
                    fieldList.Add(new ClientTerminalServiceClient.Field { Id = 7, Value = varBusqueda });

                    vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest
                    {
                        Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader
                        {
                            Transaction = vDetTransaccion,
                            TerminalNumber = vNumTerminal,
                            Credentials = vBacCredenciales
                        },
                        Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent
                        {
                            RequestFields = fieldList.ToArray()
                        }
                    };
                }


                //Invocacion de la transaccion de Consultar                 
                mRegistrarTransaccion("P", vRequest, null, null, pConsecutivo, sec_BacInvoice);
                String vXmlRequest = clsXmlSerializer.SerializeObject(vRequest);
                // The P entry is written before this call, so a request that throws still has its
                // send logged; the R entry follows only when a response object comes back.
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse = vTerminalService.ExcecuteTransaction(vRequest);
                
                String vXmlResponse = clsXmlSerializer.SerializeObject(vResponse);
                mRegistrarTransaccion("R", null, vResponse, null, pConsecutivo, sec_BacInvoice);
                // Read() discards the first character of the serialized text and ReadLine keeps
                // only the rest of that first line, so only what sits on that line reaches the XML
                // parser.
                StringReader stRdr = new StringReader(vXmlResponse);
                stRdr.Read();
                string strRes = stRdr.ReadLine();

                XmlDocument xRes = new XmlDocument();
                DataSet ds = new DataSet();
                xRes.Load(new StringReader(strRes));

                // LoadXml parses the same text again and replaces what Load read; malformed text
                // throws an XmlException at Load, which the general catch reports.
                xRes.LoadXml(strRes);
                // ReadXml infers tables from the element structure, and the code below picks
                // tables and columns by position. Table 1 is read as the header, with column 1 the
                // result and column 2 the message, and table 4 as the parameter list, with column
                // 3 the value. A reply with another element layout shifts these positions.
                ds.ReadXml(new XmlTextReader(new StringReader(xRes.OuterXml)));

                DataTable dsTablaHeader = ds.Tables[1];

                object vResult = dsTablaHeader.Rows[0].ItemArray[1];
                // The boxed value is a string at run time, so this is an exact, case-sensitive
                // content match on Success.
                if (vResult.Equals("Success"))
                {
                    DataTable dsTablaParameters = ds.Tables[4];
                    // Parameter rows 2 to 8 are read by fixed index; a reply with fewer rows
                    // throws IndexOutOfRangeException into the general catch. Of these values,
                    // only the client, the client name and the message appear in the dialogs
                    // below.
                    object vStrState = dsTablaParameters.Rows[2].ItemArray[3];
                    object vStrCliente = dsTablaParameters.Rows[3].ItemArray[3];
                    object vStrNombreCliente = dsTablaParameters.Rows[4].ItemArray[3];
                    object vStrMensaje = dsTablaParameters.Rows[5].ItemArray[3];
                    object vStrSaldoInsuficiente = dsTablaParameters.Rows[6].ItemArray[3];
                    object vStrTipoCedulaJur = dsTablaParameters.Rows[7].ItemArray[3];
                    object vConversion = dsTablaParameters.Rows[8].ItemArray[3];

                    String tipoDeCambio = "";
                    // varTCompra is used whenever it is neither null nor empty; otherwise
                    // varTCventa. The chosen text is parsed as a decimal only in the
                    // colones-account Dolar case.
                    if (string.IsNullOrEmpty(varTCompra))
                    {
                        tipoDeCambio = varTCventa;
                    }
                    else
                    {
                        tipoDeCambio = varTCompra;
                    }

                    // result and result2 hold the dialog answers for the two exchange cases; they
                    // stay empty in the two no-exchange cases, which return straight from their
                    // own dialogs.
                    String result = "";
                    String result2 = "";
                    decimal varVuelto = 0;
                    decimal vConversion2 = 0;

                    // Four cases come from the account currency in textMonedaCuenta and the paying
                    // currency in cbxMoneda: colones account paid in Dolar, colones account paid
                    // otherwise, other account paid in Colon, and other account paid otherwise.
                    // Only the first and third lead to an exchange record.
                    if (textMonedaCuenta.Text.Equals("colones"))// deposito en colones
                    {
                        if (cbxMoneda.Text.Equals("Dolar"))
                        {
                            // Worked example: paying with 20 at a rate of 500 gives 10000, and
                            // with textConversion at 9000 varVuelto is 1000. decimal.Parse uses
                            // the current culture and throws on empty or non-numeric text, which
                            // the general catch reports.
                            vConversion2 = decimal.Parse(textBoxCancelaCon.Text.Trim())*decimal.Parse(tipoDeCambio);
                            varVuelto = vConversion2 - decimal.Parse(textConversion.Text);
                            result = CApp.ShowMessage("\nCliente: " + vStrCliente + "\n" +      //Mostrar Confirmacion  
                                                "\n" + "Depósito : " + textMontoDepositar.Text.Trim() + "  Dólares" + "\n" +
                                                "Conversión : " + textConversion.Text.Trim() + "  Colones" + "\n" +
                                                "Cancela con : " + textBoxCancelaCon.Text.Trim() + "  Dólares" + "\n" +
                                                "Conversión: " + vConversion2 + " Colones" + "\n" +
                                                "Tipo Cambio: " + tipoDeCambio + "\n" +
                                                "\n" +
                                                "Vuelto: " + varVuelto + " Colones", //mensaje del cajero
                            "CONFIRMACIÓN DE CAMBIO DE DIVISAS", true, true).ToString(); //Pasar Parámetros
                        }
                        else
                        {
                            // Colones account, non-dollar payment: the dialog shows textVuelto as
                            // the change, and the cashier's answer alone decides the result.
                            var resultado = CApp.ShowMessage(//Mostrar Confirmacion  
                                                "Cliente: " + vStrCliente + "\n" +
                                                "Destino: " + vStrNombreCliente + "\n" +
                                                "Depósito de: " + textMontoDepositar.Text + " Colones " + "\n" +

                                                "Cancela con: " + textBoxCancelaCon.Text.Trim() + " Colones" + "\n" +
                                                "Tipo Cambio: No aplica" + "\n" +
                                                "Vuelto: " + textVuelto.Text + " Colones", //mensaje del cajero
                              "CONFIRMACION DE DEPÓSITO", true, true).ToString(); //Pasar Parámetros
                            // No exchange is involved, so sec_BacTC is cleared and a number from
                            // an earlier exchange does not stay in the shared field.
                            sec_BacTC = "";
                            // The dialog result is compared through its ToString text, so only an
                            // answer whose text is exactly OK confirms.
                            if (resultado.Equals("OK"))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else // deposito en dolares
                    {
                        if (cbxMoneda.Text.Equals("Colon"))
                        {
                            // No change amount is computed in this case; the dialog shows
                            // textConversion, textMontoDepositar and textVuelto as they stand on
                            // the form.
                            result2 = CApp.ShowMessage(
                                "\nCliente: " + vStrCliente + "\n" +
                                    "Monto a Depositar : " + textConversion.Text + " Dolares" + "\n" +
                                    "Conversión :" +textMontoDepositar.Text + " Colones" + "\n" +
                                    "Tipo Cambio: " + tipoDeCambio + "\n" +
                                    "\n" +
                                    "Vuelto: " + textVuelto.Text + " Colones",
                            "CONFIRMACIÓN DE CAMBIO DE DIVISAS", true, true).ToString();
                        }
                        else
                        {
                            // Same shape as the colones-account non-dollar case: the field is
                            // cleared and the answer is returned directly.
                            var resultado = CApp.ShowMessage(//Mostrar Confirmacion  
                                                "Cliente: "+ vStrCliente  + "\n" +
                                                "Destino: " + vStrNombreCliente + "\n" +
                                                "Paga con : " + textMontoDepositar.Text + " Dolares" +"\n"+
                                                "Depósito de: " + textConversion.Text + " Dolares " + "\n" +
                                                "Cancela con : " + textBoxCancelaCon.Text.Trim() + " Dolares" + "\n" +
                                                 "Tipo Cambio:No aplica"+ "\n" +
                                                "Vuelto: "+ textVuelto.Text + " Colones", //mensaje del cajero
                              "CONFIRMACIÓN DE DEPÓSITO", true, true).ToString(); //Pasar Parámetros
                            sec_BacTC = "";
                            if (resultado.Equals("OK"))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    // Reached only from the two exchange cases, since the others have already
                    // returned. A new exchange number is drawn and inserted. CargaDatosTipoCambio
                    // then reads it back for printing before the last confirmation.
                    if (result.Equals("OK"))
                    {
                        sec_BacTC = Sec_Bctc();
                        // This case records the paying amount from textBoxCancelaCon and the
                        // computed vConversion2 and varVuelto. The paying currency is sent as the
                        // combo's SelectedIndex, not its text.
                        mRegistraMesaCambio(sec_BacTC, Convert.ToString(vStrCliente), Convert.ToString(textBoxCancelaCon.Text), Convert.ToString(tipoDeCambio), Convert.ToString(vConversion2), Convert.ToString(varVuelto), Convert.ToString(cbxMoneda.SelectedIndex));
                        // If printing reports failure, no further dialog appears and control falls
                        // through to the final return false.
                        if (CargaDatosTipoCambio(sec_BacTC.ToString()))//cargar info en tipo_cambio y mesa_cambio   
                        {
                            var resultado = CApp.ShowMessage(//Mostrar Confirmacion  
                                                "Cliente: " + vStrCliente + "\n" +
                                                "Destino: " + vStrNombreCliente + "\n" +
                                                "Depósito de: " + textConversion.Text + " Colones " + "\n" +
                                                "Cancela con: " + textBoxCancelaCon.Text.Trim() + " Dolares" + "\n" +
                                                "Tipo Cambio: " + tipoDeCambio, //mensaje del cajero
                              "CONFIRMACIÓN DE DEPÓSITO", true, true).ToString(); //Pasar Parámetros
                            if (resultado.Equals("OK"))
                            {
                                return true;
                            }
                            else
                            {
                                // A cancel at this last step annuls the exchange that was already
                                // inserted and printed, and shows its number to the cashier.
                                mAnulaMesaCambio(sec_BacTC);
                                CApp.ShowMessage("\nSe anulo la mesa de cambio número de recibo: " + sec_BacTC, "Mensaje Informativo", false);
                                return false;
                            }
                        }
                    }else{
                        // In the colones-account Dolar case, result is not OK when control reaches
                        // here, so result2 is still empty and the method returns false.
                        if (result2.Equals("OK"))
                    {
                        sec_BacTC = Sec_Bctc();
                        // Unlike the first exchange case, the amount, conversion and change come
                        // straight from the form's text boxes rather than from values computed in
                        // this method.
                        mRegistraMesaCambio(sec_BacTC, Convert.ToString(vStrCliente), Convert.ToString(textMontoDepositar.Text), Convert.ToString(tipoDeCambio), Convert.ToString(textConversion.Text), Convert.ToString(textVuelto.Text), Convert.ToString(cbxMoneda.SelectedIndex));
                        if (CargaDatosTipoCambio(sec_BacTC.ToString()))//cargar info en tipo_cambio y mesa_cambio   
                        {
                            var resultado = CApp.ShowMessage(//Mostrar Confirmacion  
                                                "Cliente: " + vStrCliente + "\n" +
                                                "Destino: " + vStrNombreCliente + "\n" +
                                                "Paga con: " + textMontoDepositar.Text + " Cólones " + "\n" +
                                                "Cancela con: " + textBoxCancelaCon.Text.Trim() + " Cólones" + "\n" +
                                                "Deposito de: " + vStrMensaje + "\n" +
                                                "Conversion: " + textConversion.Text + " Dólares" + "\n" +
                                                "Tipo Cambio:" + tipoDeCambio + "\n" +
                                                "Vuelto: " + textVuelto.Text + " Cólones", //mensaje del cajero
                              "CONFIRMACION DE DÉPOSITO", true, true).ToString(); //Pasar Parámetros
                            if (resultado.Equals("OK"))
                            {
                                return true;
                            }
                            else
                            {
                                //anular mesacambio
                                mAnulaMesaCambio(sec_BacTC);
                                CApp.ShowMessage("Se anulo la mesa de cambio num de recibo:"+sec_BacTC, "Mensaje Informativo", false);
                                return false;
                            }
                        }
                        }
                        else
                        {
                           return false;
                        }
                    }
                }
                else
                {
                    // A rejected reply with two tables or fewer has no parameter table, so the
                    // message comes from header column 2. Otherwise the code in row 0 and the text
                    // in row 1 of table 4 are used.
                    if (ds.Tables.Count <= 2)
                    {
                        object vMenssage = dsTablaHeader.Rows[0].ItemArray[2];
                        // The header message is logged before it is shown, so the log holds it
                        // even if the dialog fails.
                        mRegistrarTransaccion("E", null, null, Convert.ToString(vMenssage), pConsecutivo, sec_BacInvoice);
                        CApp.ShowMessage(Convert.ToString(vMenssage), "Error mensaje del proveedor RapiBac", false);
                    }
                    else
                    {
                        DataTable dsTablaParameters = ds.Tables[4];
                        object vError = dsTablaParameters.Rows[0].ItemArray[3];
                        object vMessage = dsTablaParameters.Rows[1].ItemArray[3];
                        // The provider message is logged once as E for every code; the general
                        // branch then logs a second E entry holding the code itself.
                        mRegistrarTransaccion("E", null, null, Convert.ToString(vMessage), pConsecutivo, sec_BacInvoice);
                        // Each listed code shows the same row-1 text under the same title; only
                        // codes not listed get the other title.
                        if (vError.Equals("19"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("03"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("48"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("06"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("22"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("57"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("12"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else//error General
                        {
                            CApp.ShowMessage(vMessage.ToString(), "Respuesta del proveedor", false);
                            mRegistrarTransaccion("E", null, null, Convert.ToString(vError), pConsecutivo, sec_BacInvoice);
                        }
                        // mLimpiar2 runs only after the parameter-table case, not after the
                        // header-only rejection.
                        mLimpiar2();
                    }
                }
            }
            catch (SoapException ze)
            {
                // Shows and then logs the value of the first child node of the SOAP fault detail;
                // control then reaches the final return false.
                CApp.ShowMessage(Convert.ToString(ze.Detail.FirstChild.Value), "ERROR", true);
                mRegistrarTransaccion("E", null, null, Convert.ToString(ze.Detail.FirstChild.Value), pConsecutivo, sec_BacInvoice);
            }
            catch (Exception ce)
            {
                // Any other failure, such as a parse error or an index error from the fixed table
                // positions, is shown and logged by its message.
                CApp.ShowMessage(ce.Message, "ERROR", true);
                mRegistrarTransaccion("E", null, null, ce.Message, pConsecutivo, sec_BacInvoice);
            }
            // Every path that has not returned earlier ends here with false.
            return false;
        }


        /// <summary>
        /// Annuls the exchange document numbered psec_BacTC through the named SQL anulaMesaCambio,
        /// passing the logged-in cashier; it runs whatever the number's value, including an empty
        /// one.
        /// </summary>
        private void mAnulaMesaCambio(string psec_BacTC)
        {
            QueryParams pCantidad = new QueryParams();
            pCantidad.AddReplaceParam("pDOCUMENTO", psec_BacTC.ToString());
            pCantidad.AddReplaceParam("pCAJERO", CApp.usuario.ToString());
            CApp.bll.ExecuteSql("anulaMesaCambio", pCantidad, "PDV");
        }

        /// <summary>
        /// Looks up print data for exchange document doc through DATOIMP_TC and hands the first row
        /// to imprimirDocumentoTc. Returns true once that call returns, even when its own printing
        /// step has caught and shown an error. Returns false with a message when the query gives no
        /// table or no rows; an exception thrown by imprimirDocumentoTc passes to the caller.
        /// </summary>
        private bool CargaDatosTipoCambio(string doc)
        {
            QueryParams pCantidad = new QueryParams();
            pCantidad.AddReplaceParam("pDoc", doc);
            bool sentinela = false;
            DataSet datosTC = CApp.bll.getDataSet("PDV", "DATOIMP_TC", pCantidad);
            if (datosTC.Tables.Count > 0)
            {
                if (datosTC.Tables[0].Rows.Count > 0)
                {//documento IMPRESORA FORMATO PREFIJO BATNAME
                    object[] informacionTC = new object[5];
                    // The five-slot array is replaced by the row's own ItemArray, so the row must
                    // have at least five columns for index 4 to exist.
                    informacionTC = datosTC.Tables[0].Rows[0].ItemArray;
                    string numeroImprimir = "3045";
                    // Columns 0, 1, 3 and 4 supply the document number, printer, prefix and batch
                    // name; long.Parse throws if column 0 is not a whole number.
                    imprimirDocumentoTc(long.Parse(informacionTC[0].ToString()), informacionTC[1].ToString(), long.Parse(numeroImprimir), informacionTC[3].ToString(), informacionTC[4].ToString());
                    sentinela = true;
                }
                else
                {
                    sentinela = false;
                    CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
                }
            }
            else
            {
                sentinela = false;
                CApp.ShowMessage("Problemas al imprimir", "ERROR", true);
            }
            return sentinela;
        }


        /// <summary>
        /// Generates the print output for documento through GENERAR_IMPRESION_POS and then runs a
        /// batch file from the application folder in a hidden window, passing a text-file name as
        /// its argument.
        /// </summary>
        private static void imprimirDocumentoTc(long documento, string Impresora, long formato, string prefijo, string BatName)
        {
            // The batch run is always imprimir.bat in the startup folder, and the printer is
            // always Facturacion, whatever values the caller passes.
            BatName = "imprimir.bat";
            Impresora = "Facturacion";
            string execPath = System.Windows.Forms.Application.StartupPath;
            RallaTor.Utils.QueryParams pEspecial = new RallaTor.Utils.QueryParams();
            // An empty startup path throws instead of printing; the exception is not caught in
            // this method.
            if (execPath != string.Empty)
            {
                ProcessStartInfo p = new ProcessStartInfo(execPath + "\\" + BatName);
                p.WindowStyle = ProcessWindowStyle.Hidden;
                string arg = "";
                string tTXT = RallaTor.Utils.Helpers.ObjToStr(CApp.GetParam("TTXT"));
                // With parameter TTXT equal to U, the file name is built from the prefix and the
                // user: prefix R and user 15 give R15.txt. With any other value it is the document
                // number, so 1500 gives 1500.txt. Each argument ends with a space.
                if (tTXT == "U")
                {
                    if (prefijo != "") arg = prefijo + CApp.usuario + ".txt "; else arg = CApp.usuario + ".txt ";
                }
                else
                {
                    long _documento = documento;
                    if (prefijo != "") arg = _documento + ".txt "; else arg = _documento + ".txt ";
                }
                p.Arguments = arg;
                try
                {
                    // The SQL call that produces the output runs first, and the batch starts two
                    // seconds after it returns. A failure in either is shown in a dialog and not
                    // rethrown.
                    pEspecial.AddReplaceParam("DOCUMENTO", documento.ToString());
                    pEspecial.AddReplaceParam("FORMATO", formato.ToString());
                    pEspecial.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                    CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", pEspecial, "PDV");
                    System.Threading.Thread.Sleep(2000);
                    System.Diagnostics.Process.Start(p);
                }
                catch (Exception ex) { CApp.ShowMessage(ex.Message, "Impresion de Documentos", true); }
            }
            else
            {
                throw new Exception("No esta Definido el Parametro UATI");
            }
        }

        /// <summary>
        /// Inserts the exchange record through insertaTipoCambio under number psec_BacTC. The
        /// client name fills the pUsuario parameter, while the cashier and Program.Jornada come
        /// from global state. All amounts are passed as text, in whatever form the caller built
        /// them.
        /// </summary>
        private void mRegistraMesaCambio(String psec_BacTC, string pNombreCliente, string pMonto, String pTipoCambio, String pConversion, String pVuelto, string pTipoMoneda)
        {
            QueryParams pCantidad = new QueryParams();
            pCantidad.AddReplaceParam("pDOCUMENTO", psec_BacTC.ToString());
            pCantidad.AddReplaceParam("pUsuario", pNombreCliente.ToString());
            pCantidad.AddReplaceParam("pMONTO", pMonto);
            pCantidad.AddReplaceParam("pTIPO_CAMBIO", pTipoCambio);
            pCantidad.AddReplaceParam("pCONVERSION", pConversion);
            pCantidad.AddReplaceParam("pVUELTO", pVuelto);
            pCantidad.AddReplaceParam("pCAJERO", CApp.usuario.ToString());
            pCantidad.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            pCantidad.AddReplaceParam("pTIPO_MONEDA", pTipoMoneda.ToString());
            CApp.bll.ExecuteSql("insertaTipoCambio", pCantidad, "PDV");
        }

        /// <param name="pMonedaPago">Moneda de pago: Colones - Dolares</param>
        /// <param name="pMontoPago">MontoPago a pagar por el cliente (monto - c_cancela_con )[Dejarlo como viene del grid] Ej: 2000.00</param>
        /// <param name="pMontoPagado">MontoPagado a depositar en la cierra [Dejarlo como viene del grid] Ej: 1000.00</param>
        /// <param name="pConversionBac">Conversion retornada por el web service RapiBac</param>
        /// <returns>Retorna el vector de posiciones donde la posicion 0 => Conversion, posicion 1 => Vuelto al cliente, posicion 2 => Tipo de cambio</returns>
        private String[] mRetornaVueltoDepositos(String pMonedaPago, String pMontoPago, String pMontoPagado, String pConversionBac)
        {
            QueryParams pCantidad = new QueryParams();
            String[] vVectorDeConversiones = new String[3];
            pCantidad.AddReplaceParam("pTipoPago", pMonedaPago);
            pCantidad.AddReplaceParam("pMonto", pMontoPago);
            pCantidad.AddReplaceParam("pMontoPagado", pMontoPagado);
            pCantidad.AddReplaceParam("pConversionBac", pConversionBac);
            // Convert.ToString yields an empty string for a null result and Split then returns one
            // element, so a caller that reads positions 1 or 2 gets an IndexOutOfRangeException;
            // the three-slot array above is replaced and does not fix the length.
            vVectorDeConversiones = Convert.ToString(CApp.bll.GetSingleValue("CONV_TIPO_CAMBIO_DEPOSITOS", pCantidad, "PDV")).Split('+');
            return vVectorDeConversiones;

        }

        /// <summary>
        /// Sends the deposit transaction. When the reply reports Success and carries a field named
        /// Print, it records the payment, writes and prints the receipt and clears the form. pSeTC
        /// is the exchange document number, annulled when the provider rejects the deposit or the
        /// call fails. pConversion is the amount sent in field 6, and pvarSECComp is both the log
        /// key and the receipt's transaction id.
        /// </summary>
        private void mDepositarCuentaBancaria(int pvarSECComp, String pConversion, String pVuelto, String pTipoIdentif, String pMonedaCuenta, string pPagoCol, string pPagoDol, string pMoneda, string pSeTC)
        {
            try
            {
                //Get Transaccion pDEPOSITO_CUENTA
                String[] vListaDeParametrosConsulta = new String[3];
                QueryParams pCantidad = new QueryParams();
                pCantidad.AddReplaceParam("pParam1", "DEPO");
                // Same lookup as the query but with DEPO, giving this transaction's id, name and
                // integrated value in that order.
                vListaDeParametrosConsulta = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", pCantidad, "PDV")).Split('+');

                mLimpiarBac();
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(vListaDeParametrosConsulta[0]);
                vDetTransaccion.Name = vListaDeParametrosConsulta[1];
                vDetTransaccion.Integrated = vListaDeParametrosConsulta[2];
                // Sequence and invoice are read from the shared fields rather than drawn anew, so
                // the deposit is sent and logged under the numbers last assigned to them.
                vDetTransaccion.Sequence = sec_BcSequence;
                vDetTransaccion.Invoice = sec_BacInvoice;


                List<ClientTerminalServiceClient.Field> fieldList = new List<ClientTerminalServiceClient.Field>();
                // Field 6 carries pConversion, not the typed amount; fields 8 to 10 carry the
                // trimmed observation, the id type and the trimmed text of textCedula.
                fieldList.Add(new ClientTerminalServiceClient.Field { Id = 5, Value = pMoneda });
                fieldList.Add(new ClientTerminalServiceClient.Field { Id = 6, Value = mConvertirMonto(pConversion) });
                fieldList.Add(new ClientTerminalServiceClient.Field { Id = 8, Value = textObservacion.Text.Trim() });
                fieldList.Add(new ClientTerminalServiceClient.Field { Id = 9, Value = pTipoIdentif });
                fieldList.Add(new ClientTerminalServiceClient.Field { Id = 10, Value = textCedula.Text.Trim() });

                ClientTerminalServiceClient.ExecuteTransactionsRequest vRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest
                {
                    Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader
                    {
                        Transaction = vDetTransaccion,
                        TerminalNumber = vNumTerminal,
                        Credentials = vBacCredenciales
                    },
                    Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent
                    {
                        RequestFields = fieldList.ToArray()
                    }
                };

                //Invocacion de la transaccion de consulta   
                mRegistrarTransaccion("P", vRequest, null, null, pvarSECComp, sec_BacInvoice);
                String vXmlRequest = clsXmlSerializer.SerializeObject(vRequest);
                // P is logged before sending and R after a reply. A timeout between the two leaves
                // only the P entry, and the timeout catch adds an E entry after sending the
                // reversal.
                ClientTerminalServiceClient.ExecuteTransactionsResponse vResponse = vTerminalService.ExcecuteTransaction(vRequest);
                String vXmlResponse = clsXmlSerializer.SerializeObject(vResponse);
                mRegistrarTransaccion("R", null, vResponse, null, pvarSECComp, sec_BacInvoice);
                StringReader stRdr = new StringReader(vXmlResponse);
                stRdr.Read();
                // ReadToEnd keeps everything after the first character, unlike the single-line
                // read in the query method.
                string strRes = stRdr.ReadToEnd();

                XmlDocument xRes = new XmlDocument();
                DataSet ds = new DataSet();
                xRes.Load(new StringReader(strRes));
                // The reply goes into tables with the same positional layout the query relies on:
                // header in table 1, parameters in table 4.
                ds.ReadXml(new XmlTextReader(new StringReader(xRes.OuterXml)));
                DataTable dsTablaHeader = ds.Tables[1];
                object vResult = dsTablaHeader.Rows[0].ItemArray[1];
                if (vResult.Equals("Success"))
                {
                    // Each response field named Print starts the whole recording sequence, so two
                    // such fields register and print twice. A reply with none records nothing and
                    // shows no success message, but mLimpiar2 still runs.
                    foreach (ClientTerminalServiceClient.Field field in vResponse.Content.ResponseFields)
                    {
                        if (field.Name.Equals("Print"))
                        {
                            string Printt = field.Value;
                            // The payment is registered twice with the printed text, first as R
                            // then as P. Both calls pass the combo values, the shared invoice and
                            // sequence, and pSeTC.
                            mRegistrarPagoDeposito("R", Printt, vRequest, vResponse, pvarSECComp.ToString(), cbxMoneda.SelectedValue.ToString(), cboMonedaSaldo.SelectedValue.ToString(), "", "", sec_BacInvoice, pConversion, pVuelto, pMonedaCuenta, pPagoCol, pPagoDol, pSeTC, sec_BcSequence);//Registrar en DOCUMENTOS_LOC con el SEC_COMP de la forma - NUM_DOCUMENTOS = ID_TRANS
                            mRegistrarPagoDeposito("P", Printt, vRequest, vResponse, pvarSECComp.ToString(), cbxMoneda.SelectedValue.ToString(), cboMonedaSaldo.SelectedValue.ToString(), "", "", sec_BacInvoice, pConversion, pVuelto, pMonedaCuenta, pPagoCol, pPagoDol, pSeTC, sec_BcSequence);
                            // The receipt total is textMontoDepositar as typed, varCEmpresa and
                            // varCConvenio fill the operator and provider, and pvarSECComp becomes
                            // the transaction id, which is never empty since it comes from an int.
                            RegistroBDBACServiciosDeposito(vResponse, textMontoDepositar.Text.Trim(), varCEmpresa, varCConvenio, pvarSECComp.ToString());
                            CApp.ShowMessage("Deposito realizado con éxito", "ATENCION", true);
                            // The form is cleared and the amount box emptied only inside the Print
                            // branch.
                            mLimpiarDepositos();
                            textMontoDepositar.Text = "";
                        }

                    }
                    mLimpiar2();
                }
                else
                {
                    // A rejected deposit annuls pSeTC before any message is shown; unlike the
                    // catch blocks, this call runs even when pSeTC is empty.
                    mAnulaMesaCambio(pSeTC);
                    if (ds.Tables.Count <= 2)
                    {
                        // Header-only rejection: the message from column 2 is shown and then
                        // logged.
                        object vMenssage = dsTablaHeader.Rows[0].ItemArray[2];
                        CApp.ShowMessage(Convert.ToString(vMenssage), "Error mensaje del proveedor RapiBac", false);
                        mRegistrarTransaccion("E", null, null, Convert.ToString(vMenssage), pvarSECComp, sec_BacInvoice);
                    }
                    else
                    {
                        DataTable dsTablaParameters = ds.Tables[4];
                        object vError = dsTablaParameters.Rows[0].ItemArray[3];
                        object vMessage = dsTablaParameters.Rows[1].ItemArray[3];
                        // The message is logged once whatever the code; codes 19, 03, 48 and 31
                        // all show it the same way.
                        mRegistrarTransaccion("E", null, null, Convert.ToString(vMessage), pvarSECComp, sec_BacInvoice);
                        if (vError.Equals("19"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("03"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("48"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else if (vError.Equals("31"))
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                        }
                        else//error General
                        {
                            object vMensaje = dsTablaParameters.Rows[1].ItemArray[3];
                            CApp.ShowMessage(Convert.ToString(vMensaje), "Error mensaje del proveedor RapiBac", false);
                            // Codes not listed show the message and then a second dialog with
                            // empty text.
                            CApp.ShowMessage("", "Error mensaje del proveedor RapiBac", false);
                        }
                    }
                }
            }
            catch (TimeoutException te)
            {
                CApp.ShowMessage(te.Message, "Time Out", false);
                // A timeout sends a reversal. It carries the shared invoice and sequence, the same
                // currency, amount, id type and id number as the deposit, and the exchange number.
                // Any exchange is then annulled and the timeout is logged.
                mReversarRapiBac2TimeOut(sec_BacInvoice, pMoneda, pConversion, "", "", pTipoIdentif, textCedula.Text.Trim(), "", Convert.ToString(pvarSECComp), "", varCConvenio, Convert.ToString(pMonedaCuenta), Convert.ToString(pSeTC), sec_BcSequence, "");
                if (!string.IsNullOrEmpty(pSeTC))
                {
                    mAnulaMesaCambio(pSeTC);
                }
                mRegistrarTransaccion("E", null, null, te.Message, pvarSECComp, sec_BacInvoice);
            }
            catch (Exception e)
            {
                // Any other failure does not send a reversal. It shows the error to the cashier,
                // annuls the exchange and logs the error.
                CApp.ShowMessage(e.Message, "ERROR", true);
                if (!string.IsNullOrEmpty(pSeTC))
                {
                    mAnulaMesaCambio(pSeTC);
                }
                mRegistrarTransaccion("E", null, null, e.Message, pvarSECComp, sec_BacInvoice);
            }
        }

        /// <summary>
        /// Writes a receipt row through WMS_P_RECIBOBACSERV under the next SEC_DOCUMENTO number. It
        /// then prints that document varCantImp times through CargarReporteBACdeposito; a count of
        /// zero or less prints nothing.
        /// </summary>
        private void RegistroBDBACServiciosDeposito(ClientTerminalServiceClient.ExecuteTransactionsResponse pRespuesta, String pTotal, String pOper, String pProv, String pNumcomprob)
        {
            //Obtiene el SEC_DOCUMENTO - DOCUMENTO
            long secDocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));

            //Registra en BACSERVICIOS
            QueryParams pCantidad = new QueryParams();
            // pDocumento is the new SEC_DOCUMENTO number, the same value later passed to each
            // report call.
            pCantidad.AddReplaceParam("pDocumento", secDocumento.ToString());
            pCantidad.AddReplaceParam("pCaja", Program.Caja.ToString());
            pCantidad.AddReplaceParam("pUsuario", CApp.usuario);
            pCantidad.AddReplaceParam("pTotal", pTotal);         
            pCantidad.AddReplaceParam("pJornada", Program.Jornada.ToString());
            // An empty transaction id is stored as BLANCO; a null pNumcomprob throws here because
            // Equals is called on it.
            if (pNumcomprob.Equals(""))
            {
                pCantidad.AddReplaceParam("pIdTRans", "BLANCO");
            }
            else
            {
                pCantidad.AddReplaceParam("pIdTRans", pNumcomprob);
            }
            pCantidad.AddReplaceParam("pProveedor", pProv);
            pCantidad.AddReplaceParam("pOperador", pOper);
            CApp.bll.ExecuteSql("WMS_P_RECIBOBACSERV", pCantidad, "PDV");

            //Llamado al reporte del documento que registramos en BACSERVICIOS
            for (int i = 1; i <= varCantImp; i++)
            {
                CargarReporteBACdeposito(secDocumento.ToString());
            }
        }

        /// <summary>
        /// Writes the same receipt row as the deposit method, but prints the copies through
        /// CargarReporteBACRetiros.
        /// </summary>
        private void RegistroBDBACServRetiros(ClientTerminalServiceClient.ExecuteTransactionsResponse pRespuesta, String pTotal, String pOper, String pProv, String pNumcomprob)
        {
            //Obtiene el SEC_DOCUMENTO - DOCUMENTO
            long secDocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));

            //Registra en BACSERVICIOS
            QueryParams pCantidad = new QueryParams();
            pCantidad.AddReplaceParam("pDocumento", secDocumento.ToString());
            pCantidad.AddReplaceParam("pCaja", Program.Caja.ToString());
            pCantidad.AddReplaceParam("pUsuario", CApp.usuario);
            pCantidad.AddReplaceParam("pTotal", pTotal);
            pCantidad.AddReplaceParam("pJornada", Program.Jornada.ToString());
            if (pNumcomprob.Equals(""))
            {
                pCantidad.AddReplaceParam("pIdTRans", "BLANCO");
            }
            else
            {
                pCantidad.AddReplaceParam("pIdTRans", pNumcomprob);
            }
            pCantidad.AddReplaceParam("pProveedor", pProv);
            pCantidad.AddReplaceParam("pOperador", pOper);
            CApp.bll.ExecuteSql("WMS_P_RECIBOBACSERV", pCantidad, "PDV");

            //Llamado al reporte del documento que registramos en BACSERVICIOS
            for (int i = 1; i <= varCantImp; i++)
            {
                CargarReporteBACRetiros(secDocumento.ToString());
            }
        }
        /// <summary>
        /// Writes the same receipt row as the other two methods, with the same BLANCO rule for an
        /// empty id, and prints nothing.
        /// </summary>
        private void RegistroBDBACServiciosRetiro(ClientTerminalServiceClient.ExecuteTransactionsResponse pRespuesta, String pTotal, String pOper, String pProv, String pNumcomprob)
        {
            //Obtiene el SEC_DOCUMENTO - DOCUMENTO
            long secDocumento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));

            //Registra en BACSERVICIOS
            QueryParams pCantidad = new QueryParams();
            pCantidad.AddReplaceParam("pDocumento", secDocumento.ToString());
            pCantidad.AddReplaceParam("pCaja", Program.Caja.ToString());
            pCantidad.AddReplaceParam("pUsuario", CApp.usuario);
            pCantidad.AddReplaceParam("pTotal", pTotal);
            pCantidad.AddReplaceParam("pJornada", Program.Jornada.ToString());
            if (pNumcomprob.Equals(""))
            {
                pCantidad.AddReplaceParam("pIdTRans", "BLANCO");
            }
            else
            {
                pCantidad.AddReplaceParam("pIdTRans", pNumcomprob);
            }
            pCantidad.AddReplaceParam("pProveedor", pProv);
            pCantidad.AddReplaceParam("pOperador", pOper);
            CApp.bll.ExecuteSql("WMS_P_RECIBOBACSERV", pCantidad, "PDV");
        }

    }

}
