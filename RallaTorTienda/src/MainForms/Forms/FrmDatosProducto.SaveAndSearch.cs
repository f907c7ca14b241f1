/*
 * Saves the customer (socio) attached to the current point-of-sale document and links that
 * customer to the order. It also handles the search, lookup and editor events of the customer
 * form. saveData first commits the focused editor and checks the required fields and the sales
 * channel. For a new or changed customer it writes WMS_SOCIOS, reloads the row, syncs five
 * classification slots through generic statements, then creates the order if needed and writes the
 * document data. btnCF_Click runs the same document steps for a fixed customer. All handlers share
 * the bound item doc, the dataset dsPDV1 and the main POS form's order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using RallaTor.GUI;
using RallaTor.Model.PDV;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.Data;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class FrmDatosProducto : frmBase
    {
        private bool saveData()
        {

            // Walks down nested containers to the innermost focused control, so that an edit still
            // pending in it is validated into doc before any field is read.
            Control ac = this.ActiveControl;

            while (ac is ContainerControl)
            {
                ac = (ac as ContainerControl).ActiveControl;
            }

            // The DevExpress mask text box is only the inner child of an editor, so moving to its
            // Parent reaches the BaseEdit that exposes DoValidate.
            if (ac is TextBoxMaskBox)
                ac = ac.Parent;

            if (ac is BaseEdit)
                (ac as BaseEdit).DoValidate();

            // A blank client name stops the save, and focus returns to the client editor.
            if (Helpers.ObjToStr(doc.Cliente) == string.Empty)
            {
                CApp.ShowMessage("Ingrese el nombre del cliente", "Datos del Documento", true);
                clienteButtonEdit.Focus();
                return false;
            }

            // When parameter LPP is "1", a seller is required as well.
            if (Helpers.ObjToStr(CApp.GetParam("LPP")) == "1")
            {
                if (Helpers.ObjToStr(doc.Vendedor) == string.Empty)
                {
                    CApp.ShowMessage("Ingrese el vendedor", "Datos del Documento", true);
                    clienteButtonEdit.Focus();
                    return false;
                }
            }

            // Focus goes back to the first layout item before SetCustomerData copies the form
            // values into the dataset row.
            this.layoutControl1.FocusHelper.FocusFirst();

            SetCustomerData();

            // Relies on WMS_SOCIOS holding at least one row; indexing an empty typed table throws.
            DsPDV.WMS_SOCIOSRow socio = dsPDV1.WMS_SOCIOS[0];

            QueryParams qp = new QueryParams();

            //Validar cambio de Canal
            if (Program.FrmMainPos.DsPedido.TDA_DETALLE_PEDIDO.Count > 0)
            {
                qp.AddReplaceParam("SOCIO", socio.SOCIO.ToString());
                qp.AddReplaceParam("USUARIO", doc.Vendedor);
                qp.AddReplaceParam("SKU", Program.FrmMainPos.DsPedido.TDA_DETALLE_PEDIDO[0].SKU.ToString());
                qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                if (Helpers.ObjToStr(CApp.bll.GetSingleValue("ValidarCambioCanal", qp, "PDV")) == "0")
                {
                    CApp.ShowMessage("El cliente seleccionado no pertenece al mismo canal del cliente anterior", "Datos del Documento", true);
                    return false;
                }
            }

            // qp is reused here. It is cleared so that it holds only SOCIO, which the FillBySocio
            // reload below needs.
            qp.Clear();
            //En caso de que sea un cliente nuevo y se haya cargado al dsPDV

            //Actualizar información del socio

            if (socio.RowState == DataRowState.Added || socio.RowState == DataRowState.Modified)
            {
                // The state is kept before the update, so the ClasificarClientes step can still
                // tell a new row from a changed one, whatever state the update leaves on the row.
                DataRowState originalRowState = socio.RowState;

                // When parameter ACCN is "X", cheque acceptance is forced to "S" on both doc and
                // the row that is about to be saved.
                if (Helpers.ObjToStr(CApp.GetParam("ACCN")) == "X")
                {
                    doc.AceptarCheque = "S";
                    socio.ACEPTAR_CHEQUE = "S";
                }

                if (originalRowState == DataRowState.Added)
                    socio.CREADO_POR = CApp.usuario;
                else
                    socio.MODIFICADO_POR = CApp.usuario;

                qp.AddReplaceParam("SOCIO", socio.SOCIO.ToString());
                // The five classifications are copied from doc now, because the reload below
                // replaces the row that the form values came from.
                Nullable<decimal>[] clasificacionSocio = new Nullable<decimal>[] { doc.Clasificacion1, doc.Clasificacion2, doc.Clasificacion3, doc.Clasificacion4, doc.Clasificacion5 };

                try
                {
                    // Only the WMS_SOCIOS table is sent to the server here; the document rows are
                    // written later.
                    CApp.bll.updateDataSet(dsPDV1, dsPDV1.WMS_SOCIOS.TableName);
                }
                catch (Exception ex)
                {
                    // A save error is shown and the method returns false, so classification and
                    // reload are skipped. SOCI_UK02 in the message means the card is already on
                    // another customer record.
                    if (ex.Message.IndexOf("SOCI_UK02") >= 0)
                        CApp.ShowMessage("La tarjeta ya ha sido ingresada a un registro de cliente", "Datos del Documento", true);
                    else
                        CApp.ShowMessage(ex.Message, "Datos del Documento", true);
                    return false;
                }

                // Only a newly inserted customer runs ClasificarClientes, with its socio id.
                if (originalRowState == DataRowState.Added)
                {
                    QueryParams qp0 = new QueryParams();
                    qp0.AddReplaceParam("SOCIO", socio.SOCIO.ToString());
                    CApp.bll.ExecuteSql("ClasificarClientes", qp0, "PDV");
                }

                // The local row is replaced by the server copy via FillBySocio, so columns CLAS1
                // to CLAS5 hold the stored classifications that the loop compares with the
                // snapshot.
                dsPDV1.WMS_SOCIOS.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, qp, "FillBySocio"), dsPDV1);


                #region Asignacion de Clasificaciones a Clientes

                QueryParams qp2 = new QueryParams();
                string strSent = null;
                try
                {
                    // Slot i maps to column CLAS(i+1) and catalogue parameter CSS(i+1). A changed
                    // value deletes the old entry and inserts the new one. A value with nothing
                    // stored is inserted. A cleared value deletes the stored one. An equal value
                    // does nothing. Example: the snapshot holds 7 in slot 1 and CLAS2 is 4, so the
                    // entry for catalogue CSS2 is deleted and (socio, 7) is inserted.
                    for (int i = 0; i < 5; i++)
                    {
                        if (clasificacionSocio[i] != null)
                        {
                            // Both sides are present but differ, so the entry is replaced, not
                            // added.
                            if (dsPDV1.WMS_SOCIOS[0]["CLAS" + Convert.ToString(i + 1)] != DBNull.Value && clasificacionSocio[i] != Convert.ToDecimal(dsPDV1.WMS_SOCIOS[0]["CLAS" + Convert.ToString(i + 1)]))
                            {
                                // The catalogue id is resolved on the server from the parameter
                                // named CSS plus the slot number, so the delete removes only that
                                // catalogue's entry for the socio.
                                strSent = "Delete from wms_socios_x_clasificacion where socio = {0} and catalogo = to_number(cg_f_parameter_value('CSS{1}'))";
                                strSent = String.Format(strSent, dsPDV1.WMS_SOCIOS[0].SOCIO.ToString(), Convert.ToString(i + 1));
                                qp2.Clear();
                                qp2.AddReplaceParam("STATEMENT", strSent);
                                CApp.bll.ExecuteSql("RunGenericStatement", qp2, "PDV");

                                strSent = "insert into wms_socios_x_clasificacion (socio, clasificacion) values ({0},{1}) ";
                                strSent = String.Format(strSent, dsPDV1.WMS_SOCIOS[0].SOCIO.ToString(), clasificacionSocio[i].ToString());
                                qp2.Clear();
                                qp2.AddReplaceParam("STATEMENT", strSent);
                                CApp.bll.ExecuteSql("RunGenericStatement", qp2, "PDV");
                            }
                            else if (dsPDV1.WMS_SOCIOS[0]["CLAS" + Convert.ToString(i + 1)] == DBNull.Value)
                            {
                                // Nothing was stored for this slot, so only an insert is needed.
                                strSent = "insert into wms_socios_x_clasificacion (socio, clasificacion) values ({0},{1}) ";
                                strSent = String.Format(strSent, dsPDV1.WMS_SOCIOS[0].SOCIO.ToString(), clasificacionSocio[i].ToString());
                                qp2.Clear();
                                qp2.AddReplaceParam("STATEMENT", strSent);
                                CApp.bll.ExecuteSql("RunGenericStatement", qp2, "PDV");
                            }
                        }
                        else
                        {
                            // The form value was cleared while a stored value exists, so the
                            // stored classification is removed.
                            if (dsPDV1.WMS_SOCIOS[0]["CLAS" + Convert.ToString(i + 1)] != DBNull.Value)
                            {
                                strSent = "Delete from wms_socios_x_clasificacion where socio = {0} and catalogo = to_number(cg_f_parameter_value('CSS{1}'))";
                                strSent = String.Format(strSent, dsPDV1.WMS_SOCIOS[0].SOCIO.ToString(), Convert.ToString(i + 1));
                                qp2.Clear();
                                qp2.AddReplaceParam("STATEMENT", strSent);
                                CApp.bll.ExecuteSql("RunGenericStatement", qp2, "PDV");
                            }
                        }                  
                    }
                }
                catch (Exception ex)
                {
                    // The first failing statement ends the loop and returns false, so later slots
                    // are not processed and AcceptChanges is skipped.
                    CApp.ShowMessage(ex.Message, "Datos del Documento", true);
                    return false;
                }

                #endregion

                // The reloaded row is marked unchanged, so a later save does not see it as a
                // pending insert or update.
                dsPDV1.AcceptChanges();
            }

            // Without a document row, the main POS control creates the order for this socio and
            // seller. The next check reads the count again, so the document block runs only if a
            // document row exists in dsPDV1 by then.
            if (dsPDV1.WMS_DOCUMENTOS.Count == 0)
                Program.FrmMainPos.pos.ctlAddSkus1.CreateOrder(dsPDV1.WMS_SOCIOS[0].SOCIO, doc.Vendedor);

            //Asignacion de Datos al Documento
            if (dsPDV1.WMS_DOCUMENTOS.Count > 0)
            {
                // The doc values are copied into the document row and saved. TDA_DATOS_DOCUMENTO
                // is then reloaded for the current order number.
                setDocumentData();

                CApp.bll.updateDataSet(dsPDV1, dsPDV1.WMS_DOCUMENTOS.TableName);
                dsPDV1.AcceptChanges();

                qp.Clear();
                qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());

                dsPDV1.TDA_DATOS_DOCUMENTO.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_DATOS_DOCUMENTO.TableName, qp), dsPDV1);
                dsPDV1.AcceptChanges();

            }

            // Also reached when the customer row was unchanged, in which case no customer write
            // happens.
            return true;
        }
        
        /// <summary>
        /// Loads the customer whose id is stored in parameter NSCF, after applying the same seller
        /// rule as saveData. It then fills the editors from that row and records its NIT in oldNit.
        /// </summary>
        public void btnCF_Click(object sender, EventArgs e){
            if (Helpers.ObjToStr(CApp.GetParam("LPP")) == "1")
            {
                if (Helpers.ObjToStr(doc.Vendedor) == string.Empty)
                {
                    CApp.ShowMessage("Ingrese el vendedor", "Datos del Documento", true);
                    clienteButtonEdit.Focus();
                    return;
                }
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("SOCIO", CApp.GetParam("NSCF").ToString());
            dsPDV1.WMS_SOCIOS.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, qp, "FillBySocio"), dsPDV1);

            LoadObject(null, dsPDV1.WMS_SOCIOS[0]);
            oldNit = nitButtonEdit.Text;

            // The same create-then-recheck sequence as saveData. The dialog closes with OK only
            // when a document row exists and its data has been saved.
            if (dsPDV1.WMS_DOCUMENTOS.Count == 0)
                Program.FrmMainPos.pos.ctlAddSkus1.CreateOrder(dsPDV1.WMS_SOCIOS[0].SOCIO, doc.Vendedor);

            //Asignacion de Datos al Documento
            if (dsPDV1.WMS_DOCUMENTOS.Count > 0)
            {
                setDocumentData();

                CApp.bll.updateDataSet(dsPDV1, dsPDV1.WMS_DOCUMENTOS.TableName);
                dsPDV1.AcceptChanges();

                qp.Clear();
                qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());

                dsPDV1.TDA_DATOS_DOCUMENTO.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_DATOS_DOCUMENTO.TableName, qp), dsPDV1);
                dsPDV1.AcceptChanges();

                this.DialogResult = DialogResult.OK;
            }
        }

        #region Busqueda de region geografica

        /// <summary>
        /// Sets the main region from the finder. The binding source is reset here so the bound
        /// editors show the new code and description.
        /// </summary>
        private void repRegion_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Finders.frmRegionGeografica frm = new Finders.frmRegionGeografica();
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                doc.Region = frm.Clasificacion;
                doc.DescRegion = frm.DescRegion;
                cDatosDocumentoBindingSource.ResetItem(0);
                cDatosDocumentoBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Sets only the product delivery region properties on doc; the binding source is not reset
        /// here.
        /// </summary>
        private void repRegionEntProd_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Finders.frmRegionGeografica frm = new Finders.frmRegionGeografica();
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                doc.RegionDirEntregaProd = frm.Clasificacion;
                doc.DescRegionDirEntregaProd = frm.DescRegion;
            }
        }

        private void repRegionCobro_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Finders.frmRegionGeografica frm = new Finders.frmRegionGeografica();
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                doc.RegionDirCobro = frm.Clasificacion;
                doc.DescRegionDirCobro = frm.DescRegion;
            }
        }

        private void repRegionEntFac_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Finders.frmRegionGeografica frm = new Finders.frmRegionGeografica();
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                doc.RegionDirEntregaFactura = frm.Clasificacion;
                doc.DescRegionDirEntregaFactura = frm.DescRegion;
            }
        }

        #endregion

        /// <summary>
        /// On Enter or Tab, a blank NIT opens the NIT search, and any other NIT is looked up while
        /// verificaCliente is true. After the user agrees to create a customer, verificaCliente is
        /// set false, and every key press ends by setting it back to true.
        /// </summary>
        private void nitButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                if (nitButtonEdit.Text == null || nitButtonEdit.Text == "")
                    repNIT_ButtonClick(null, null);
                else
                {
                    if (verificaCliente == true)
                    {
                        if (nitButtonEdit.Text != "")
                        {
                            //Buscar por NIT
                            if (ExisteCliente(nitButtonEdit.Text))
                            {
                                GetCustomerData(sender, null);

                                NIT_VALIDATION();

                                // A nonzero validar_cf shows the read-only message together with
                                // enableAllEditors(true), so true locks the editors and false
                                // unlocks them.
                                if (validar_cf != 0)
                                {
                                    CApp.ShowMessage("Consumidor Final - Solo Lectura", "Informacion CF", true);
                                    enableAllEditors(true);                                    
                                }
                                else {
                                    enableAllEditors(false);
                                }                                
                                

                                // Without TDA_AlterCustomer access, the editors stay locked
                                // whatever the NIT check returned.
                                if (!CApp.GetAccess("TDA_AlterCustomer"))
                                {
                                    enableAllEditors(true);
                                }
                            }

                            else
                            {
                                DialogResult result;
                                // An unknown NIT asks whether to create the customer. On OK the
                                // editors are unlocked, and if NewCustomer access is granted the
                                // form is prepared for a new customer. Otherwise the editors are
                                // locked and the fields cleared.
                                result = CApp.ShowMessage("Cliente no existe. ¿Desea crearlo?", "Datos del Cliente", true, true);

                                if (result == DialogResult.OK)
                                {
                                    this.enableAllEditors(false);

                                    if (CApp.ValidateAccess("NewCustomer", "Clientes"))
                                    {
                                        this.GetCustomerData(sender, null);
                                        verificaCliente = false;
                                        this.clienteButtonEdit.Focus();
                                    }
                                }
                                else
                                {
                                    this.enableAllEditors(true);
                                    LimpiaCasillas();
                                }
                            }
                        }
                        else
                        {
                            LimpiaCasillas();
                        }
                    }
                }
            verificaCliente = true;

        }

        private void FrmDatosProducto_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The layout is written to DatosDocumento.xml in the executable's directory each time
            // the form closes.
            layoutControl1.SaveLayoutToXml(CApp.ExeDir + "DatosDocumento.xml");
        }

        private void clienteButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the client editor acts like pressing the accept button.
            if (e.KeyCode == Keys.Return)
                btnAceptar_Click(null, null);
        }
        #region Descripciones de catalogos genericos

        private void regionButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A non-null value is trimmed and passed through NullIf and Nvl with 0 as the
            // fallback. The description is then read with ObtenerRegion, and a null value clears
            // it.
            if (((ButtonEdit)sender).EditValue != null && ((ButtonEdit)sender).EditValue != DBNull.Value)
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("REGION", Helpers.Nvl(Helpers.NullIf(((ButtonEdit)sender).EditValue.ToString().Trim(), string.Empty), 0).ToString());
                doc.DescRegion = CApp.bll.GetSingleValue("ObtenerRegion", qp, "PDV").ToString();
            }
            else
                doc.DescRegion = null;
        }


        #endregion


        private void btnSocioFactura_Click(object sender, EventArgs e)
        {
            // Runs the save only when a customer row is loaded; the result of saveData is not used
            // here.
            if (dsPDV1.WMS_SOCIOS.Count > 0)
                saveData();
        }

        private void layoutControl1_Enter(object sender, EventArgs e)
        {
        }

        private void FrmDatosProducto_Shown(object sender, EventArgs e)
        {
            // The NIT editor gets the initial focus, since a NIT lookup starts the customer
            // search.
            layoutControl1.FocusHelper.FocusFirst();
            nitButtonEdit.Focus();            
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // The search opened depends on the focused layout item. Item lciClienteFactura opens
            // the billing customer finder; any other item opens the NIT search.
            if (((BaseLayoutItem)layoutControl1.FocusHelper.SelectedComponent).Name == "lciClienteFactura")
                beSocioFactura_Properties_ButtonClick(null, null);
            else
                repNIT_ButtonClick(null, null);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Needs NewCustomer access. The bound item is replaced by a new one that keeps only
            // the seller, and the NIT and oldNit are cleared before GetCustomerData prepares an
            // empty customer.
            if (CApp.ValidateAccess("NewCustomer", "Clientes"))
            {
                this.enableAllEditors(false);

                string vendedor = doc.Vendedor;

                this.cDatosDocumentoBindingSource.Clear();
                this.cDatosDocumentoBindingSource.AddNew();
                doc = (cDatosDocumento)this.cDatosDocumentoBindingSource.Current;

                doc.Vendedor = vendedor;
                nitButtonEdit.EditValue = "";
                oldNit = null;
                GetCustomerData(null, null);
                layoutControl1.Focus();
                layoutControl1.FocusHelper.FocusFirst();
            }
        }


        private void beSocioFactura_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // e is null when btnBuscar_Click calls this method, so that path always searches.
            // Button 0 searches, button 1 clears the billing customer, and other buttons do
            // nothing.
            if (e != null)
            {
                switch (e.Button.Index)
                {
                    case 0:
                        BuscarSocioFactura();
                        break;

                    case 1:
                        beSocioFactura.EditValue = null;
                        doc.SocioFactura = null;
                        break;

                    default:
                        break;
                }
            }
            else
                BuscarSocioFactura();
        }

        private void BuscarSocioFactura()
        {
            // Only a confirmed finder result with a non-null Socio changes the displayed name and
            // doc.SocioFactura; cancelling leaves both as they were.
            Finders.frmFindCustomer frm = new Finders.frmFindCustomer();
            frm.Init(null);
            frm.ShowDialog(this);

            if (frm.DialogResult == DialogResult.OK)
            {
                QueryParams qp = new QueryParams();

                if (frm.Socio != null)
                {
                    beSocioFactura.EditValue = frm.Nombre;
                    doc.SocioFactura = Convert.ToDecimal(frm.Socio);
                }
            }
        }

        private void nitButtonEdit_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void txtTarjeta1_Validating(object sender, CancelEventArgs e)
        {
            // Active only when parameter DVTP is "X". The check digit comes from the server
            // function CG_F_DIGITO_VERIFICADOR with single quotes doubled. A result of 0 or any
            // error cancels validation, so focus stays on the card field.
            if (Helpers.ObjToStr(CApp.GetParam("DVTP")) == "X")
            {
                QueryParams qp = new QueryParams();
                string tarjeta = Helpers.ObjToStr(((TextEdit)sender).EditValue);

                if (tarjeta.Trim() != string.Empty)
                {
                    qp.AddReplaceParam("STATEMENT", string.Format("SELECT CG_F_DIGITO_VERIFICADOR('{0}') FROM DUAL", tarjeta.Replace("'", "''")));
                    try
                    {
                        int dv = Convert.ToInt32(CApp.bll.GetSingleValue("RunGenericStatement", qp, "PDV"));
                        if (dv == 0)
                        {
                            e.Cancel = true;

                            CApp.ShowMessage("El número de tarjeta no es válido", "Datos del Documento", true);
                        }
                    }
                    catch
                    {
                        e.Cancel = true;
                        CApp.ShowMessage("El número de tarjeta no es válido", "Datos del Documento", true);
                    }
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens the billing history form with doc.Socio as its parameter, and only once a
            // client name is present.
            if (doc.Cliente != null && doc.Cliente != string.Empty)
            {
                object[] param = new object[] { doc.Socio };
                frmHistoricoFactSocio frm = (frmHistoricoFactSocio)CApp.CreateForm(typeof(frmHistoricoFactSocio), string.Empty, true, param, true);
            }
            else
                CApp.ShowMessage("No ha seleccionado ningún cliente", "Datos del Documento", true);
        }

        private void vendedorLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps doc.Vendedor in step with the lookup, because saveData and btnCF_Click check
            // and use this value.
            doc.Vendedor = Helpers.ObjToStr(((LookUpEdit)sender).EditValue);
        }

        private void nitButtonEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void lbCaption_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Comparacion de NIT para bloquear o desbloquear campos de edicion.
        /// </summary>
        public void NIT_VALIDATION()
        {
            // Stores the Restriccion_edit_cf result for the typed NIT in validar_cf, which
            // nitButtonEdit_KeyDown uses to decide on read-only mode.
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("NIT", nitButtonEdit.Text);
            CApp.bll.ExecuteSql("Restriccion_edit_cf", qp, "PDV");
            validar_cf = Convert.ToInt16(CApp.bll.GetSingleValue("Restriccion_edit_cf", qp, "PDV"));

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
