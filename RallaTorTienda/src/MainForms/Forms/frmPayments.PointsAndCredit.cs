/*
 * Handles the loyalty points, gift card and installment credit steps of the payment form. Points
 * and gift card calls post form-encoded requests through RequestPOST to endpoints built from
 * varUrlPts, so LlenarParametros must fill those shared fields first. Credit charges go through a
 * wsGenesis web service whose address and credentials LlenarParametrosGenesis loads. Each charge
 * is recorded in the database before the service call, and its answer or error after it. Approved
 * charges print a voucher by running a batch file. Gift card rows are read for the order document
 * and later linked to the invoice document.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Data;
using RallaTor.Utils;
using RallaTor.GUI;
using RallaTor.Controls;
using RallaTor.Model.General;
using RallaTor.Model.Pickings;
using RallaTor.Model.Banks;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Controls;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : RallaTor.GUI.FormBases.frmBase
    {
        #region Methods
        /// <summary>
        /// Sends PostData synchronously as a form-encoded POST body and returns the whole response
        /// body as text. Errors from GetRequestStream or GetResponse are not caught here, so they
        /// reach the caller.
        /// </summary>
        private string RequestPOST(string URL, string PostData)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(URL);
            req.Method = "POST";
            // The body is encoded as UTF-8 first so that ContentLength can be set to the byte
            // count, not the character count, before the request stream is opened.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(PostData);
            req.ContentType = "application/x-www-form-urlencoded";
            req.ContentLength = bytes.Length;
            
            System.IO.Stream os = req.GetRequestStream();
            os.Write(bytes, 0, bytes.Length);
            os.Close();

            // The call blocks until the server answers. The response stream reuses the os variable
            // once the request stream has been closed.
            System.Net.WebResponse response = req.GetResponse();
            os = response.GetResponseStream();
            
            System.IO.StreamReader sr = new System.IO.StreamReader(os);
            String returnValue = sr.ReadToEnd();
            sr.Close();
            os.Close();
            response.Close();
            return returnValue;
        }

        /// <summary>
        /// Builds the product part of a points request as a chain of indexed form fields, one group
        /// per invoice row. For two rows it yields
        /// "&amp;producto[0][codigo]=…&amp;producto[0][descripcion]=…" and so on through
        /// "&amp;producto[1][monto]=…". The result starts with "&amp;", so it is meant to be
        /// appended to an existing field list. It returns "" when the query yields no tables or no
        /// rows.
        /// </summary>
        private string MisPuntos(string doc,string tarj)
        {
            string puntos = "";
            QueryParams varParams = new QueryParams();
            varParams.AddReplaceParam("pTarj", tarj);
            QueryParams varParams1 = new QueryParams();
            varParams1.AddReplaceParam("pDocumento", doc);
            // Convert.ToInt16 turns a null result into 0, so a missing value counts as no rows.
            Int16 endPts = Convert.ToInt16(CApp.bll.GetSingleValue("TarjetaDPts", varParams, "PDV"));
            DataSet dsCptesBanco;
            // varArtCDesc comes from LlenarParametros, so that method must run before this one.
            // The FacturaDMisPuntos query is used when that flag is "S" or when the card count is
            // positive; otherwise FacturaMisPuntos is used.
            if (varArtCDesc == "S" || endPts > 0)
            {
                dsCptesBanco = CApp.bll.getDataSet("PDV", "FacturaDMisPuntos", varParams1);
            }
            else
            {
                dsCptesBanco = CApp.bll.getDataSet("PDV", "FacturaMisPuntos", varParams1);
            }

            if (dsCptesBanco.Tables.Count > 0)
            {
                int i = 0;
                // Columns 0 to 3 of each row fill codigo, descripcion, categoria and monto in that
                // order. The values are added as they come from the row.
                foreach (System.Data.DataRow drfact in dsCptesBanco.Tables[0].Rows)
                {
                    puntos += "&producto[" + i + "][codigo]=" + Convert.ToString(drfact[0]);
                    puntos += "&producto[" + i + "][descripcion]=" + Convert.ToString(drfact[1]);
                    puntos += "&producto[" + i + "][categoria]=" + Convert.ToString(drfact[2]);
                    puntos += "&producto[" + i + "][monto]=" + Convert.ToString(drfact[3]);
                    i++;
                }
            }
            return puntos;
        }

        /// <summary>
        /// Returns column 0 of the last row that the TarjetaPedido query gives for the document, or
        /// "" when there are no tables or rows. Every row overwrites the one before it.
        /// </summary>
        private string TarjetaPedido(string doc)
        {
            string puntos = "";
            QueryParams varParams1 = new QueryParams();
            varParams1.AddReplaceParam("pDocumento", doc);

            DataSet dsCptesBanco = CApp.bll.getDataSet("PDV", "TarjetaPedido", varParams1);

            if (dsCptesBanco.Tables.Count > 0)
            {
                foreach (System.Data.DataRow drfact in dsCptesBanco.Tables[0].Rows)
                {
                    puntos = Convert.ToString(drfact[0]);
                }
            }
            return puntos;
        }

        /// <summary>
        /// Works like TarjetaPedido but uses the TarjetaDOC query: the last row's column 0 wins,
        /// and "" is returned when nothing is found.
        /// </summary>
        private string TarjetaFactura(string doc)
        {
            string puntos = "";
            QueryParams varParams1 = new QueryParams();
            varParams1.AddReplaceParam("pDocumento", doc);

            DataSet dsCptesBanco = CApp.bll.getDataSet("PDV", "TarjetaDOC", varParams1);

            if (dsCptesBanco.Tables.Count > 0)
            {
                foreach (System.Data.DataRow drfact in dsCptesBanco.Tables[0].Rows)
                {
                    puntos = Convert.ToString(drfact[0]);
                }
            }
            return puntos;
        }

        /// <summary>
        /// Asks the points service for a card's balance and returns it as a whole-number string.
        /// </summary>
        private string Consultar_Puntos(string ptarjeta)
        {
            String returnValue = RequestPOST(varUrlPts + "consultar_puntos.php", "url_respuesta=" + varUrlPts + "prueba_respuesta.php" +
                                                                                      "&tipo_respuesta=1" +
                                                                                      "&cod_empresa=" + varCodemprPts +
                                                                                      "&cod_sucursal=" + varCodsucPts +
                                                                                      "&numero_tarjeta=" + ptarjeta);
            // The answer is split on single spaces and must give exactly six tokens. The third
            // token is the balance. Any other token count returns "0", and so does an empty
            // answer.
            string[] puntos0 = returnValue.Split(' ');
            if (puntos0.Length == 6)
            {
                string puntos = puntos0[2].ToString();
                // Only the part before the last dot is kept. For example, "150.75" becomes "150".
                // A dot at position 0 is not removed, so ".5" stays ".5".
                if (puntos.LastIndexOf('.') > 0)
                {
                    puntos = puntos.Substring(0, puntos.LastIndexOf('.'));
                }
                return puntos;
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Writes a web service error to the log table. The service text is cut to its first 300
        /// characters, so a 450-character value is stored as characters 0 to 299.
        /// </summary>
        private void BitacoraErrorWS(string pError,string pWServ)
        {
            if (pWServ.Length > 300) pWServ = pWServ.Substring(0, 300);
            QueryParams varParams = new QueryParams();
            varParams.AddReplaceParam("pError", pError);
            varParams.AddReplaceParam("pWServ", pWServ);
            CApp.bll.ExecuteSql("WMS_P_BITAC_E_AFIL", varParams, "PDV");
        }

        /// <summary>
        /// Loads the points service settings from the first row of C_PPTS into the shared fields:
        /// URL, company code, branch code and the discount-article flag. These fields are read by
        /// MisPuntos, Consultar_Puntos, Consultar_SALDO and the gift card calls. It throws if the
        /// query returns no rows.
        /// </summary>
        private void LlenarParametros()
        {
            QueryParams varParams = new QueryParams();
            DataSet dsPin = CApp.bll.getDataSet("PDV", "C_PPTS", varParams);
            object[] arrayData = new object[4];
            // The array allocated on the line above is replaced by the row's own ItemArray, so the
            // number of columns read depends on the query, not on that array.
            arrayData = dsPin.Tables[0].Rows[0].ItemArray;
            varUrlPts = arrayData[0].ToString();
            varCodemprPts = arrayData[1].ToString();
            varCodsucPts = arrayData[2].ToString();
            varArtCDesc = arrayData[3].ToString();
        }
        
        /// <summary>
        /// Loads the credit web service user, password and URL from the first three columns of the
        /// first C_PGEN row. varURLE becomes the service address in Crear_Pago_CREDICUOTSEK, so
        /// this method must run before any credit charge. It throws if the query returns no rows.
        /// </summary>
        private void LlenarParametrosGenesis()
        {
            QueryParams varParams = new QueryParams();
            DataSet dsPin = CApp.bll.getDataSet("PDV", "C_PGEN", varParams);
            object[] arrayData = new object[2];
            arrayData = dsPin.Tables[0].Rows[0].ItemArray;
            varUSRG = arrayData[0].ToString();
            varPWDG = arrayData[1].ToString();
            varURLE = arrayData[2].ToString();
        }

        /// <summary>
        /// Opens a timing log entry. It first takes a new sequence value into the shared id field
        /// and then inserts the entry under that id. BitacoraTiempoF closes the entry when it is
        /// given the same id.
        /// </summary>
        private void BitacoraTiempo(string documento,string ws)
        {
            id = "";
            QueryParams varParams = new QueryParams();
            // The sequence is read before the parameters are added, so that query runs with an
            // empty parameter set.
            id = Convert.ToString(CApp.bll.GetSingleValue("C_SEC_LOG_BIT_TIEMPO", varParams, "PDV"));
            varParams.AddReplaceParam("pDocumento", documento);
            varParams.AddReplaceParam("pWs", ws);
            varParams.AddReplaceParam("pID_INT", id);
            CApp.bll.ExecuteSql("WMS_P_BITAC_TIEMP", varParams, "PDV");
        }

        /// <summary>
        /// Closes the timing log entry that BitacoraTiempo opened under the given id.
        /// </summary>
        private void BitacoraTiempoF(String ID)
        {
            QueryParams varParams = new QueryParams();
            varParams.AddReplaceParam("pID_INT", ID);
            CApp.bll.ExecuteSql("WMS_P_BITAC_TIEMP_C", varParams, "PDV");
        }

        /// <summary>
        /// Activates a gift card with an amount through the points service. It throws
        /// InvalidOperationException unless the answer's first word is "10".
        /// </summary>
        private void ActGiftCardPTS(String Tarj, String Monto)
        {
            String input = "url_respuesta=" + varUrlPts + "prueba_respuesta.php" +
                                              "&tipo_respuesta=1" +
                                              "&tipo_carga_monto=2" + 
                                              "&cod_empresa=" + varCodemprPts +
                                              "&cod_sucursal=" + varCodsucPts +
                                              "&numero_tarjeta=" + Tarj;
            input=input +"&monto="+Monto;

            String returnValue = RequestPOST(varUrlPts + "activar_tarjeta_regalo.inc.php", input);
            // The card is put in front of the trimmed answer so that error messages name it. With
            // card 123 and answer "10 OK", the text becomes "T:123, 10 OK", which splits into
            // ["T:123,", "10", "OK"]. Token 1 is then the answer's first word.
            returnValue= "T:"+Tarj+", "+returnValue.Trim();
            string[] returnValue0 = returnValue.Split(' ');
            // At least three tokens are needed, so the answer must hold at least two words. A bare
            // "10" gives only two tokens and is treated as a failure.
            if (returnValue0.Length > 2)
            {
                if (returnValue0[1].ToString() != "10")
                {
                    // The endpoint name is joined directly to the answer text, with no separator,
                    // to form the exception message.
                    throw new InvalidOperationException(returnValue + "GiftCard - activar_tarjeta_regalo.inc.php");
                }
            }    
            else
            {
                throw new InvalidOperationException(returnValue + "GiftCard - activar_tarjeta_regalo.inc.php");
            }    
        }

        /// <summary>
        /// Reloads a gift card with an amount. The request differs from activation in its endpoint
        /// and the monto_recarga field, and it omits tipo_carga_monto. The answer is checked the
        /// same way: the first word must be "10" and there must be at least two words, or it
        /// throws.
        /// </summary>
        private void RecGiftCardPTS(String Tarj, String Monto)
        {
            String input = "url_respuesta=" + varUrlPts + "prueba_respuesta.php" +
                                              "&tipo_respuesta=1" +
                                              "&cod_empresa=" + varCodemprPts +
                                              "&cod_sucursal=" + varCodsucPts +
                                              "&numero_tarjeta=" + Tarj;
            input=input +"&monto_recarga="+Monto;

            String returnValue = RequestPOST(varUrlPts + "ws_recarga_tarjeta_regalo.php", input);
            returnValue= "T:"+Tarj+", "+returnValue.Trim();
            string[] returnValue0 = returnValue.Split(' ');
            if (returnValue0.Length > 2)
            {
                if (returnValue0[1].ToString() != "10")
                {
                    throw new InvalidOperationException(returnValue + "GiftCard - ws_recarga_tarjeta_regalo.php");
                }
            }
            else
            {
                throw new InvalidOperationException(returnValue + "GiftCard - ws_recarga_tarjeta_regalo.php");
            }
        }

        /// <summary>
        /// Queries a gift card's balance. This request sends no branch code. The method returns the
        /// balance as a whole-number string, or "" when the answer is not usable.
        /// </summary>
        private string Consultar_SALDO(string ptarjeta)
        {
            String returnValue = RequestPOST(varUrlPts + "consultar_tarjeta_regalo.inc.php", "url_respuesta=" + varUrlPts + "prueba_respuesta.php" +
                                                                                      "&tipo_respuesta=1" +
                                                                                      "&cod_empresa=" + varCodemprPts +
                                                                                      "&numero_tarjeta=" + ptarjeta);
            string[] puntos0 = returnValue.Split(' ');
            // At least five space-separated tokens are required, and token 3 must be "10". Token 2
            // is then the balance, with any part after the last dot dropped, so "2500.00" gives
            // "2500". Any other answer returns "".
            if (puntos0.Length > 4)
            {
                if (puntos0[3] == "10")
                {
                    string puntos = puntos0[2].ToString();
                    if (puntos.LastIndexOf('.') > 0)
                    {
                        puntos = puntos.Substring(0, puntos.LastIndexOf('.'));
                    }
                    return puntos;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Activates every gift card listed for the main form's current order. It does nothing when
        /// there is no main form, no order row or no order document. An exception from
        /// ActGiftCardPTS ends the loop, so the cards after the failing one are not activated.
        /// </summary>
        private void ActGiftCardsPTS()
        {
                if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                {
                    QueryParams varParams = new QueryParams();
                    varParams.AddReplaceParam("pDOCPEDIDO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    DataSet dsGiftCards = CApp.bll.getDataSet("PDV", "GiftCards", varParams);
                    foreach (System.Data.DataRow drfact in dsGiftCards.Tables[0].Rows)
                    {
                        // Rows with both column 2 and column 3 filled are only marked deleted in
                        // the local DataSet and are not sent. Delete marks a fetched row rather
                        // than removing it, so the foreach can continue.
                        if (drfact[2].ToString() != string.Empty && drfact[3].ToString() != string.Empty)
                        {
                            drfact.Delete();
                        }
                        else
                        {
                            // Column 0 holds the card and column 1 holds the amount.
                            ActGiftCardPTS(drfact[0].ToString(), drfact[1].ToString());    
                        }
                    }
                }
        }

        /// <summary>
        /// Works like ActGiftCardsPTS but reads the GiftCardsRec rows and reloads each card. Rows
        /// with columns 2 and 3 filled are skipped in the same way, and the first failed reload
        /// stops the loop.
        /// </summary>
        private void RecGiftCardsPTS()
        {
            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
            {
                    QueryParams varParams = new QueryParams();
                    varParams.AddReplaceParam("pDOCPEDIDO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    DataSet dsGiftCards = CApp.bll.getDataSet("PDV", "GiftCardsRec", varParams);
                    foreach (System.Data.DataRow drfact in dsGiftCards.Tables[0].Rows)
                    {
                        if (drfact[2].ToString() != string.Empty && drfact[3].ToString() != string.Empty)
                        {
                            drfact.Delete();
                        }
                        else
                        {
                            RecGiftCardPTS(drfact[0].ToString(), drfact[1].ToString());    
                        }
                    }
             }
        }

        /// <summary>
        /// Links every gift card of the order to the invoice through WMS_P_FACTGIFTCARD, with no
        /// filter on columns 2 and 3. The guard checks the main form's order, but the parameters
        /// read this form's DsPedido and DsFactura, so both must hold a document row.
        /// </summary>
        private void ActGiftCardsFact()
        {
            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
            {
                
                    QueryParams varParams = new QueryParams();
                    varParams.AddReplaceParam("pDOCPEDIDO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    DataSet dsGiftCards = CApp.bll.getDataSet("PDV", "GiftCards", varParams);
                    foreach (System.Data.DataRow drfact in dsGiftCards.Tables[0].Rows)
                    {
                        QueryParams varParams1 = new QueryParams();
                        varParams1.AddReplaceParam("pTARJETA", drfact[0].ToString());
                        varParams1.AddReplaceParam("pDOCPEDIDO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        varParams1.AddReplaceParam("pDOCFACTURA", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        CApp.bll.ExecuteSql("WMS_P_FACTGIFTCARD", varParams1, "PDV");
                    }
            }
        }

        /// <summary>
        /// For each reloaded card of the order, it reads the current balance from the service and
        /// stores it with the card, order, invoice and user.
        /// </summary>
        private void RecGiftCardsFact()
        {
            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
            {
                QueryParams varParams = new QueryParams();
                varParams.AddReplaceParam("pDOCPEDIDO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                DataSet dsGiftCards = CApp.bll.getDataSet("PDV", "GiftCardsRec", varParams);
                foreach (System.Data.DataRow drfact in dsGiftCards.Tables[0].Rows)
                {
                    String saldo = Consultar_SALDO(drfact[0].ToString());
                    // An unusable balance answer is stored as "-1", so it cannot be mistaken for a
                    // real zero balance.
                    if (saldo == "") saldo = "-1";
                    QueryParams varParams1 = new QueryParams();
                    varParams1.AddReplaceParam("pTARJETA", drfact[0].ToString());
                    varParams1.AddReplaceParam("pDOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    varParams1.AddReplaceParam("pFACTURA", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    varParams1.AddReplaceParam("pSALDO", saldo);
                    varParams1.AddReplaceParam("pUSUARIO", CApp.usuario);
                    CApp.bll.ExecuteSql("WMS_P_ACTRECGIFTCARD", varParams1, "PDV");
                }
            }
        }
        #endregion
        #region Creditos EK
            /// <summary>
            /// Charges each installment row found for cCredCuotsEk.ref_sec and prints a voucher for
            /// each approved charge. REFER is not used in the query; it is passed as the id
            /// argument of each charge. The method returns false when the query yields no rows.
            /// </summary>
            private bool Crear_Pago_CREDICUOTSEK(string REFER, bool pEs_factura = false)//Devuelve estado de transacción Aprobada
            {
                LLEventLog eventLog = new LLEventLog(RallaTor.DAL.OracleDAL.ExeLogDir);
                bool mstado = false;
                bool hayRechazo = false;
                // GVCF defaults to "S" when the parameter is empty. It only affects invoice
                // payments.
                string ValorCambio = CApp.GetParam("GVCF").Nvl("S").ToString();
                QueryParams varParams = new QueryParams();
                varParams.AddReplaceParam("pREFERENCIA", cCredCuotsEk.ref_sec);
                DataSet dsCptesBanco = CApp.bll.getDataSet("PDV", "CCREDCUOTSEK", varParams);
                foreach (System.Data.DataRow drfact in dsCptesBanco.Tables[0].Rows)
                {
                    // Each row returned for the reference becomes one charge. The method returns
                    // approved only when every charge was approved.
                    mstado = Crear_Pago_CREDICUOTSEK(Convert.ToString(drfact[0]), Convert.ToString(drfact[1]), Convert.ToString(drfact[2]), REFER, Convert.ToString(drfact[3]), Convert.ToString(drfact[4]));
                    // A rejection does not stop the loop, so later rows are still charged. For the
                    // results approved, rejected, approved, mstado ends true but hayRechazo makes
                    // the result false.
                    if (!mstado) hayRechazo = true;
                    eventLog.WriteLog("", Convert.ToString("Log_valor de  estad = Crear_Pago_CREDICUOTSEK " + mstado.ToString()));
                    // For invoice payments, approved charges print only when GVCF is "S". For
                    // other payments, every approved charge prints.
                    if (pEs_factura)
                    {
                        if (ValorCambio == "S")
                        {
                            if (mstado)
                            {
                                /* Comentario.
                                 * Se realizar impresion vouchers credito ek.
                                 */
                                imprimirVCREDITOEK(System.Convert.ToString(drfact[4]));
                            }
                        }
                    }
                    else
                    {
                        if (mstado)
                        {
                            /* Comentario.
                             * Se realizar impresion vouchers credito ek.
                             */
                            imprimirVCREDITOEK(System.Convert.ToString(drfact[4]));
                        }
                    }

                }
                return mstado && !hayRechazo;
            }
            
            /// <summary>
            /// Performs one credit charge through the wsGenesis service and returns true only when
            /// the answer counts as approved. The attempt is written to the database before the
            /// call, and the outcome is written after it. Any exception is logged as a "PAGO" error
            /// and returns false.
            /// </summary>
            private bool Crear_Pago_CREDICUOTSEK(string sucursal,string strid,
                                                string strvkrCompr,string id,
                                                string fecha,string refe)//Devuelve estado de transacción Aprobada
            {
                bool mstado = false;
                try
                {
                    wsGenesis.Service ws0 = new wsGenesis.Service();
                    ws0.Url = varURLE;
                    // The attempt is recorded before the remote call, so a record exists even when
                    // the call throws.
                    RegBDCONSPAGO(sucursal, CApp.usuario, Program.Caja.ToString(),
                                               Program.Jornada.ToString(), 
                                               strid, strvkrCompr, id, refe);
                    System.Xml.XmlNode retn = ws0.RealizaCompra(sucursal, CApp.usuario,Program.Caja.ToString(),Program.Jornada.ToString(), 
                        strid, strvkrCompr, fecha, varUSRG, varPWDG);

                    // Every /datos node is handled, and each one overwrites mstado, so the last
                    // node decides the result. If no node is found, the method returns false and
                    // nothing more is logged.
                    System.Xml.XmlNodeList nodes = retn.SelectNodes("/datos");
                    foreach (System.Xml.XmlNode node in nodes)
                    {
                        if (node.HasChildNodes)
                        {
                            System.Xml.XmlNode id_trans = node.SelectSingleNode("id_trans");
                            System.Xml.XmlNode tran_cedula = node.SelectSingleNode("tran_cedula");
                            System.Xml.XmlNode tran_nombre = node.SelectSingleNode("tran_nombre");
                            System.Xml.XmlNode tran_monto = node.SelectSingleNode("tran_monto");
                            System.Xml.XmlNode tran_fecha = node.SelectSingleNode("tran_fecha");
                            System.Xml.XmlNode err_cod_estado = node.SelectSingleNode("err_cod_estado");
                            System.Xml.XmlNode err_descripcion = node.SelectSingleNode("err_descripcion");
                            System.Xml.XmlNode cod_estado = node.SelectSingleNode("cod_estado");
                            System.Xml.XmlNode desc_estado = node.SelectSingleNode("desc_estado");
                            string vid_trans = "";
                            string vtran_cedula = "";
                            string vtran_nombre = "";
                            string vtran_monto = "";
                            string vtran_fecha = "";
                            string verr_cod_estado = "";
                            string verr_descripcion = "";
                            string vcod_estado = "";
                            string vdesc_estado = "";
                            // Missing child elements stay "", and the approval test below depends
                            // on that.
                            if (id_trans != null) vid_trans = id_trans.InnerText;
                            if (tran_cedula != null) vtran_cedula = tran_cedula.InnerText;
                            if (tran_nombre != null) vtran_nombre = tran_nombre.InnerText;
                            if (tran_monto != null) vtran_monto = tran_monto.InnerText;
                            if (tran_fecha != null) vtran_fecha = tran_fecha.InnerText;
                            if (err_cod_estado != null) verr_cod_estado = err_cod_estado.InnerText;
                            if (err_descripcion != null) verr_descripcion = err_descripcion.InnerText;
                            if (cod_estado != null) vcod_estado = cod_estado.InnerText;
                            if (desc_estado != null) vdesc_estado = desc_estado.InnerText;
                            // A charge is approved when err_cod_estado is "1" or empty and either
                            // cod_estado is "1" or cod_estado is empty while the error code is
                            // "1". So err "" with cod "1" is approved, err "1" with cod "" is
                            // approved, and err "" with cod "" is rejected. Any other error code,
                            // such as "2", is rejected and shows err_descripcion.
                            if (verr_cod_estado == "1" || verr_cod_estado == "")
                            {
                                if (vcod_estado == "1" || (vcod_estado == "" && verr_cod_estado == "1"))
                                {
                                    mstado = true;
                                    // The answer is saved with state "C" when approved and "E"
                                    // when rejected.
                                    RegBDRESPPAGO(id, vcod_estado, vdesc_estado, verr_cod_estado, verr_descripcion, vid_trans,
                                                  vtran_cedula, vtran_nombre, vtran_fecha, vtran_monto, "", "C",refe);
                                }
                                else
                                {
                                    mstado = false;
                                    CApp.ShowMessage(vdesc_estado,"Error Pelrotra", false);
                                    RegBDRESPPAGO(id, vcod_estado, vdesc_estado, verr_cod_estado, verr_descripcion, vid_trans,
                                                  vtran_cedula, vtran_nombre, vtran_fecha, vtran_monto,"", "E",refe);
                                }
                            }
                            else
                            {
                                mstado = false;
                                CApp.ShowMessage(verr_descripcion, "Error Pelrotra", false);
                                RegBDRESPPAGO(id, vcod_estado, vdesc_estado, verr_cod_estado, verr_descripcion, vid_trans,
                                              vtran_cedula, vtran_nombre, vtran_fecha, vtran_monto,"", "E",refe);
                            }
                        }
                        else
                        {
                            mstado = false;
                            // A /datos node with no children counts as a rejection and is logged
                            // as an error.
                            CApp.ShowMessage("No se obtiene datos", "Error Pelrotra", false);
                            RegBDERRORCREDEK("", "", "", "", refe, "No se obtiene datos del XML", "PAGO");
                        }
                    }
                }
                catch (Exception ex)
                {
                    mstado = false;
                    RegBDERRORCREDEK("", "", "", "", refe, ex.Message, "PAGO");
                }
                return mstado;
            }

            /// <summary>
            /// Records a credit charge attempt through WMS_P_CREDITOEK_ICPAGS. An empty text
            /// argument is sent as DBNull.Value.ToString(), which is an empty string. An empty
            /// numeric argument (jornada, caja, value, id or reference) is sent as "0".
            /// </summary>
            private void RegBDCONSPAGO(string sucursal, string usuario, string Caja, string Jornada,
                                       string strid, string strvlrCompr, string ID, string referencia)
            {
                QueryParams varParams = new QueryParams();
                if (sucursal == "")
                {
                    varParams.AddReplaceParam("pSUCURSAL", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pSUCURSAL", sucursal);
                }

                if (usuario == "")
                {
                    varParams.AddReplaceParam("pUSUARIO", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pUSUARIO", usuario);
                }

                if (Jornada == "")
                {
                    varParams.AddReplaceParam("pJORNADA", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pJORNADA", Jornada);
                }

                if (Caja == "")
                {
                    varParams.AddReplaceParam("pCAJA", "0");
                }
                else {
                    varParams.AddReplaceParam("pCAJA", Caja);
                }

                if (strid == "")
                {
                    varParams.AddReplaceParam("pIDCLIENTE", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pIDCLIENTE", strid);
                }

                if (strvlrCompr == "")
                {
                    varParams.AddReplaceParam("pVALORCOMPRA", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pVALORCOMPRA", strvlrCompr);
                }

                if (ID == "")
                {
                    varParams.AddReplaceParam("pID", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pID", ID);
                }

                 if (referencia == "")
                {
                    varParams.AddReplaceParam("pREFERENCIA", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pREFERENCIA", referencia);
                }

                CApp.bll.ExecuteSql("WMS_P_CREDITOEK_ICPAGS", varParams, "PDV");
            }
            
            /// <summary>
            /// Stores the service answer for a charge through WMS_P_CREDITOEK_IRPAGS. Empty code,
            /// amount, id and reference values become "0", and empty text values become an empty
            /// string.
            /// </summary>
            private void RegBDRESPPAGO(string pID,string pCOD_COMPRA,string pDESC_COMPR,
                                        string pCOD_ERROR,string pDESC_ERROR,string pID_TRANS_PROV,
                                        string pNIT_CLIENTE, string pNOMBRE,string pFECHA_TRANS,
                                        string pVALORCOMPRA, string pLEYENDA, string pESTADO,string pREFERENCIA)
            {
                QueryParams varParams = new QueryParams();
                if (pID == "")
                {
                    varParams.AddReplaceParam("pID", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pID", pID);
                }

                if (pCOD_COMPRA == "")
                {
                    varParams.AddReplaceParam("pCOD_COMPRA", "0");
                }
                else {
                    varParams.AddReplaceParam("pCOD_COMPRA", pCOD_COMPRA);
                }

                if (pDESC_COMPR == "")
                {
                    varParams.AddReplaceParam("pDESC_COMPR", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pDESC_COMPR", pDESC_COMPR);
                }

                if (pCOD_ERROR == "")
                {
                    varParams.AddReplaceParam("pCOD_ERROR", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pCOD_ERROR", pCOD_ERROR);
                }

                if (pDESC_ERROR == "")
                {
                    varParams.AddReplaceParam("pDESC_ERROR", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pDESC_ERROR", pDESC_ERROR);
                }

                if (pID_TRANS_PROV == "")
                {
                    varParams.AddReplaceParam("pID_TRANS_PROV", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pID_TRANS_PROV", pID_TRANS_PROV);
                }

                if (pNIT_CLIENTE == "")
                {
                    varParams.AddReplaceParam("pNIT_CLIENTE", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pNIT_CLIENTE", pNIT_CLIENTE);
                }

                if (pNOMBRE == "")
                {
                    varParams.AddReplaceParam("pNOMBRE", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pNOMBRE", pNOMBRE);
                }

                if (pFECHA_TRANS == "")
                {
                    varParams.AddReplaceParam("pFECHA_TRANS", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pFECHA_TRANS", pFECHA_TRANS);
                }

                if (pVALORCOMPRA == "")
                {
                    varParams.AddReplaceParam("pVALORCOMPRA", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pVALORCOMPRA", pVALORCOMPRA);
                }

                if (pLEYENDA == "")
                {
                    varParams.AddReplaceParam("pLEYENDA", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pLEYENDA", pLEYENDA);
                }

                if (pESTADO == "")
                {
                    varParams.AddReplaceParam("pESTADO", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pESTADO", pESTADO);
                }

                if (pREFERENCIA == "")
                {
                    varParams.AddReplaceParam("pREFERENCIA", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pREFERENCIA", pREFERENCIA);
                }
                varParams.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
                // The document is the current order when DsPedido has rows, and otherwise the
                // first receipt of DsRecibo. If neither holds a row, this throws.
                if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                {
                    varParams.AddReplaceParam("pDOC", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pDOC", DsRecibo.DOC_ABONO_DOCUMENTOS[0].RECIBO.ToString());
                }
                CApp.bll.ExecuteSql("WMS_P_CREDITOEK_IRPAGS", varParams, "PDV");
            }

            /// <summary>
            /// Logs a credit service failure through WMS_P_CREDITOEK_ERROR, along with the current
            /// jornada. An empty reference becomes "0", and every other empty value is sent as an
            /// empty string.
            /// </summary>
            private void RegBDERRORCREDEK(string pERR_COD_ESTADO, string pERR_DESC,string pCOD_ESTADO, string pDESC_ESTADO,string pREFERENCIA,
                                           string pERROR, string pWS)
            {
                QueryParams varParams = new QueryParams();
                if (pERR_COD_ESTADO == "")
                {
                    varParams.AddReplaceParam("pERR_COD_EST", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pERR_COD_EST", pERR_COD_ESTADO);
                }

                if (pERR_DESC == "")
                {
                    varParams.AddReplaceParam("pERR_DESC", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pERR_DESC", pERR_DESC);
                }


                if (pCOD_ESTADO == "")
                {
                    varParams.AddReplaceParam("pCOD_ESTADO", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pCOD_ESTADO", pCOD_ESTADO);
                }

                if (pDESC_ESTADO == "")
                {
                    varParams.AddReplaceParam("pDESC_ESTADO", DBNull.Value.ToString());
                }
                else {
                    varParams.AddReplaceParam("pDESC_ESTADO", pDESC_ESTADO);
                }

                if (pERROR == "")
                {
                    varParams.AddReplaceParam("pERROR", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pERROR", pERROR);
                }

                if (pWS == "")
                {
                    varParams.AddReplaceParam("pWS", DBNull.Value.ToString());
                }
                else
                {
                    varParams.AddReplaceParam("pWS", pWS);
                }

                 if (pREFERENCIA == "")
                {
                    varParams.AddReplaceParam("pREFERENCIA", "0");
                }
                else
                {
                    varParams.AddReplaceParam("pREFERENCIA", pREFERENCIA);
                }

                varParams.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
                CApp.bll.ExecuteSql("WMS_P_CREDITOEK_ERROR", varParams, "PDV");
            }

            /// <summary>
            /// Looks up the voucher format from the reference codes and prints the voucher whose id
            /// is passed in. When called from Crear_Pago_CREDICUOTSEK, that id is column 4 of the
            /// charge row. Any failure, such as no matching code row or an id that is not numeric,
            /// is shown in a message box and does not reach the caller.
            /// </summary>
            private void imprimirVCREDITOEK(string id)
            {
                LLEventLog eventLog = new LLEventLog(RallaTor.DAL.OracleDAL.ExeLogDir);
                eventLog.WriteLog("", Convert.ToString("Log_valor de id cada ves q pasa por imprimirVCREDITOEK" + id));

                try
                {
                    Object formatoVoucher = null;
                    QueryParams varParams = new QueryParams();
                    varParams = new QueryParams();
                    varParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VFCE");
                    CgRefCodes refCodes = new CgRefCodes();
                    RallaTor.Utils.Helpers.Merge(CApp.bll.getTypedDataSet(refCodes.GetType(), refCodes.DOMAINS.TableName, varParams), refCodes);
                    // formatoVoucher is null here, so the Nvl call receives RV_MPCC02 of the first
                    // matched row as its fallback, and that value becomes the format.
                    string formato = formatoVoucher.Nvl((object)refCodes.DOMAINS[0].RV_MPCC02).ToString();
                    imprimirVoucher(System.Convert.ToInt64(id), "", Convert.ToInt64(formato));
                }
                catch (Exception ex)
                {
                    CApp.ShowMessage(ex.Message, "Vouchers Pago con Pelrotra Brateto", false);
                }
            }

            /// <summary>
            /// Generates a voucher in the database, waits, and then runs imprimir.bat from the
            /// application folder with a .txt file name as its argument. The Impresora argument is
            /// not read. Failures after the process setup are shown in a message box, but an empty
            /// startup path throws.
            /// </summary>
            private void imprimirVoucher(long voucher, string Impresora, long formato) //Funcion para Imprimir Voucher Tipo Ticket
            {
                string path = System.Windows.Forms.Application.StartupPath;

                QueryParams varParams = new QueryParams();

                if (path != string.Empty)
                {
                    System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(path + "\\imprimir.bat");
                    processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    string file = "";
                    string TTXT = CApp.GetParam("TTXT").ObjToStr();
                    // When TTXT is "U", the file is named after the user, for example "juan.txt ".
                    // Otherwise it is named after the voucher id, so 987 gives "987.txt ".
                    if (TTXT == "U")
                    {
                        file = CApp.usuario + ".txt ";
                    }
                    else
                    {
                        long archivo = voucher;
                        file = archivo + ".txt ";
                    }
                    processStartInfo.Arguments = file;

                    try
                    {
                        // TEID sets the wait in milliseconds, with 3000 as the default. The wait
                        // runs before the batch file starts, so the generation step can finish
                        // before the file is printed.
                        int tEsp = Convert.ToInt32((object)CApp.GetParam("TEID").Nvl("3000"));
                        varParams.AddReplaceParam("ID_TR_TARJ", voucher.ToString());
                        varParams.AddReplaceParam("FORMATO", formato.ToString());
                        varParams.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                        CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", varParams, "PDV");
                        System.Threading.Thread.Sleep(tEsp);
                        System.Diagnostics.Process.Start(processStartInfo);
                        /* LOG */
                        string ValorHcv = CApp.GetParam("HCV").Nvl("").ToString();
                        LLEventLog eventLog = new LLEventLog(RallaTor.DAL.OracleDAL.ExeLogDir);
                        eventLog.WriteLog("", Convert.ToString("Log_valor de valor Hcv " + ValorHcv));

                        // When HCV is "1", the voucher is generated and printed a second time with
                        // the same parameters and wait.
                        if (ValorHcv == "1")
                        {
                            varParams.AddReplaceParam("ID_TR_TARJ", voucher.ToString());
                            varParams.AddReplaceParam("FORMATO", formato.ToString());
                            varParams.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                            CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", varParams, "PDV");
                            System.Threading.Thread.Sleep(tEsp);
                            System.Diagnostics.Process.Start(processStartInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        CApp.ShowMessage(ex.Message, "Impresion de Documentos", false);
                    }
                }
                else
                {
                    throw new Exception("No esta Definido el Parametro UATI");
                }
            }
        #endregion

            /// <summary>
            /// Prints a coupon for the given amount in the format set by the VAT reference code.
            /// When RV_MPNC03 is 1, the preprinted design named in RV_MPCC03 is used. Otherwise a
            /// ticket is printed with RV_MPCC00, RV_MPNC02 and RV_MPCC02. Nothing is printed when
            /// no code row matches.
            /// </summary>
            private void printCoupon(decimal vVale)
            {
                QueryParams varParams = new QueryParams();
                varParams.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'VAT");
                CgRefCodes refCodes = new CgRefCodes();
                RallaTor.Utils.Helpers.Merge(CApp.bll.getTypedDataSet(refCodes.GetType(), refCodes.DOMAINS.TableName, varParams), refCodes);
                if (refCodes.DOMAINS.Count > 0)
                {
                    short vAuto = Convert.ToInt16(refCodes.DOMAINS[0].RV_MPNC03);
                    if (vAuto == 1)
                    {
                        //Se procede a imprimir el formato del Voucher diseñado
                        printCouponPreimpreso(vVale, refCodes.DOMAINS[0].RV_MPCC03);
                    }
                    else
                    {
                        printCouponTicket(vVale, refCodes.DOMAINS[0].RV_MPCC00, Convert.ToInt32(refCodes.DOMAINS[0].RV_MPNC02), Convert.ToInt64(refCodes.DOMAINS[0].RV_MPCC02));
                    }
                }
            }
    }
}
