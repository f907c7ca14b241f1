/*
 * Reads the points-service parameters, logs failed and timed calls to that service, empties the
 * form's panels and handles its buttons and keys. LlenarParametros must run first, at load,
 * because the handlers build their log text from varUrlPts, which it fills along with
 * varCodemprPts and varCodsucPts. The service handlers share one pattern: they call the operation
 * and, on any exception, show the message and then log the page name and the key the cashier typed
 * through BitacoraErrorWS. BitacoraTiempo and BitacoraTiempoF share the field id, so each opening
 * call must be closed with that id before another opening call overwrites it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    public partial class frmAfiliacion : RallaTor.GUI.FormBases.frmBase
    {
        #region Parametros y Bitacora

        /// <summary>
        /// The first row of C_PPTS holds the base URL of the points service, the company code and the
        /// branch code; the page names are appended to the URL.
        /// </summary>
        private void LlenarParametros()
        {
            QueryParams qPa = new QueryParams();
            // Rows[0] throws when C_PPTS returns no row, and frmAfiliacion_Load then stops without
            // running any lookup.
            DataSet DataSPTS = CApp.bll.getDataSet("PDV", "C_PPTS", qPa);
            // Columns are read by position, so the column order of C_PPTS must stay URL, company
            // code, branch code; a DBNull column becomes an empty string through ToString.
            object[] ReqObj = DataSPTS.Tables[0].Rows[0].ItemArray;
            varUrlPts = ReqObj[0].ToString();
            varCodemprPts = ReqObj[1].ToString();
            varCodsucPts = ReqObj[2].ToString();
        }

        /// <summary>Logs a failed call of the points service; the request is cut to 300 characters.</summary>
        private void BitacoraErrorWS(string pError, string pWServ)
        {
            // Only the request is cut, not pError; for example, a 450-character card text keeps
            // its first 300 characters. Every caller passes a control's Text here.
            if (pWServ.Length > 300) pWServ = pWServ.Substring(0, 300);
            QueryParams qPa = new QueryParams();
            qPa.AddReplaceParam("pError", pError);
            qPa.AddReplaceParam("pWServ", pWServ);
            CApp.bll.ExecuteSql("WMS_P_BITAC_E_AFIL", qPa, "PDV");
        }

        /// <summary>
        /// Opens a timing entry for a call of the points service; the new entry's id stays in the
        /// field id, so that BitacoraTiempoF closes the same entry.
        /// </summary>
        private void BitacoraTiempo(string documento, string ws)
        {
            // Clearing id first means that if the sequence query throws, id is empty rather than
            // still holding the previous entry's id.
            id = "";
            QueryParams varParams = new QueryParams();
            // The sequence is read while varParams is still empty, so C_SEC_LOG_BIT_TIEMPO gets no
            // parameters; Convert.ToString turns a null result into an empty string.
            id = Convert.ToString(CApp.bll.GetSingleValue("C_SEC_LOG_BIT_TIEMPO", varParams, "PDV"));
            varParams.AddReplaceParam("pDocumento", documento);
            varParams.AddReplaceParam("pWs", ws);
            // The same value is later sent as pID_INT by BitacoraTiempoF, which is how the closing
            // call finds this entry.
            varParams.AddReplaceParam("pID_INT", id);
            CApp.bll.ExecuteSql("WMS_P_BITAC_TIEMP", varParams, "PDV");
        }

        /// <summary>Closes the timing entry ID.</summary>
        private void BitacoraTiempoF(String ID)
        {
            // The id comes in as an argument, not from the field, so the caller decides which open
            // entry is closed.
            QueryParams varParams = new QueryParams();
            varParams.AddReplaceParam("pID_INT", ID);
            CApp.bll.ExecuteSql("WMS_P_BITAC_TIEMP_C", varParams, "PDV");
        }

        #endregion Parametros y Bitacora

        #region Limpiar

        /// <summary>Empties the enrollment panel after a card was enrolled.</summary>
        private void LimpiarA()
        {
            txtNTarjet.Text = string.Empty;
            // This happens before txtCedula is emptied; if checking rbtnCedula unchecks
            // rbtnPasaporte, that button's handler restores the id mask.
            rbtnCedula.Checked = true;
            txtCedula.Text = string.Empty;
            txtNombre.Text = string.Empty;
            txtApellido1.Text = string.Empty;
            txtApellido2.Text = string.Empty;
            // The birth date goes back to today's date, not to a blank value.
            dtpfechaNac.Value = DateTime.Today;
            cbxGenero.Text = string.Empty;
            cbxProvincia.Text = string.Empty;
            cBxCanton.Text = string.Empty;
            cBxDistrito.Text = string.Empty;
            mtxtTelefono1.Text = string.Empty;
            mtxtTelefono2.Text = string.Empty;
            txtemail.Text = string.Empty;
            // Focus returns to the card field so the next enrollment can start at once.
            txtNTarjet.Focus();
        }

        /// <summary>
        /// Empties the customer-data panel. The key of the lookup stays: the id when pPorCedula is
        /// true (a lookup by id), the card otherwise.
        /// </summary>
        private void LimpiarM(bool pPorCedula)
        {
            // Example: after a lookup by id (true), only the card field is emptied and the id
            // stays in txtMCed.
            if (pPorCedula)
                txtMTarjet.Text = string.Empty;
            else
                txtMCed.Text = string.Empty;
            txtmnombre.Text = string.Empty;
            txtMApellido1.Text = string.Empty;
            txtMApellido2.Text = string.Empty;
            dTPMFecha.Value = DateTime.Today;
            txtMCorreo.Text = string.Empty;
            cbxMGenero.Text = string.Empty;
            cBxMProvincia.Text = string.Empty;
            cBoxMCanton.Text = string.Empty;
            cBoxMDistrito.Text = string.Empty;
            mTxtMTelef1.Text = string.Empty;
            mTxtMTelef2.Text = string.Empty;
            // The PelroTra fields are emptied too; btnConsCed_Click refills the customer through
            // NitCliPelroTra, which reads txttarjPelroTra.
            txttarjPelroTra.Text = string.Empty;
            txtNitPelroTra.Text = string.Empty;
        }

        /// <summary>
        /// Empties the baby-club panel and blocks its association buttons until a new lookup. With
        /// pConservarClaves the typed card and id stay, so the cashier can correct them.
        /// </summary>
        private void LimpiarM_CBB(bool pConservarClaves)
        {
            // With false, both the card and the id are emptied as well, so nothing from the last
            // lookup remains.
            if (!pConservarClaves)
            {
                txtMTarjet_CBB.Text = string.Empty;
                txtMCed_CBB.Text = string.Empty;
            }
            txtmnombre_CBB.Text = string.Empty;
            txtMApellido1_CBB.Text = string.Empty;
            txtMApellido2_CBB.Text = string.Empty;
            dTPMFecha_CBB.Value = DateTime.Today;
            txtMCorreo_CBB.Text = string.Empty;
            cbxMGenero_CBB.Text = string.Empty;
            cBxMProvincia_CBB.Text = string.Empty;
            cBoxMCanton_CBB.Text = string.Empty;
            cBoxMDistrito_CBB.Text = string.Empty;
            mTxtMTelef1_CBB.Text = string.Empty;
            mTxtMTelef2_CBB.Text = string.Empty;
            // The association target fields are cleared as well, so an earlier target does not
            // carry over to the next customer.
            txtMCed_A_CBB.Text = string.Empty;
            txtTarje_A_CBB.Text = string.Empty;
            txt_cedula_Micbb.Text = string.Empty;
            txt_tarjeta_Micbb.Text = string.Empty;
            btn_AsoC_CBB.Enabled = false;
            btn_VerConf_cbb.Enabled = false;
        }

        #endregion Limpiar

        /// <summary>
        /// Shows the PelroTra credit customer of the card in txttarjPelroTra (query
        /// IXSAVIO_F_CLIENTE_PELROTRA, as Pelrotra reads it); "0" means the card has none.
        /// </summary>
        private void NitCliPelroTra()
        {
            // Clearing first means a stale customer is never shown when the card is empty or has
            // no customer.
            txtNitPelroTra.Text = string.Empty;
            if (txttarjPelroTra.Text.Trim() == string.Empty)
                return;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("TARJETA", txttarjPelroTra.Text.Trim());
            // The result goes through Helpers.Nvl with "0"; a result of "0" or an empty string
            // leaves the field empty, and any other value is shown.
            string cliente = Convert.ToString(Helpers.Nvl(CApp.bll.GetSingleValue("IXSAVIO_F_CLIENTE_PELROTRA", qp, "PDV"), "0"));
            if (cliente != "0" && cliente != string.Empty)
                txtNitPelroTra.Text = cliente;
        }

        #region Eventos

        /// <summary>
        /// Reads the service parameters. A caller that put a card or an id in the customer-data
        /// panel (frmNumTarjeta, when the data must be updated) gets that panel with the data looked up.
        /// </summary>
        private void frmAfiliacion_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the parameters fails, the message is shown and Load returns, so no
                // lookup runs without the service URL.
                LlenarParametros();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación", true);
                return;
            }

            try
            {
                // The card wins when both keys are filled. Dashes are stripped from the id, so a
                // masked id holding only its separators counts as empty.
                if (txtMTarjet.Text.Trim() != string.Empty)
                {
                    // The handlers are called with a null sender and null args, so they must not
                    // use either; btnMDatos_Click runs before the lookup.
                    btnMDatos_Click(null, null);
                    btnConsDatos_Click(null, null);
                }
                else if (txtMCed.Text.Replace("-", "").Trim() != string.Empty)
                {
                    btnMDatos_Click(null, null);
                    btnConsCed_Click(null, null);
                }
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Consulta Datos", true);
            }
        }

        private void frmAfiliacion_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through PerformClick, so it behaves exactly like pressing btnCancelar.
            if (e.KeyCode == Keys.Escape)
                btnCancelar.PerformClick();
        }

        private void btnAsociaciones_Click(object sender, EventArgs e)
        {
            // Each panel handler shows one panel and hides the other four, so a new panel has to
            // be hidden in every one of them.
            pnlAsociac.Visible = true;
            pnlAfiliacion.Visible = false;
            pnlModAfiliac.Visible = false;
            pnlSubirNivel.Visible = false;
            pnlAsociacCBB.Visible = false;
        }

        private void sBtnSNivel_Click(object sender, EventArgs e)
        {
            pnlSubirNivel.Visible = true;
            pnlAfiliacion.Visible = false;
            pnlModAfiliac.Visible = false;
            pnlAsociac.Visible = false;
            pnlAsociacCBB.Visible = false;
        }

        private void btnMAfiliacCBB_Click(object sender, EventArgs e)
        {
            pnlAsociacCBB.Visible = true;
            pnlAfiliacion.Visible = false;
            pnlModAfiliac.Visible = false;
            pnlAsociac.Visible = false;
            pnlSubirNivel.Visible = false;
        }

        private void btnActDatos_Click(object sender, EventArgs e)
        {
            try
            {
                ModifDatos();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Actualizar Datos", true);
                // The message is shown before logging; an exception thrown by BitacoraErrorWS
                // itself leaves this handler uncaught.
                BitacoraErrorWS("WS=" + varUrlPts + "modificacion_tarjetahabiente.php " + er.Message, txtMTarjet.Text);
            }
        }

        private void btnRePlastico_Click(object sender, EventArgs e)
        {
            // Trim makes a field holding only spaces count as empty, so the service is only called
            // with both cards present.
            if (txtRTarjet.Text.Trim() == string.Empty || txtRNewTarj.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("¡Digite la tarjeta actual y la tarjeta nueva!", "Afiliación - Reemplazar Tarjeta", true);
                return;
            }
            try
            {
                ReemplazaPlastico();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Reemplazar Tarjeta", true);
                BitacoraErrorWS("WS=" + varUrlPts + "reemplazo_tarjeta.php " + er.Message, txtRTarjet.Text);
            }
        }

        private void btnConsPts_Click(object sender, EventArgs e)
        {
            try
            {
                Consultar_Puntos();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - ConsultarPuntos", true);
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_puntos.php " + er.Message, txttarjeta.Text);
            }
        }

        private void btnConsCed_Click(object sender, EventArgs e)
        {
            try
            {
                ConsDatosCed();
                // This runs only if ConsDatosCed did not throw; an exception in either call is
                // logged under the lookup page.
                NitCliPelroTra();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Consulta Datos Cédula", true);
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + er.Message, txtMCed.Text);
            }
        }

        private void btnConsDatos_CBB_Click(object sender, EventArgs e)
        {
            try
            {
                ConsDatos_CBB();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Consulta Datos Club del Bebé", true);
                // The baby-club lookups log under the same page as the main lookup; this one is
                // keyed by the card and the next by the id.
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + er.Message, txtMTarjet_CBB.Text);
            }
        }

        private void btnConsC_CBB_Click(object sender, EventArgs e)
        {
            try
            {
                ConsDatosCed_CBB();
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Consulta Datos Cédula Club del Bebé", true);
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + er.Message, txtMCed_CBB.Text);
            }
        }

        /// <summary>A passport takes free text; the id keeps the 0-0000-0000 format.</summary>
        private void rbtnPasaporte_CheckedChanged(object sender, EventArgs e)
        {
            // An empty mask accepts any text, while "0-0000-0000" requires nine digits with the
            // dashes fixed, for example 1-2345-6789.
            txtCedula.Mask = rbtnPasaporte.Checked ? "" : "0-0000-0000";
        }

        private void rbtnmpasaport_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the customer-data panel's id field.
            txtMCed.Mask = rbtnmpasaport.Checked ? "" : "0-0000-0000";
        }

        private void rbtnmpasaport_CBB_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the baby-club panel's id field.
            txtMCed_CBB.Mask = rbtnmpasaport_CBB.Checked ? "" : "0-0000-0000";
        }

        #endregion Eventos
    }
}
