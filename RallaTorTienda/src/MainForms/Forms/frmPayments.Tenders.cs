using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The tenders whose buttons open their control like the others (CrediCuotas EK, Flexi, SINPE
    /// Móvil), the electronic invoice option, the link of an association invoice to its customer and
    /// the SINPE Móvil service that confirms a transfer against the invoice.
    /// </summary>
    public partial class frmPayments : frmBase
    {
        #region CrediCuotas EK, Flexi y SINPE Móvil

        private void btnCredCuotsEk_Click(object sender, EventArgs e)
        {
            paymentType = (int)PaymentType.CredicuotsEk;

            if (cCredCuotsEk == null)
            {
                cCredCuotsEk = new ctlCredicuotsEk();
                cCredCuotsEk.PayWithCredCuotsEk += new EventHandler(cCredCuotsEk_PayWithCredCuotsEk);
            }
            cCredCuotsEk.Currency = monedaBase;
            cCredCuotsEk.Rate = 1m;
            cCredCuotsEk.BeforePayWithCredCuotsEk -= new CancelEventHandler(event_BeforePay);
            cCredCuotsEk.BeforePayWithCredCuotsEk += new CancelEventHandler(event_BeforePay);
            InitializeControl(cCredCuotsEk, cCredCuotsEk.Vgc, ref cCredCuotsEk.OriginalValue);
        }

        private void btnFlexi_Click(object sender, EventArgs e)
        {
            paymentType = (int)PaymentType.Flexi;

            if (cFlexi == null)
            {
                cFlexi = new ctlFlexi();
                cFlexi.PayWithFlexi += new EventHandler(cFlexi_PayWithFlexi);
            }
            cFlexi.Currency = monedaBase;
            cFlexi.Rate = 1m;
            cFlexi.BeforePayWithFlexi -= new CancelEventHandler(event_BeforePay);
            cFlexi.BeforePayWithFlexi += new CancelEventHandler(event_BeforePay);
            InitializeControl(cFlexi, cFlexi.vGridControl, ref cFlexi.OriginalValue);
        }

        private void btnSINPE_Click(object sender, EventArgs e)
        {
            paymentType = (int)PaymentType.SinpeMovil;

            if (cSinpeMovil == null)
            {
                cSinpeMovil = new ctlSinpeMovil();
                cSinpeMovil.PayWithSINPE += new EventHandler(cSINPE_PayWithSINPE);
            }
            cSinpeMovil.Currency = monedaBase;
            cSinpeMovil.Rate = 1m;
            cSinpeMovil.BeforePayWithSINPE -= new CancelEventHandler(event_BeforePay);
            cSinpeMovil.BeforePayWithSINPE += new CancelEventHandler(event_BeforePay);
            InitializeControl(cSinpeMovil, cSinpeMovil.Vgc, ref cSinpeMovil.OriginalValue);
        }

        #endregion

        #region Factura electrónica

        /// <summary>
        /// The box marks an electronic ticket. Marking it takes the Hacienda identification off the
        /// order, so the invoice goes out as a ticket; clearing it asks for an electronic invoice, which
        /// needs the identification of the order's customer (FE_F_IDENTIFICACION_INST): without one the
        /// box stays marked.
        /// </summary>
        private void chkFacturaElect_CheckedChanged(object sender, EventArgs e)
        {
            DataRow pedido = DsPedido != null && DsPedido.WMS_DOCUMENTOS.Count > 0 ? DsPedido.WMS_DOCUMENTOS[0] : null;

            if (chkFacturaElect.Checked)
            {
                if (pedido != null && pedido["DIRECCION2"] != DBNull.Value)
                    pedido["DIRECCION2"] = DBNull.Value;
                chkFacturaElect.Properties.Caption = "[Alt + R]                                     Tiquete Electrónico";
                return;
            }

            if (pedido != null && Helpers.ObjToStr(pedido["DIRECCION2"]).Trim() == string.Empty)
            {
                string socio = pedido["SOCIO"].ToString();
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("pSOCIO", socio);
                qp.AddReplaceParam("pIDENTIFICACION", DBNull.Value.ToString());
                string identificacion = Helpers.ObjToStr(CApp.bll.GetSingleValue("FE_F_IDENTIFICACION_INST", qp, "PDV")).Trim();

                // The function answers with the customer's own code when he has no Hacienda customer.
                if (identificacion == string.Empty || identificacion == socio)
                {
                    CApp.ShowMessage("El cliente del pedido no tiene identificación de Hacienda, ingrésela en los datos del cliente para emitir Factura Electrónica", "Factura Electrónica", true);
                    chkFacturaElect.CheckedChanged -= chkFacturaElect_CheckedChanged;
                    chkFacturaElect.Checked = true;
                    chkFacturaElect.CheckedChanged += chkFacturaElect_CheckedChanged;
                    return;
                }
                pedido["DIRECCION2"] = identificacion;
            }
            chkFacturaElect.Properties.Caption = "[Alt + R]                                     Factura Electrónica";
        }

        #endregion

        #region Asociaciones

        /// <summary>
        /// Whether the order's document is already linked to the customer of an association invoice
        /// (POS_F_DOC_ASOCIADO_CLIENTE, link type "FE").
        /// </summary>
        private bool mValidarEsAsociacion()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
            qp.AddReplaceParam("pTIPO", "FE");
            esAsociacion = Convert.ToInt32(Helpers.Nvl(CApp.bll.GetSingleValue("POS_F_DOC_ASOCIADO_CLIENTE", qp, "PDV"), 0)) > 0;
            return esAsociacion;
        }

        /// <summary>
        /// Links the document to the customer who receives its invoice (type "FE" for the electronic
        /// invoice of an association sale), with the e-mail it is sent to, when given. pEsAsociacion
        /// marks the payment as an association one, whose link goes when another tender is used.
        /// </summary>
        private void mAsociarDocAsociacionConCliente(long pDocumento, string pSocio, string pTipo, bool pEsAsociacion, string pCorreo)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pDOCUMENTO", pDocumento.ToString());
            qp.AddReplaceParam("pSOCIO", pSocio);
            qp.AddReplaceParam("pTIPO", pTipo);
            qp.AddReplaceParam("pCORREO", pCorreo ?? string.Empty);
            qp.AddReplaceParam("pUSUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("POS_P_ASOCIA_DOC_CLIENTE", qp, "PDV");
            esAsociacion = pEsAsociacion;
        }

        /// <summary>
        /// Removes the document's link to the association customer ("FE"), or with pTodas every link of
        /// the document (the sale is cancelled).
        /// </summary>
        private void mDeleteRelacionDocAsociacionConCliente(long pDocumento, bool pTodas)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pDOCUMENTO", pDocumento.ToString());
            qp.AddReplaceParam("pTIPO", pTodas ? string.Empty : "FE");
            CApp.bll.ExecuteSql("POS_P_ELIMINA_DOC_CLIENTE", qp, "PDV");
            esAsociacion = false;
        }

        #endregion

        #region SINPE Móvil

        /// <summary>
        /// The SINPE Móvil service (C_PSINPE: URL, user, password). Its answers are JSON objects: a
        /// token request answers { "token": ..., "mensaje": ... }, a link { "codigo": "00" when done,
        /// "mensaje": ... }.
        /// </summary>
        private bool LlenarParametrosSinpe(out string url, out string usuario, out string clave)
        {
            url = usuario = clave = string.Empty;
            DataSet ds = CApp.bll.getDataSet("PDV", "C_PSINPE", new QueryParams());
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                CApp.ShowMessage("No están definidos los parámetros del servicio SINPE Móvil", "SINPE Móvil", true);
                return false;
            }
            object[] datos = ds.Tables[0].Rows[0].ItemArray;
            url = Helpers.ObjToStr(datos[0]);
            usuario = Helpers.ObjToStr(datos[1]);
            clave = Helpers.ObjToStr(datos[2]);
            return true;
        }

        /// <summary>
        /// Asks the SINPE Móvil service for the token that authorizes linking the transfers paid on the
        /// receipt pDocumento; it is kept in vTokenSinpe (empty when refused).
        /// </summary>
        private bool mObtenerTokenSinpe(string pDocumento)
        {
            vTokenSinpe = string.Empty;
            string url, usuario, clave;
            if (!LlenarParametrosSinpe(out url, out usuario, out clave))
                return false;

            string solicitud = "usuario=" + Uri.EscapeDataString(usuario) + "&clave=" + Uri.EscapeDataString(clave)
                + "&documento=" + Uri.EscapeDataString(pDocumento);
            try
            {
                JObject respuesta = JObject.Parse(RequestPOST(url + "token", solicitud));
                vTokenSinpe = Helpers.ObjToStr((string)respuesta["token"]);
                if (vTokenSinpe == string.Empty)
                {
                    CApp.ShowMessage(Helpers.ObjToStr((string)respuesta["mensaje"]), "SINPE Móvil", true);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BitacoraErrorWS("WS=" + url + "token " + ex.Message, "Documento: " + pDocumento);
                CApp.ShowMessage(ex.Message, "SINPE Móvil", true);
                return false;
            }
        }

        /// <summary>
        /// Links the SINPE Móvil transfer pId (of the customer's cédula, for monto) to the document, with
        /// the token just obtained, and marks it linked (SINPE_P_VINCULA_PAGO).
        /// </summary>
        private bool mVincular_Pago_Sinpe(int pId, string pToken, string pCedula, decimal pMonto, string pDocumento)
        {
            string url, usuario, clave;
            if (!LlenarParametrosSinpe(out url, out usuario, out clave))
                return false;

            string solicitud = "token=" + Uri.EscapeDataString(pToken) + "&id=" + pId.ToString(CultureInfo.InvariantCulture)
                + "&cedula=" + Uri.EscapeDataString(pCedula) + "&monto=" + pMonto.ToString(CultureInfo.InvariantCulture)
                + "&documento=" + Uri.EscapeDataString(pDocumento);
            try
            {
                JObject respuesta = JObject.Parse(RequestPOST(url + "vincular", solicitud));
                if (Helpers.ObjToStr((string)respuesta["codigo"]) != "00")
                {
                    CApp.ShowMessage(Helpers.ObjToStr((string)respuesta["mensaje"]), "SINPE Móvil", true);
                    return false;
                }

                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("pID", pId.ToString());
                qp.AddReplaceParam("pDOCUMENTO", pDocumento);
                qp.AddReplaceParam("pUSUARIO", CApp.usuario);
                CApp.bll.ExecuteSql("SINPE_P_VINCULA_PAGO", qp, "PDV");
                return true;
            }
            catch (Exception ex)
            {
                BitacoraErrorWS("WS=" + url + "vincular " + ex.Message, "Documento: " + pDocumento);
                CApp.ShowMessage(ex.Message, "SINPE Móvil", true);
                return false;
            }
        }

        #endregion
    }
}
