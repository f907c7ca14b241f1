/*
 * Switches the EKONOEXPRESS screen between its pages and runs each page's actions on the PDV data
 * through CApp.bll. Each menu button selects a tab and then runs that page's loader, so a page is
 * filled again on every visit. The grid handlers copy the focused row into the page's text boxes,
 * and the action buttons read only those boxes, so a row must be focused before any action. On the
 * quote page the province, canton and district lists cascade, and saving waits for a freshly
 * calculated amount. Every exit closes the form, and FrmExpress_FormClosed then restores the
 * store's connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Express
{
    /// <summary>
    /// The buttons of the EKONOEXPRESS screen: the menu of its five pages (quote, invoiced, guide,
    /// guide reprint, delivery), the address lists of a home delivery, and the actions of each page.
    /// </summary>
    public partial class FrmExpress : GUI.FormBases.frmBase
    {
        #region Menu

        /// <summary>
        /// Only this page opens without a reload; focus goes straight to txtnombree so typing
        /// starts there.
        /// </summary>
        private void sbtnCotizar_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tbPgCotizar;
            txtnombree.Focus();
        }

        /// <summary>
        /// The tab is selected first and LlenarCotizaciones runs afterwards, on every visit rather
        /// than once; the guide, reprint and delivery buttons below follow the same order with
        /// their own loaders.
        /// </summary>
        private void sbtnPago_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tbPgPago;
            LlenarCotizaciones();
        }

        private void sBtnGuia_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tbPgGuia;
            LlenarFacturados();
        }

        private void sBtnReimprimir_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tbPgImpr;
            LlenarGuias();
        }

        /// <summary>
        /// The delivery page runs the same search as its refresh and search buttons.
        /// </summary>
        private void sBtnEntrega_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tbPgEntrega;
            mBuscarNumOrden();
        }

        /// <summary>
        /// Every page has its own exit button; all of them only close the form.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sBtnSalir2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sBtnSalir3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sBtnSalir4_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sBtnSalir5_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmExpress_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The screen works on the EKONOAPP connection; the store's connection is put back.
            ConexionLocal();
        }

        #endregion

        #region Cotizar

        /// <summary>
        /// The provinces of a home delivery.
        /// </summary>
        private void mProvincias()
        {
            // Provinces need no filter, so an empty parameter set is sent; cantons and districts
            // are filled later, as a province and then a canton are chosen.
            LlenarLista(iCbxProv, "PROVINCIASEXP", new QueryParams());
        }

        /// <summary>
        /// The query's first column becomes the item's value (the code) and its second the text
        /// shown. The list is cleared before the query, so on any failure, including a result with
        /// no table, the combo stays empty and the message is shown rather than thrown.
        /// </summary>
        private void LlenarLista(DevExpress.XtraEditors.ImageComboBoxEdit combo, string consulta, QueryParams pars)
        {
            combo.Properties.Items.Clear();
            try
            {
                DataSet ds = CApp.bll.getDataSet("PDV", consulta, pars);
                foreach (DataRow fila in ds.Tables[0].Rows)
                    combo.Properties.Items.Add(new ImageComboBoxItem(fila[1].ToString(), fila[0].ToString()));
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Returns the code stored by LlenarLista for the selected item, or an empty string when
        /// nothing is selected, which DatosCompletos counts as missing.
        /// </summary>
        private static string Valor(DevExpress.XtraEditors.ImageComboBoxEdit combo)
        {
            return combo.SelectedIndex < 0 ? string.Empty : Helpers.ObjToStr(((ComboBoxItem)combo.Properties.Items[combo.SelectedIndex]).Value);
        }

        private void iCbxProv_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Districts belonged to the old canton, so they are emptied before the cantons of the
            // new province are loaded.
            iCbxDistrito.Properties.Items.Clear();
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pProvincia", Valor(iCbxProv));
            LlenarLista(iCbxCanton, "CANTONESEXP", pars);
        }

        private void iCbxCanton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Districts are looked up with both codes, never with the canton code alone.
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pProvincia", Valor(iCbxProv));
            pars.AddReplaceParam("pCanton", Valor(iCbxCanton));
            LlenarLista(iCbxDistrito, "DISTRITOSEXP", pars);
        }

        private void rBtnDomicilio_CheckedChanged(object sender, EventArgs e)
        {
            // Only a home delivery asks for the address; the amount is to be calculated again.
            bool domicilio = rBtnDomicilio.Checked;
            iCbxProv.Enabled = domicilio;
            iCbxCanton.Enabled = domicilio;
            iCbxDistrito.Enabled = domicilio;
            rTxtBoxDirec.Enabled = domicilio;
            if (!domicilio)
                rTxtBoxDirec.Text = string.Empty;
            DesHabBtn();
        }

        private void btnCalcular_Click(object sender, EventArgs e)
        {
            // Weight is the only input checked before Calcular runs.
            if (txtpeso.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Ingresa el peso", "ERROR", true);
                txtpeso.Focus();
                return;
            }
            // Amount and days are cleared first, so if Calcular leaves the amount empty the save
            // button stays disabled instead of keeping an old figure.
            txtmonto.Text = string.Empty;
            txtdias.Text = string.Empty;
            Calcular();
            // A quote is saved only with the amount just calculated.
            sbtnICotizar.Enabled = txtmonto.Text.Trim() != string.Empty;
        }

        /// <summary>
        /// True when every field that valtxtcompl asks for is filled.
        /// </summary>
        private bool DatosCompletos()
        {
            // Both the index and the code are tested, so a selected item with an empty code still
            // counts as missing. The delivery address is not checked here; sbtnICotizar_Click
            // checks it.
            return iCBoxOrigen.SelectedIndex >= 0 && iCBoxDestino.SelectedIndex >= 0
                && Valor(iCBoxOrigen) != string.Empty && Valor(iCBoxDestino) != string.Empty
                && txtnombr.Text.Trim() != string.Empty && txtnombree.Text.Trim() != string.Empty
                && txtapel1e.Text.Trim() != string.Empty && txtapel2e.Text.Trim() != string.Empty
                && txtapel1r.Text.Trim() != string.Empty && txtapel2r.Text.Trim() != string.Empty
                && txttele.Text.Trim() != string.Empty && txttelr.Text.Trim() != string.Empty
                && txtmonto.Text.Trim() != string.Empty && txtpeso.Text.Trim() != string.Empty
                && txtcede.Text.Trim() != string.Empty && txtcedr.Text.Trim() != string.Empty;
        }

        private void sbtnICotizar_Click(object sender, EventArgs e)
        {
            if (!DatosCompletos())
            {
                // Tells which field is missing.
                valtxtcompl();
                return;
            }
            // For a home delivery a district and the free-text address are required. Districts are
            // listed only after a canton is chosen, so a selected district also means a province
            // and a canton.
            if (rBtnDomicilio.Checked && (iCbxDistrito.SelectedIndex < 0 || rTxtBoxDirec.Text.Trim() == string.Empty))
            {
                CApp.ShowMessage("Debe ingresar la dirección de entrega", "ERROR", true);
                return;
            }
            try
            {
                // A failed save shows the message and leaves the typed data on the page.
                cotizar();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// A saved or changed quote is not saved again until its amount is calculated again.
        /// </summary>
        private void DesHabBtn()
        {
            sbtnICotizar.Enabled = false;
        }

        /// <summary>
        /// Clears the sender, the receiver, the parcel and the delivery address of a quote.
        /// </summary>
        private void Limpiarcotizar()
        {
            // Origin, destination and the amount box are not cleared here.
            foreach (TextBox t in new TextBox[] { txtnombree, txtapel1e, txtapel2e, txtcede, txttele,
                txtnombr, txtapel1r, txtapel2r, txtcedr, txttelr, txtdias })
                t.Text = string.Empty;
            txtpeso.Text = string.Empty;
            rTxtBoxDirec.Text = string.Empty;
            rBtnTienda.Checked = true;
        }

        #endregion

        #region Facturado

        private void gdVCotizar_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Column 7 is the highest index read, hence the column count test; a negative handle
            // is not a data row and leaves the boxes as they were.
            if (gdVCotizar.RowCount > 0 && gdVCotizar.Columns.Count > 7 && e.FocusedRowHandle >= 0)
            {
                txtIdOrdenC.Text = Convert.ToString(gdVCotizar.GetRowCellValue(e.FocusedRowHandle, gdVCotizar.Columns[0]));
                txtCliEnvC.Text = Convert.ToString(gdVCotizar.GetRowCellValue(e.FocusedRowHandle, gdVCotizar.Columns[4]));
                txtMontoC.Text = Convert.ToString(gdVCotizar.GetRowCellValue(e.FocusedRowHandle, gdVCotizar.Columns[7]));
            }
        }

        private void sBtnFacturado_Click(object sender, EventArgs e)
        {
            // Only the grid handler fills txtIdOrdenC, so an empty box means no quote row has been
            // focused.
            if (txtIdOrdenC.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Seleccione la cotización facturada", "ERROR", true);
                return;
            }
            if (txtSerie.Text.Trim() == string.Empty || txtnodoc.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Digite la serie y el número de la factura", "ERROR", true);
                txtSerie.Focus();
                return;
            }
            try
            {
                // The list is reloaded only after facturar returns; if it throws, the message is
                // shown and the grid keeps its rows.
                facturar();
                LlenarCotizaciones();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        #endregion

        #region Guia

        private void gdVFacturar_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gdVFacturar.RowCount > 0 && gdVFacturar.Columns.Count > 7 && e.FocusedRowHandle >= 0)
            {
                txtIdOrdenF.Text = Convert.ToString(gdVFacturar.GetRowCellValue(e.FocusedRowHandle, gdVFacturar.Columns[0]));
                txtCliEnvF.Text = Convert.ToString(gdVFacturar.GetRowCellValue(e.FocusedRowHandle, gdVFacturar.Columns[4]));
                txtMontoF.Text = Convert.ToString(gdVFacturar.GetRowCellValue(e.FocusedRowHandle, gdVFacturar.Columns[7]));
            }
        }

        private void sBtnGGuia_Click(object sender, EventArgs e)
        {
            if (txtIdOrdenF.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Seleccione la orden facturada", "ERROR", true);
                return;
            }
            // No try block wraps this pair: an exception from mGenerarGuia leaves this handler and
            // LlenarFacturados does not run.
            mGenerarGuia();
            LlenarFacturados();
        }

        /// <summary>
        /// The guides the user generated, for reprint: order, guide, sender, amount.
        /// </summary>
        private void LlenarGuias()
        {
            // The detail boxes are emptied together with the grid, so a guide from an earlier
            // visit can't be reprinted when the new list is empty or no row gets focus.
            gdCtrlGuiaRI.DataSource = null;
            txtidordenRI.Text = string.Empty;
            txtguiaRI.Text = string.Empty;
            txtclienteRI.Text = string.Empty;
            txtmontoRI.Text = string.Empty;
            QueryParams Querys = new QueryParams();
            // Only the guides of CApp.usuario are listed.
            Querys.AddReplaceParam("pUsuario", CApp.usuario);
            DataSet ds = CApp.bll.getDataSet("PDV", "GUIASEXP", Querys);
            // A result with no table leaves the grid empty; an exception from the query is not
            // caught here.
            if (ds.Tables.Count > 0)
                gdCtrlGuiaRI.DataSource = ds.Tables[0];
        }

        private void gdVGuiaRI_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Four cells are read, columns 0 to 3, hence more than three columns are required.
            if (gdVGuiaRI.RowCount > 0 && gdVGuiaRI.Columns.Count > 3 && e.FocusedRowHandle >= 0)
            {
                txtidordenRI.Text = Convert.ToString(gdVGuiaRI.GetRowCellValue(e.FocusedRowHandle, gdVGuiaRI.Columns[0]));
                txtguiaRI.Text = Convert.ToString(gdVGuiaRI.GetRowCellValue(e.FocusedRowHandle, gdVGuiaRI.Columns[1]));
                txtclienteRI.Text = Convert.ToString(gdVGuiaRI.GetRowCellValue(e.FocusedRowHandle, gdVGuiaRI.Columns[2]));
                txtmontoRI.Text = Convert.ToString(gdVGuiaRI.GetRowCellValue(e.FocusedRowHandle, gdVGuiaRI.Columns[3]));
            }
        }

        private void sBtnReprint_Click(object sender, EventArgs e)
        {
            if (txtguiaRI.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Seleccione la guía a reimprimir", "ERROR", true);
                return;
            }
            // The guide number and the order id are passed in, and the form is shown modelessly,
            // so this screen stays usable while it is open.
            FrmImprGuia formImp = new FrmImprGuia(txtguiaRI.Text.Trim(), txtidordenRI.Text.Trim());
            formImp.Show();
        }

        #endregion

        #region Entrega

        private void gdVEntrT_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Cells 0, 1, 5, 8 and 10 are read, so at least eleven columns are required; txtEstado
            // takes the last one.
            if (gdVEntrT.RowCount > 0 && gdVEntrT.Columns.Count > 10 && e.FocusedRowHandle >= 0)
            {
                txtidei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(e.FocusedRowHandle, gdVEntrT.Columns[0]));
                txtclienteei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(e.FocusedRowHandle, gdVEntrT.Columns[5]));
                txtmontoei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(e.FocusedRowHandle, gdVEntrT.Columns[8]));
                txtguiaei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(e.FocusedRowHandle, gdVEntrT.Columns[1]));
                txtEstado.Text = Convert.ToString(gdVEntrT.GetRowCellValue(e.FocusedRowHandle, gdVEntrT.Columns[10]));
            }
        }

        private void tsbtnRefrescar_Click(object sender, EventArgs e)
        {
            // The search (by order or by guide) is run again.
            mBuscarNumOrden();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            mBuscarNumOrden();
        }

        private void sBtnEntregar_Click(object sender, EventArgs e)
        {
            // txtidei is set only by gdVEntrT_FocusedRowChanged, so a delivery row must have been
            // focused.
            if (txtidei.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Seleccione la orden a entregar", "ERROR", true);
                return;
            }
            EntregarCliente();
            // The search runs again after EntregarCliente, as it does after Reversar below, so the
            // grid is read again from the database.
            mBuscarNumOrden();
        }

        private void btnReversar_Click(object sender, EventArgs e)
        {
            if (txtidei.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Seleccione la orden a reversar", "ERROR", true);
                return;
            }
            Reversar();
            mBuscarNumOrden();
        }

        #endregion
    }
}
