using System;
using System.Globalization;
using System.Net;
using RallaTor.GUI;
using RallaTor.Model.General;
using RallaTor.Utils;
using RallaTor.Tienda.WSQCARGA;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The phone top-up of the Telefonía panel through the top-up web service (WSQCARGA), and the
    /// reprint of the Western Union list.
    /// </summary>
    public partial class frmPagoServicios : RallaTor.GUI.FormBases.frmBase
    {
        /// <summary>
        /// The provider (code table "PROVEEDORES RECARGA") whose top-ups go through the web service
        /// WS_RecargasH2HSkt.
        /// </summary>
        private const string ProveedorQCarga = "QCARGA";

        /// <summary>
        /// Asks the provider for the air time of the attempt just logged (id): the attempt is
        /// confirmed and its receipt recorded and printed, or closed as failed with the provider's
        /// answer.
        /// </summary>
        private void RecargarTiempoAire(string telefono, decimal monto, string oper, string prov)
        {
            if (prov != ProveedorQCarga)
            {
                string error = "El proveedor " + TextoItem(iCBoxProveedor) + " no tiene servicio de recargas disponible";
                BitacoraIntentosE(id, error);
                CApp.ShowMessage(error, "Recargas", true);
                return;
            }

            Respuestaverificatiempoaire res;
            try
            {
                ws_consultasocket ws = new ws_consultasocket();
                ws.Timeout = Convert.ToInt32(timeout);
                // The attempt's log number is its sequence at the provider.
                res = ws.verificatiempoaire(telefono, monto.ToString(CultureInfo.InvariantCulture), oper, id);
            }
            catch (WebException ex)
            {
                string error = ex.Status == WebExceptionStatus.Timeout
                    ? "El proveedor no respondió a tiempo, verifique la recarga " + id
                    : "Error al comunicarse con el proveedor: " + ex.Message;
                BitacoraIntentosE(id, error);
                CApp.ShowMessage(error, "Recargas", true);
                return;
            }

            if (res.estadorecarga != "00")
            {
                BitacoraIntentosE(id, res.estadorecarga + " " + res.detallerecarga);
                CApp.ShowMessage("Error al realizar la recarga: " + res.estadorecarga + " " + res.detallerecarga, "Recargas", true);
                return;
            }

            BitacoraIntentosC(id);
            long documento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pDocumento", documento.ToString());
            pars.AddReplaceParam("pID", id);
            pars.AddReplaceParam("pCaja", Program.Caja.ToString());
            pars.AddReplaceParam("pUsuario", CApp.usuario);
            pars.AddReplaceParam("pTotal", monto.ToString(CultureInfo.InvariantCulture));
            pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
            pars.AddReplaceParam("pIdTRans", res.detallerecarga);
            pars.AddReplaceParam("pTelefono", telefono);
            pars.AddReplaceParam("pProveedor", TextoItem(iCBoxProveedor));
            pars.AddReplaceParam("pOperador", TextoItem(iCBoxServ));
            CApp.bll.ExecuteSql("WMS_P_RECIBORECARGA", pars, "PDV");

            ImprimirReciboRecarga(documento);
            CApp.ShowMessage("Recarga realizada, autorización " + res.detallerecarga, "Recargas", false);
            txteNumTel.Text = string.Empty;
            txteMonto.Text = string.Empty;
            txteNumTel.Focus();
        }

        /// <summary>
        /// Prints the top-up receipt (format of code REC in DOCUMENTOS TIENDA) and counts the print.
        /// </summary>
        private void ImprimirReciboRecarga(long documento)
        {
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA\' AND RV_LOW_VALUE = \'" + "REC");
            CgRefCodes refcod = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(refcod.GetType(), refcod.DOMAINS.TableName, pars), refcod);
            imprimirDocumentoDOS(documento, "", Convert.ToInt64(refcod.DOMAINS[0].RV_MPCC02));

            QueryParams pars2 = new QueryParams();
            pars2.AddReplaceParam("DOCUMENTO", documento.ToString());
            CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", pars2, "PDV");
        }

        /// <summary>
        /// Reprints the Western Union send or payout focused in the reprint list.
        /// </summary>
        private void ReimprimirWU()
        {
            int fila = gridView9.FocusedRowHandle;
            object documento = gridView9.GetRowCellValue(fila, "DOCUMENTO");
            if (documento == null || documento == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione el comprobante a reimprimir", "Reimpresión", false);
                return;
            }
            try
            {
                ImpFactWesternUnion(Convert.ToInt64(documento), Convert.ToString(gridView9.GetRowCellValue(fila, "TIPO")) == "Envio" ? 1 : 2);
                LlenarComprobImpr();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }
    }
}
