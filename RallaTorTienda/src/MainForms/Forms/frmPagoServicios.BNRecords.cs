/*
 * Handles the bill-payment side of the form: it writes each payment request and response to the
 * point-of-sale database, prints the receipt, and drives reversals through the Convenios web
 * service. A payment is logged first by RegistroBDBNRequest and then by RegistroBDBNResponse,
 * which writes one extra row per informational and payment concept, all keyed by the voucher
 * number. RegistroBDBNServicios then files a receipt document and prints it. A reversal goes
 * through ConsultaPago, which checks the transaction state, and then reversionBNservicios, which
 * calls the service, marks the voucher as reversed and reloads the shift list through
 * ArqJornadaBNHR. The form fields varInstit, varConvenio, varLlave and AccionBNServ are shared
 * between these methods and the UI events, and ValidaTPago and ValidaOAntiguedad check the
 * selected grid rows against the rules of the chosen agreement.
 */
using System;
using System.Data;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using RallaTor;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Tienda.Reportes;
using RallaTor.Utils;
using RallaTor.Tienda.MainForms.Forms.BacTasa0;
using RallaTor.Tienda.cr.fi.bncr.wservices;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPagoServicios : frmBase
    {
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void RegistroBDBNRequest(EjecutarPagoServicioReq EPServReq, string cliente)
       {
           // Each parameter is added under a fixed name that the stored procedure WMS_P_IBNSERVREQ
           // expects. Each branch below passes the string form of DBNull.Value when the source
           // text is empty, so every blank field reaches the procedure with the same value.
           QueryParams conditions = new QueryParams();
           
           if (EPServReq.nNumComprobante.ToString() == "")
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", EPServReq.nNumComprobante.ToString());
           }
           if (EPServReq.nCodBanco.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODBANCO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODBANCO", EPServReq.nCodBanco.ToString());
           }
           if (EPServReq.nCodAgencia.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODAGENCIA", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODAGENCIA", EPServReq.nCodAgencia.ToString());
           }
           if (EPServReq.strTipoCanal == "")
           {
               conditions.AddReplaceParam("pSTRTIPOCANAL", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRTIPOCANAL", EPServReq.strTipoCanal);
           }
           if (EPServReq.nCodEmpresa.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODEMPRESA", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODEMPRESA", EPServReq.nCodEmpresa.ToString());
           }
           if (EPServReq.nCodConvenio.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODCONVENIO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODCONVENIO", EPServReq.nCodConvenio.ToString());
           }
           if (EPServReq.strValorServicio == "")
           {
               conditions.AddReplaceParam("pSTRVALORSERV", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRVALORSERV", EPServReq.strValorServicio);
           }
           if (EPServReq.strPeriodo == "")
           {
               conditions.AddReplaceParam("pSTRPERIODO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRPERIODO", EPServReq.strPeriodo);
           }
           if (EPServReq.nMontoTotal.ToString() == "")
           {
               conditions.AddReplaceParam("pNMONTOTOTAL", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNMONTOTOTAL", EPServReq.nMontoTotal.ToString());
           }
           if (EPServReq.dtFechaVto.ToString() == "")
           {
               conditions.AddReplaceParam("pDTFECHAVTO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pDTFECHAVTO", EPServReq.dtFechaVto.ToString());
           }
           if (EPServReq.strNumFactura == "")
           {
               conditions.AddReplaceParam("pSTRNUMFACTURA", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRNUMFACTURA", EPServReq.strNumFactura);
           }
           if (EPServReq.nSelfVerificacion.ToString() == "")
           {
               conditions.AddReplaceParam("pNSELFVERIFIC", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNSELFVERIFIC", EPServReq.nSelfVerificacion.ToString());
           }
           if (EPServReq.strCodMoneda == "")
           {
               conditions.AddReplaceParam("pSTRCODMONEDA", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRCODMONEDA", EPServReq.strCodMoneda);
           }
           if (EPServReq.nNumCuotas.ToString() == "")
           {
               conditions.AddReplaceParam("pNNUMCUOTAS", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNNUMCUOTAS", EPServReq.nNumCuotas.ToString());
           }
           // Only the first payment-type entry is recorded, so arrTiposPago must hold at least one
           // element. Otherwise the indexing throws before anything is written.
           if (EPServReq.arrTiposPago[0].nMontoTotal.ToString() == "")
           {
               conditions.AddReplaceParam("pARRTPAGO_NMONTOT", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pARRTPAGO_NMONTOT", EPServReq.arrTiposPago[0].nMontoTotal.ToString());
           }
           if (EPServReq.strRecibo == "")
           {
               conditions.AddReplaceParam("pSTRRECIBO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRRECIBO", EPServReq.strRecibo);
           }
           if (EPServReq.nTipoLlave.ToString()=="")
           {
               conditions.AddReplaceParam("pNTIPOLLAVE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNTIPOLLAVE", EPServReq.nTipoLlave.ToString());
           }
           // varInstit, varConvenio and varLlave come from form state, not from the request.
           // varLlave, for example, is set when a key is picked in cBoxAgua_Llave, so these values
           // reflect the UI selection at the time of the call.
           if (varInstit == "")
           {
               conditions.AddReplaceParam("pINSTITUCION", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pINSTITUCION", varInstit);
           }
           if (varConvenio == "")
           {
               conditions.AddReplaceParam("pCONVENIO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pCONVENIO", varConvenio);
           }
           if (varLlave == "")
           {
               conditions.AddReplaceParam("pLLAVE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pLLAVE", varLlave);
           }
           if (cliente == "")
           {
               conditions.AddReplaceParam("pCLIENTE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pCLIENTE", cliente);
           }
           // The shift number is always sent, with no blank check, which ties the request row to
           // the current shift.
           conditions.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
           // A single database call writes the whole request, so nothing is written if any step
           // above throws.
           CApp.bll.ExecuteSql("WMS_P_IBNSERVREQ", conditions, "PDV");
       }
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void RegistroBDBNResponse(EjecutarPagoServicioRes EPServRes, string nNumComprobante)
       {
           // The voucher number arrives as a separate argument rather than from the response. It
           // is the key that links this header row to the concept rows written afterwards.
           QueryParams conditions = new QueryParams();

           if (nNumComprobante == "")
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", nNumComprobante);
           }
           if (EPServRes.nCodBanco.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODBANCO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODBANCO", EPServRes.nCodBanco.ToString());
           }
           if (EPServRes.nCodAgencia.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODAGENCIA", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODAGENCIA", EPServRes.nCodAgencia.ToString());
           }
           if (EPServRes.strTipoCanal == "")
           {
               conditions.AddReplaceParam("pSTRTIPOCANAL", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRTIPOCANAL", EPServRes.strTipoCanal);
           }
           if (EPServRes.strCodRespuesta == "")
           {
               conditions.AddReplaceParam("pSTRCODRES", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRCODRES", EPServRes.strCodRespuesta);
           }
           if (EPServRes.strDescripcionRespuesta == "")
           {
               conditions.AddReplaceParam("pSTRDESCRESP", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRDESCRESP", EPServRes.strDescripcionRespuesta);
           }
           if (EPServRes.dtFecha.ToString() == "")
           {
               conditions.AddReplaceParam("pDTFECHA", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pDTFECHA", EPServRes.dtFecha.ToString());
           }
           if (EPServRes.nCantConceptosInformativos.ToString() == "")
           {
               conditions.AddReplaceParam("pNCANTCONCEPINF", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCANTCONCEPINF", EPServRes.nCantConceptosInformativos.ToString());
           }
           if (EPServRes.nCantConceptosPago.ToString() == "")
           {
               conditions.AddReplaceParam("pNCANTCONCEPPAGO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCANTCONCEPPAGO", EPServRes.nCantConceptosPago.ToString());
           }
           // The header row is written before the concept loops, so a failure while writing
           // concepts leaves a header without all of its detail rows.
           CApp.bll.ExecuteSql("WMS_P_IBNSERVRES", conditions, "PDV");
           // A null informational concept array from the service is skipped. A null payment
           // concept array still throws after the header row has already been written.
           if (EPServRes.arrConceptosInformativos != null)
           foreach (ConceptosInformativos CIs in EPServRes.arrConceptosInformativos)
           {
               RegistroBDBNResponseCI(CIs, nNumComprobante);
           }
           // Payment concepts go through the same procedure as the informational ones.
           // RegistroBDBNResponseCP tags each one CP so the two kinds can be told apart.
           foreach (ConceptosPago CPs in EPServRes.arrConceptosPago)
           {
               RegistroBDBNResponseCP(CPs, nNumComprobante);
           }
       }
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void RegistroBDBNResponseCI(ConceptosInformativos CI, string nNumComprobante)
       {
           // Writes one informational concept row, keyed by the voucher number passed down from
           // RegistroBDBNResponse.
           QueryParams conditions = new QueryParams();

           if (nNumComprobante == "")
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", nNumComprobante);
           }
           if (CI.nCodConcepto.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODCONCEPTO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODCONCEPTO", CI.nCodConcepto.ToString());
           }
           if (CI.strDescripcionConcepto == "")
           {
               conditions.AddReplaceParam("pSTRDESCCONCEP", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRDESCCONCEP", CI.strDescripcionConcepto);
           }
           if (CI.strValorConcepto == "")
           {
               conditions.AddReplaceParam("pSTRVALORCONCEP", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRVALORCONCEP", CI.strValorConcepto);
           }
           // The CI tag marks the row type, because WMS_P_IBNSERVRA also receives CP rows from
           // RegistroBDBNResponseCP.
           conditions.AddReplaceParam("pTIPO", "CI");
           CApp.bll.ExecuteSql("WMS_P_IBNSERVRA", conditions, "PDV");
       }
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void RegistroBDBNResponseCP(ConceptosPago CP, string nNumComprobante)
       {
           // Writes one payment concept row. Unlike the informational case, the value here is the
           // concept amount rather than a text value.
           QueryParams conditions = new QueryParams();

           if (nNumComprobante == "")
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNNUMCOMPROBANTE", nNumComprobante);
           }
           if (CP.nCodConcepto.ToString() == "")
           {
               conditions.AddReplaceParam("pNCODCONCEPTO", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pNCODCONCEPTO", CP.nCodConcepto.ToString());
           }
           if (CP.strDescripcionConcepto == "")
           {
               conditions.AddReplaceParam("pSTRDESCCONCEP", DBNull.Value.ToString());
           }
           else
           {
               conditions.AddReplaceParam("pSTRDESCCONCEP", CP.strDescripcionConcepto);
           }
           if (CP.nMontoConcepto.ToString() =="")
           {
               conditions.AddReplaceParam("pSTRVALORCONCEP", DBNull.Value.ToString());
           }
           else
           {
               // The amount goes into pSTRVALORCONCEP, the same parameter the informational rows
               // use for their text value, as the text produced by ToString().
               conditions.AddReplaceParam("pSTRVALORCONCEP", CP.nMontoConcepto.ToString());
           }
           conditions.AddReplaceParam("pTIPO", "CP");
           CApp.bll.ExecuteSql("WMS_P_IBNSERVRA", conditions, "PDV");
       }
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void RegistroBDBNServicios(EjecutarPagoServicioRes Resp, string total, string oper, string prov, string numcomprob)
       {
           // Only response code 00 counts as a completed payment. Any other code shows an error
           // and writes no receipt or report.
           if (Resp.strCodRespuesta != "00")
           {

               CApp.ShowMessage("No se registro ninguna transacción", "ERROR", true);
           }
           else
           {
               // The next value of the SEC_DOCUMENTO sequence becomes the receipt document number.
               // It is used both for the receipt row and for every report print below.
               long rec = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));
               QueryParams conditions = new QueryParams();
           conditions.AddReplaceParam("pDocumento", rec.ToString());
           conditions.AddReplaceParam("pCaja", Program.Caja.ToString());
           conditions.AddReplaceParam("pUsuario", CApp.usuario);
           conditions.AddReplaceParam("pTotal", total);
           conditions.AddReplaceParam("pJornada", Program.Jornada.ToString());
           // An empty voucher number is stored as the literal BLANCO rather than left blank, so
           // the transaction id column is always filled.
           if (numcomprob == "")
           {
               conditions.AddReplaceParam("pIdTRans", "BLANCO");
           }
           else
           {
               conditions.AddReplaceParam("pIdTRans", numcomprob);
           }
               conditions.AddReplaceParam("pProveedor", prov);
               conditions.AddReplaceParam("pOperador", oper);
               CApp.bll.ExecuteSql("WMS_P_RECIBOBNSERV", conditions, "PDV"
                      );
               // BNCI is read as the number of extra prints and BNCT as the pause in milliseconds
               // that Thread.Sleep waits before each one. Both must parse as integers, or
               // Convert.ToInt32 throws after the receipt row has already been written.
               int intp = Convert.ToInt32(Logica.GET_CG_PARAMETERS_VALUE("BNCI"));
               int intt = Convert.ToInt32(Logica.GET_CG_PARAMETERS_VALUE("BNCT"));

               

               // The report is printed once, then intp more times. With BNCI 2 and BNCT 500,
               // CargarReporteBN is called three times and the calling thread sleeps about one
               // second in total. A BNCI of zero or less gives only the first print.
               CargarReporteBN(rec.ToString());
               for (int i = 0; i < intp; i++)
               {
                   Thread.Sleep(intt);
                   CargarReporteBN(rec.ToString());
               }
           }
       }
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void reversionBNservicios(ConsultarTransaccionRes Res, EjecutarPagoServicioReq Req)
       {
           // The supervisor is logged as the actor when one is set; otherwise the current user is
           // logged.
           string sup = CApp.Sup != null ? CApp.Sup : CApp.usuario;
           try
           {
               ReversarPagoServicioRes revres = new ReversarPagoServicioRes();
               ReversarPagoServicioReq revreq = new ReversarPagoServicioReq();
               // Each call creates a new Convenios client and sets its credentials before the
               // request is sent.
               Convenios wsc = new Convenios();
               wsc.Credentials = new NetworkCredential("SERVICE_USER", "SERVICE_PASSWORD");
               // Date, agency, bank and amount come from the transaction query result. Agreement,
               // company, voucher and the remaining fields come from the original payment request,
               // so both objects must describe the same payment.
               revreq.nCodConvenio = Req.nCodConvenio;
               revreq.dtFecha = Res.dtFecha;
               revreq.nCodAgencia = Res.nCodAgencia;
               revreq.nCodBanco = Res.nCodBanco;
               revreq.nCodEmpresa = Req.nCodEmpresa;
               revreq.nMonto = Res.nMonto;
               revreq.nNumComprobante = Req.nNumComprobante;
               // Only invoice numbers shorter than 11 characters are copied. An empty one becomes
               // 0, and any other goes through int.Parse, which throws on non-digit text or on
               // values beyond the int range and ends in the general catch below. Longer numbers
               // leave nNumFactura as the new request object holds it.
               if (Req.strNumFactura.Length < 11)
               {
                   if (Req.strNumFactura.Length == 0)
                   {
                       revreq.nNumFactura = 0;
                   }
                   else
                   {
                       revreq.nNumFactura = int.Parse(Req.strNumFactura);
                   }
               }
               revreq.strCodMoneda = Req.strCodMoneda;
               revreq.strNumTransaccionPago = "";
               revreq.strRecibo = Req.strRecibo;
               revreq.strTipoCanal = Req.strTipoCanal;
               // The key type is sent as text here, while the payment request holds it in
               // nTipoLlave and converts it with ToString().
               revreq.strTipoLlave = Req.nTipoLlave.ToString();
               revreq.strValorServicio = Req.strValorServicio;
               revres = wsc.ReversarPagoServicio(revreq);

               // Only code 00 is treated as a successful reversal.
               if (revres.strCodRespuesta == "00")
               {
                   CApp.ShowMessage("Reversión realizada con éxito", "Reversion correcta", false);
               // WMS_P_REVBNSERV records the voucher as reversed along with CApp.usuario, while
               // the log entry below records sup.
               QueryParams conditions = new QueryParams();
               conditions.AddReplaceParam("pCOMPR", Convert.ToString(revreq.nNumComprobante));
               conditions.AddReplaceParam("pREVX", CApp.usuario
                      );
               CApp.bll.ExecuteSql("WMS_P_REVBNSERV", conditions, "PDV"
               
                      );

                   // AccionBNServ is logged as the action, and sBtnRev_Click sets it to R before
                   // reversals start. ArqJornadaBNHR then queries the shift list again so the
                   // reversal grid is reloaded after the change.
                   BitacoraErroresBN(revres.strCodRespuesta, Req.nNumComprobante.ToString(), "Reversion correcta", AccionBNServ.ToString(), Program.Jornada.ToString(), sup);
                   ArqJornadaBNHR();
               }
               else
               {
                   //Si no se realiza la transacción se registran los datos de respuesta
                   BitacoraErroresBN(revres.strCodRespuesta, Req.nNumComprobante.ToString(), "Error al reversar " + revres.strDescripcionRespuesta, AccionBNServ.ToString(), Program.Jornada.ToString(),sup);
                   CApp.ShowMessage("Error al reversar " + revres.strCodRespuesta + " " + revres.strDescripcionRespuesta, "ERROR", false);
               }
           }
           catch (System.Web.Services.Protocols.SoapException Ex)
           {
               // SoapException.Detail can be empty or have no child, in which case the exception
               // message is used instead.
               string detalle = (Ex.Detail != null && Ex.Detail.FirstChild != null) ? Convert.ToString(Ex.Detail.FirstChild.Value) : Ex.Message;
               // The response code is unknown when the call itself fails, so an empty code is
               // logged.
               BitacoraErroresBN("", Req.nNumComprobante.ToString(), "Error al reversar " + detalle, AccionBNServ.ToString(), Program.Jornada.ToString(),sup);
               CApp.ShowMessage("Error al reversar " + detalle, "ERROR", false);
           }
           catch (System.Exception Ex)
           {
               // Any other failure, including int.Parse on the invoice number, is logged and shown
               // in the same way. This method never rethrows.
               BitacoraErroresBN("", Req.nNumComprobante.ToString(), "Error al reversar " + Ex.Message, AccionBNServ.ToString(), Program.Jornada.ToString(),sup);
               CApp.ShowMessage("Error al reversar " + Ex.Message, "ERROR", false);
           }
       }
       /*** FUNCION PARA CONSULTAR EL ESTADO DE LA TRANSACCION EN EL SERVICIO ***/
       private void ConsultaPago(EjecutarPagoServicioReq Req)
       {
           // Checks the payment state with the service before any reversal. A reversal starts only
           // when the query returns code 00 and state 1.
           string sup = CApp.Sup != null ? CApp.Sup : CApp.usuario;
           ConsultarTransaccionRes consultares = new ConsultarTransaccionRes();
           ConsultarTransaccionReq consultareq = new ConsultarTransaccionReq();
           Convenios wsc = new Convenios();
           wsc.Credentials = new NetworkCredential("SERVICE_USER", "SERVICE_PASSWORD");

           // The query date is the local time of the call, not the date stored with the payment.
           consultareq.dtFecha = DateTime.Now;
           consultareq.nCodAgencia = Req.nCodAgencia;
           consultareq.nCodBanco = Req.nCodBanco;
           consultareq.nCodEmpresa = Req.nCodEmpresa;
           // The voucher number is sent as text, and the same text is the key used in every log
           // entry below.
           consultareq.strComprobante = Req.nNumComprobante.ToString();
           consultareq.strTipoCanal = Req.strTipoCanal;
           consultareq.nCodConvenio = Req.nCodConvenio;

           // Exceptions from the service call are not caught in this method, so they propagate to
           // the caller.
           consultares = wsc.ConsultarTransaccion(consultareq);
           if (consultares.strCodRespuesta == "00")
           {
               if (consultares.strEstado == "1")
               {
                   // In this entry the transaction state, not the response code, is logged as the
                   // code. The action is C rather than AccionBNServ.
                   BitacoraErroresBN(consultares.strEstado, consultareq.strComprobante, "Consulta éxitosa", emAccion.C.ToString(), Program.Jornada.ToString(),sup);
                   reversionBNservicios(consultares, Req);
               }
               else
               {
                   // Any other state is only logged; no message is shown and no reversal runs.
                   BitacoraErroresBN(consultares.strEstado, consultareq.strComprobante, "Estado transacción diferente de 1, " + consultares.strCodRespuesta + " " + consultares.strDescripcionRespuesta, emAccion.C.ToString(), Program.Jornada.ToString(),sup);
               }
           }
           else
           {
               // A failed query shows an error and logs the response code and description.
               CApp.ShowMessage("Error al consultar la transaccion " + consultares.strCodRespuesta + " " + consultares.strDescripcionRespuesta, "ERROR", true);
               BitacoraErroresBN(consultares.strCodRespuesta, consultareq.strComprobante, "Error al consultar la transaccion " + consultares.strCodRespuesta + " " + consultares.strDescripcionRespuesta, emAccion.C.ToString(), Program.Jornada.ToString(),sup);
           }
       }
       /*** FUNCION PARA EJECUTAR LOS COMANDOS A LA BD DE ORACLE ***/
       private void ArqJornadaBN()
       {
           // Builds the shift cash-count report for the current shift and register from
           // C_REPORTE_BNSERV_ARQ, the same query that ArqJornadaBNHR binds to the reversal grid.
           QueryParams conditions = new QueryParams();
           conditions.AddReplaceParam("pJornada", Program.Jornada.ToString());
           conditions.AddReplaceParam("pCaja", Program.Caja.ToString());
           DataSet ds = CApp.bll.getDataSet("PDV", "C_REPORTE_BNSERV_ARQ", conditions);
           CR_ArqServicios rep = new CR_ArqServicios();
           dsArqServicios repds = new dsArqServicios();
           // The report layout is loaded from a fixed local path, so the file must exist on the
           // machine or Load fails.
           rep.Load(@"C:\possistema\POS Retail 8.0.0\CR_ArqServicios.rpt");
           long to = 0;
           foreach (DataRow drw in ds.Tables[0].Rows)
           {
               // Query columns are reordered into the report table as column 0, column 3 as a
               // double, then columns 1, 2, 4 and 5. The dataset's column order must match this
               // layout.
               repds.Tables[0].Rows.Add(new object[] { 
		Convert.ToString(drw[0]),Convert.ToDouble(drw[3]),  Convert.ToString(drw[1]) ,   Convert.ToString(drw[2]),  Convert.ToString(drw[4]),  Convert.ToString(drw[5]) });
               // The footer total adds up column 2 as whole numbers, so rows of 1500 and 2500 give
               // 4000.
               to = to + Convert.ToInt64(drw[2]);
           }
           // The second report table gets one summary row holding the shift, the register, the
           // total and two empty fields.
           var pto = new string[] {Program.Jornada.ToString(),Program.Caja.ToString(),to.ToString(),string.Empty,string.Empty};
           repds.Tables[1].Rows.Add( pto );
           rep.SetDataSource(repds);
           crystalReportViewer1.ReportSource = rep;
           crystalReportViewer1.Refresh();
           GridCRepJorn.Refresh();
       }
       /*** EVENTO DE CLIC DEL BOTON DE REPORTE DE LA JORNADA ***/
       private void sBtnRepAgua_Click(object sender, EventArgs e)
       {
           // Clears the report grid and builds the cash-count report, then switches panels so the
           // report and telephony panels show and the area and water panels are hidden.
           btnRecargar.Enabled = false;
           GridCRepJorn.DataSource = null;
           GridCRepJorn.Refresh();
           pnCReportes.Visible = true;
           ArqJornadaBN();
           pnlTelefonia.Visible = true;
           pnArea.Visible = false;
           pnlAgua.Visible = false;
       }
       /*** EVENTO DE SELECCIONAR EL COMBO DE LLAVES PARA AGUA ***/
       private void cBoxAgua_Llave_SelectedIndexChanged(object sender, EventArgs e)
       {
           try
           {
               // A negative index means nothing is selected, so varLlave keeps its previous value.
               // The chosen text is what RegistroBDBNRequest later records as pLLAVE.
               if (cBoxAgua_Llave.SelectedIndex >= 0)
               {
                   varLlave = cBoxAgua_Llave.Text;
               }
           }
           catch (Exception Ex)
           {
               RallaTor.GUI.CApp.ShowMessage(Ex.Message, "ERROR", true);
           }
       }
       /*** EVENTO DE CLIC DEL BOTON DE REIMPRESION ***/
       private void sBtnAgua_Reimp_Click(object sender, EventArgs e)
       {

           // Clicking the telephony button first runs that button's own handler. The lines after
           // it then set the panels and buttons this reprint view needs.
           btnTelefonia.PerformClick();
           sbtnImprimir.Visible = true;
           btnRecargar.Enabled = false;
           pnCReportes.Visible = true;
           pnArea.Visible = false;
           ReporteJornada();
       }
       /*** EVENTO DE MOVERSE EN EL GRID DE PAGOS, TOMA EL MONTO SELECCIONADO EN EL GRID Y LO PONE EN EL TXT ***/
       private void gridView3_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
       {
           // Runs only when the grid has rows and columns, because the columns below are read by
           // position.
           if (gridView3.RowCount > 0)
           {
               if (gridView3.Columns.Count>0)
               {
                   // Column 3 holds the amount and column 2 the month. The amount fills txtmonto,
                   // which ValidaTPago later compares against the selected rows, and the month
                   // goes to mesICE.
                   txtmonto.Text = Convert.ToString(gridView3.GetRowCellValue(e.FocusedRowHandle, gridView3.Columns[3]));
                   string strMes = Convert.ToString(gridView3.GetRowCellValue(e.FocusedRowHandle, gridView3.Columns[2]));
                   mesICE(strMes);
               }
           }
       }
       /*** FUNCION PARA VALIDAR EL TIPO DE PAGO DEL CONVENIO BN, SI ES EXACTO, MENOR IGUAL O MAYOR Y VALIDAR  ***/
       private bool ValidaTPago()
       {
           // Starts as false, so an unknown payment type, or no selected rows for types E, M and
           // N, returns false.
           bool ban = false;
           // The agreement is taken from Lconvenios at the combo's selected index, so the list and
           // the combo items must stay in the same order.
           Convenios1 wlsc = (Convenios1)Lconvenios[iCBoxAgua_Conv.SelectedIndex];
           switch (wlsc.strTipoPago)
           {
               // E requires the typed amount to equal a selected row's amount exactly. With
               // txtmonto at 5000 and a selected row of 4500, E fails, M passes and N fails.
               case "E":
                   int[] selectedH = gridView3.GetSelectedRows();
                   for (int i = 0; i < selectedH.Length; i++)
                   {
                           int rowHandle = selectedH[i];
                           // decimal.Parse throws on an empty or non-numeric txtmonto, and that
                           // exception is not caught in this method.
                           if (decimal.Parse(txtmonto.Text)== decimal.Parse(Convert.ToString(gridView3.GetRowCellValue(rowHandle,gridView3.Columns[3]))))
                           {
                               ban = true;
                           }
                   }
                   break;

               // C accepts any amount without looking at the grid.
               case "C":
                   ban = true;
                   break;

               // M passes when the typed amount is at least the amount of any one selected row.
               case "M":
                   int[] selectedH1 = gridView3.GetSelectedRows();
                   for (int i = 0; i < selectedH1.Length; i++)
                   {
                       int rowHandle = selectedH1[i];
                       if (decimal.Parse(txtmonto.Text) >= decimal.Parse(Convert.ToString(gridView3.GetRowCellValue(rowHandle, gridView3.Columns[3]))))
                       {
                           ban = true;
                       }
                   }
                   break;

               // N passes when the typed amount is at most the amount of any one selected row.
               case "N":
                   int[] selectedH2 = gridView3.GetSelectedRows();
                   for (int i = 0; i < selectedH2.Length; i++)
                   {
                       int rowHandle = selectedH2[i];
                       if (decimal.Parse(txtmonto.Text) <= decimal.Parse(Convert.ToString(gridView3.GetRowCellValue(rowHandle, gridView3.Columns[3]))))
                       {
                           ban = true;
                       }
                   }
                   break;

           }
           return ban;
       }
       /*** FUNCION PARA VALIDAR EL OLDEST O ANTIGUEDAD DE FECHAS EN CASO DE QUE EL CONVENIO BN LO SOLICITE ***/
       private bool ValidaOAntiguedad()
       {
           // Returns false for any flag other than S or N.
           bool ban = false;
           Convenios1 wlsc = (Convenios1)Lconvenios[iCBoxAgua_Conv.SelectedIndex];
           switch (wlsc.strValidarAntiguedad)
           {
               // With S, the selection passes only if no selected row's date in column 4 is later
               // than the date of any row in the grid, which means every selected row must carry
               // the oldest date. With two rows a month apart, selecting the newer one fails.
               case "S":
                   ban = true;
                   int[] selectedH = gridView3.GetSelectedRows();
                   for (int i = 0; i < selectedH.Length; i++)
                   {
                       int rowHandle = selectedH[i];
                       DateTime FecSelectedRow=Convert.ToDateTime(Convert.ToString(gridView3.GetRowCellValue(rowHandle, gridView3.Columns[4])));
                       // The loop index j is used directly as a row handle and scans every row,
                       // including the selected ones. A row compared with itself never fails,
                       // because a date is not later than itself.
                       for (int j = 0; j < gridView3.RowCount; j++)
                       {
                           DateTime FecJrow = Convert.ToDateTime(Convert.ToString(gridView3.GetRowCellValue(j, gridView3.Columns[4])));
                           if (FecSelectedRow > FecJrow)
                           {
                               ban = false;
                           }
                       }
                   }
                   break;

               // N skips the age check.
               case "N":
                   ban = true;
                   break;

           }

           return ban;
       }
       /*** EVENTO DE CLIC DEL BOTON DE REVERSION ***/
       private void sBtnRev_Click(object sender, EventArgs e)
       {
           // ValidateAccess gates the reversal view behind the RevBNServ permission. Without that
           // permission nothing on the form changes.
           if (CApp.ValidateAccess("RevBNServ", "Reversion BN Servicios"))
           {

               sbtnPagar.Visible = false;
               btnRecargar.Enabled = false;
               panel4.Visible = true;
               panel3.Visible = false;
               // Loads the shift's payments into the reversal grid, then sets the form's action to
               // R, which reversionBNservicios writes to its log entries.
               ArqJornadaBNHR();
               AccionBNServ = emAccion.R;
           }
       }
       /*** FUNCION PARA OBTENER LOS REQUEST DE ORACLE, PARA EMPEZAR LA REVERSION ***/
       private void ArqJornadaBNHR()
       {
           // The grid is cleared first, so if the query throws it stays empty instead of showing
           // the previous rows.
           gCtrlHRev.DataSource = null;
           gCtrlHRev.Refresh();
           QueryParams conditions = new QueryParams();
           conditions.AddReplaceParam("pJornada", Program.Jornada.ToString());
           conditions.AddReplaceParam("pCaja", Program.Caja.ToString());
           DataSet ds = CApp.bll.getDataSet("PDV", "C_REPORTE_BNSERV_ARQ", conditions);
           // The first table is bound directly, so the grid shows the query's columns as they are
           // returned.
           gCtrlHRev.DataSource = ds.Tables[0];
           gCtrlHRev.Refresh();
       }
       /*** FUNCION PARA OBTENER LOS PAGOS INCOMPLETOS DE ORACLE ***/
       private void PagosIncompletos()
       {
           // The business date comes from the General fecha query, with today's short date passed
           // to Helpers.Nvl as the alternative value. The result is converted to a string and then
           // back to a DateTime.
           DateTime date = Convert.ToDateTime(RallaTor.Utils.Helpers.Nvl(CApp.bll.GetSingleValue("fecha", "General"), DateTime.Now.ToShortDateString()).ToString());
           gCtrlHRev.DataSource = null;
           gCtrlHRev.Refresh();
           QueryParams conditions = new QueryParams();
           conditions.AddReplaceParam("pFECHA", date.ToShortDateString());
           DataSet ds = CApp.bll.getDataSet("PDV", "C_REPORTE_PAGOS_INCOMPLETOS", conditions);
           // The grid is bound only when rows come back; otherwise it stays cleared from the step
           // above.
           if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>0)
           {
               gCtrlHRev.DataSource = ds.Tables[0];
               gCtrlHRev.Refresh();
           }
       }

    }
}
