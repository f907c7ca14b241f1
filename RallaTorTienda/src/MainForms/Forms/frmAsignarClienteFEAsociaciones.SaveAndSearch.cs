/*
 * Validates, saves and looks up the customer attached to the current point-of-sale order. The
 * shared `doc` object and the `dsPDV1` dataset are filled by editor events, pickers and finders,
 * then written through `CApp.bll`. `saveData` runs its checks, writes the customer row in
 * `WMS_SOCIOS` and its five classification rows, then saves `WMS_DOCUMENTOS` and reloads
 * `TDA_DATOS_DOCUMENTO` for `Program.FrmMainPos.Order`. `btnCF_Click` follows the same
 * document-save path for the customer named by parameter `NSCF`. The NIT key handler decides,
 * through `validar_cf` and access rights, whether editors are locked.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Finders;
using RallaTor.Utils;

#endregion

namespace RallaTor.Tienda.MainForms.Forms {
    public partial class frmAsignarClienteFEAsociaciones : frmBase {

        /// <summary>
        /// Returns false, after showing a message, when the customer name is missing, when
        /// parameter LPP is "1" and no seller is set, when the channel check fails, or when the
        /// customer or classification writes throw. Returns true once the document row is saved and
        /// its data reloaded. The document save near the end has no try block, so its exceptions
        /// reach the caller.
        /// </summary>
        private bool saveData() {
            // Walks down nested containers to the innermost focused control, so a value still
            // being typed is validated into `doc` before the checks below read it.
            Control buttonEditControl = ActiveControl;

            while (buttonEditControl is ContainerControl)
                buttonEditControl = ((ContainerControl)buttonEditControl).ActiveControl;

            // Inside a DevExpress editor the focused control is the inner `TextBoxMaskBox`; its
            // `Parent` is the `BaseEdit` that can run `DoValidate`.
            if (buttonEditControl is TextBoxMaskBox)
                buttonEditControl = buttonEditControl.Parent;

            if (buttonEditControl is BaseEdit)
                ((BaseEdit)buttonEditControl).DoValidate();
            if (Helpers.ObjToStr(doc.Cliente) == string.Empty) {
                CApp.ShowMessage("Ingrese el nombre del cliente", "Datos del Documento", true);
                clienteButtonEdit.Focus();
                return false;
            }
            // With parameter LPP equal to "1" a seller is also required; focus returns to the
            // customer editor, not the seller editor.
            if (Helpers.ObjToStr(CApp.GetParam("LPP")) == "1") {
                if (Helpers.ObjToStr(doc.Vendedor) == string.Empty) {
                    CApp.ShowMessage("Ingrese el vendedor", "Datos del Documento", true);


                    clienteButtonEdit.Focus();


                    return false;
                }

            }



            layoutControl1.FocusHelper.FocusFirst();
            SetCustomerData();
            // Expects `WMS_SOCIOS` to hold at least one row here; its first row is the customer
            // being saved.
            DsPDV.WMS_SOCIOSRow r = dsPDV1.WMS_SOCIOS[0];

            var p = new QueryParams();

            // Runs the channel check only when the order already has detail lines.
            // `ValidarCambioCanal` gets the customer, seller, first line's SKU and the order
            // number, and a result of "0" blocks the change.
            if (DsPedido.TDA_DETALLE_PEDIDO.Count > 0) {

                p.AddReplaceParam("SOCIO", r.SOCIO.ToString());
                p.AddReplaceParam("USUARIO", doc.Vendedor);
                p.AddReplaceParam("SKU", DsPedido.TDA_DETALLE_PEDIDO[0].SKU.ToString());
                p.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());

                if (Helpers.ObjToStr(CApp.bll.GetSingleValue("ValidarCambioCanal", p, "PDV")) == "0") {

                    CApp.ShowMessage("El cliente seleccionado no pertenece al mismo canal del cliente anterior", "Datos del Documento", true);
                    return false;
                }
            }
            // `p` is reused later for the `FillBySocio` reload, so only `SOCIO` may be in it then.
            p.Clear();


            // Only an added or modified customer row is written; an unchanged row goes straight to
            // the document save.
            if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified) {
                // The state is kept in a local because `r` is cleared out of the table at the
                // reload below; the new-customer branches still need to know how the row started.
                var rowState = r.RowState;

                if (Helpers.ObjToStr(CApp.GetParam("ACCN")) == "X") {
                    doc.AceptarCheque = "S";
                    r.ACEPTAR_CHEQUE = "S";
                }

                if (rowState == DataRowState.Added)
                    r.CREADO_POR = CApp.usuario;
                else
                    r.MODIFICADO_POR = CApp.usuario;

                p.AddReplaceParam("SOCIO", r.SOCIO.ToString());

                // The five classifications are taken from `doc` before the reload. Slot i maps to
                // column `CLAS(i+1)` and to parameter `CSS(i+1)` in the SQL below.
                var clasificaciones = new decimal?[] { doc.Clasificacion1, doc.Clasificacion2, doc.Clasificacion3, doc.Clasificacion4, doc.Clasificacion5 };

                try {
                    // A failed save is reported here and stops the save; the steps below do not
                    // run.
                    CApp.bll.updateDataSet(dsPDV1, dsPDV1.WMS_SOCIOS.TableName);
                } catch (Exception ee) {
                    // An error message that contains `SOCI_UK02` is shown as a duplicate-card
                    // message; any other error is shown as raised.
                    if (ee.Message.IndexOf("SOCI_UK02") >= 0)
                        CApp.ShowMessage("La tarjeta ya ha sido ingresada a un registro de cliente", "Datos del Documento", true);
                    else
                        CApp.ShowMessage(ee.Message, "Datos del Documento", true);
                    return false;
                }

                // Only a newly added customer is passed to `ClasificarClientes`, using the `SOCIO`
                // value it has after the save.
                if (rowState == DataRowState.Added) {
                    //Reclasifica clientes
                    var pSocio = new QueryParams();
                    pSocio.AddReplaceParam("SOCIO", r.SOCIO.ToString());
                    CApp.bll.ExecuteSql("ClasificarClientes", pSocio, "PDV");
                }
                // Refilling the table from the database makes the `CLAS` columns hold the stored
                // values, which the loop below compares against the values kept from `doc`.
                dsPDV1.WMS_SOCIOS.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, p, "FillBySocio"), dsPDV1);
                var pu = new QueryParams();

                string ps = null;


                try {


                    // Example for slot 2: the form has 7 and the database has 4, so the socio's
                    // rows for catalog `CSS2` are deleted and (socio, 7) is inserted. If the
                    // database has null, only the insert runs. If the form is null and the
                    // database has a value, only the delete runs. Equal values cause no write.
                    for (int i = 0; i < 5; i++) {
                        if (clasificaciones[i] != null) {
                            {
                                if (dsPDV1.WMS_SOCIOS[0]["CLAS" + (i + 1)] != DBNull.Value && Convert.ToDecimal(dsPDV1.WMS_SOCIOS[0]["CLAS" + (i + 1)]) != clasificaciones[i]) {
                                    ps = String.Format("Delete from wms_socios_x_clasificacion where socio = {0} and catalogo = to_number(cg_f_parameter_value('CSS{1}'))", dsPDV1.WMS_SOCIOS[0].SOCIO, (i + 1));
                                    pu.Clear();

                                    pu.AddReplaceParam("STATEMENT", ps);
                                    CApp.bll.ExecuteSql("RunGenericStatement", pu, "PDV");



                                    ps = String.Format("insert into wms_socios_x_clasificacion (socio, clasificacion) values ({0},{1}) ", dsPDV1.WMS_SOCIOS[0].SOCIO, clasificaciones[i]);

                                    pu.AddReplaceParam("STATEMENT", ps);
                                    CApp.bll.ExecuteSql("RunGenericStatement", pu, "PDV");
                                } else {
                                    if (dsPDV1.WMS_SOCIOS[0]["CLAS" + (i + 1)] == DBNull.Value) {
                                        ps = String.Format("insert into wms_socios_x_clasificacion (socio, clasificacion) values ({0},{1}) ", dsPDV1.WMS_SOCIOS[0].SOCIO, clasificaciones[i]);
                                        pu.AddReplaceParam("STATEMENT", ps);
                                        CApp.bll.ExecuteSql("RunGenericStatement", pu, "PDV");
                                    }
                                }
                            }
                        } else {
                            if (dsPDV1.WMS_SOCIOS[0]["CLAS" + (i + 1)] != DBNull.Value) {
                                ps = String.Format("Delete from wms_socios_x_clasificacion where socio = {0} and catalogo = to_number(cg_f_parameter_value('CSS{1}'))", dsPDV1.WMS_SOCIOS[0].SOCIO, (i + 1));
                                pu.Clear();

                                pu.AddReplaceParam("STATEMENT", ps);
                                CApp.bll.ExecuteSql("RunGenericStatement", pu, "PDV");
                            }
                        }
                    }

                } catch (Exception ee) {
                    CApp.ShowMessage(ee.Message, "Datos del Documento", true);
                    return false;
                }


                // Marks the reloaded customer rows as unchanged, so only the document row is
                // pending for the update below.
                dsPDV1.AcceptChanges();
            }
            // Copies the form's document fields into `dsPDV1`, saves `WMS_DOCUMENTOS`, and reloads
            // `TDA_DATOS_DOCUMENTO` for the current order.
            setDocumentData();
            CApp.bll.updateDataSet(dsPDV1, dsPDV1.WMS_DOCUMENTOS.TableName);
            dsPDV1.AcceptChanges();

            p.Clear();
            p.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
            dsPDV1.TDA_DATOS_DOCUMENTO.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_DATOS_DOCUMENTO.TableName, p), dsPDV1);
            dsPDV1.AcceptChanges();

            return true;
        }

        /// <summary>
        /// Assigns the customer whose `SOCIO` is in parameter `NSCF`. It loads and displays that
        /// row and remembers its NIT in `oldNit`. When no document row exists it first creates the
        /// order through `ctlAddSkus1`. The dialog closes with OK only if a document row exists at
        /// the second check; otherwise it stays open.
        /// </summary>
        public void btnCF_Click(object sender, EventArgs e) {
            if (Helpers.ObjToStr(CApp.GetParam("LPP")) == "1") {
                if (Helpers.ObjToStr(doc.Vendedor) == string.Empty) {
                    CApp.ShowMessage("Ingrese el vendedor", "Datos del Documento", true);


                    clienteButtonEdit.Focus();


                    // The same seller rule as in `saveData` applies before anything is loaded.
                    return;
                }

            }

            var p = new QueryParams();

            p.AddReplaceParam("SOCIO", CApp.GetParam("NSCF").ToString());
            dsPDV1.WMS_SOCIOS.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, p, "FillBySocio"), dsPDV1);

            LoadObject(null, dsPDV1.WMS_SOCIOS[0]);
            oldNit = nitButtonEdit.Text;

            if (dsPDV1.WMS_DOCUMENTOS.Count == 0)
                Program.FrmMainPos.pos.ctlAddSkus1.CreateOrder(dsPDV1.WMS_SOCIOS[0].SOCIO, doc.Vendedor);

            // This count is read again after `CreateOrder`, so the save path runs only if a
            // document row exists by then.
            if (dsPDV1.WMS_DOCUMENTOS.Count > 0) {
                setDocumentData();
                CApp.bll.updateDataSet(dsPDV1, dsPDV1.WMS_DOCUMENTOS.TableName);
                dsPDV1.AcceptChanges();

                p.Clear();
                p.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                dsPDV1.TDA_DATOS_DOCUMENTO.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_DATOS_DOCUMENTO.TableName, p), dsPDV1);
                dsPDV1.AcceptChanges();

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Of the four region pickers, only this one resets the binding source, so the main region
        /// editors show the new code and description at once.
        /// </summary>
        private void repRegion_ButtonClick(object sender, ButtonPressedEventArgs e) {
            var fe = new frmRegionGeografica();
            fe.ShowDialog(this);
            if (fe.DialogResult == DialogResult.OK) {
                doc.Region = fe.Clasificacion;
                doc.DescRegion = fe.DescRegion;


                cDatosDocumentoBindingSource.ResetItem(0);
                cDatosDocumentoBindingSource.ResetBindings(false);
            }
        }

        private void repRegionEntProd_ButtonClick(object sender, ButtonPressedEventArgs e) {
            var fe = new frmRegionGeografica();
            fe.ShowDialog(this);
            if (fe.DialogResult == DialogResult.OK) {
                doc.RegionDirEntregaProd = fe.Clasificacion;
                doc.DescRegionDirEntregaProd = fe.DescRegion;
            }
        }

        private void repRegionCobro_ButtonClick(object sender, ButtonPressedEventArgs e) {
            var fe = new frmRegionGeografica();
            fe.ShowDialog(this);
            if (fe.DialogResult == DialogResult.OK) {
                doc.RegionDirCobro = fe.Clasificacion;
                doc.DescRegionDirCobro = fe.DescRegion;
            }
        }

        private void repRegionEntFac_ButtonClick(object sender, ButtonPressedEventArgs e) {
            var fe = new frmRegionGeografica();
            fe.ShowDialog(this);
            if (fe.DialogResult == DialogResult.OK) {
                doc.RegionDirEntregaFactura = fe.Clasificacion;
                doc.DescRegionDirEntregaFactura = fe.DescRegion;
            }
        }

        /// <summary>
        /// On Enter or Tab, an empty NIT opens the NIT search. Otherwise, while `verificaCliente`
        /// is true, an existing customer is loaded and editors are set by `validar_cf` and the
        /// `TDA_AlterCustomer` right. An unknown NIT asks whether to create the customer.
        /// </summary>
        private void nitButtonEdit_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) {
                if (nitButtonEdit.Text == null || nitButtonEdit.Text == "")
                    repNIT_ButtonClick(null, null);
                else if (verificaCliente) {
                    if (nitButtonEdit.Text != "") {
                        if (ExisteCliente(nitButtonEdit.Text)) {
                            GetCustomerData(sender, null);
                            NIT_VALIDATION();

                            // A nonzero `validar_cf`, set by `NIT_VALIDATION`, shows the read-only
                            // notice and takes the same `enableAllEditors(true)` call used for
                            // users without `TDA_AlterCustomer`.
                            if (validar_cf != 0) {
                                CApp.ShowMessage("Consumidor Final - Solo Lectura", "Informacion CF", true);
                                enableAllEditors(true);
                            } else {
                                enableAllEditors(false);
                            }

                            if (!CApp.GetAccess("TDA_AlterCustomer")) {
                                enableAllEditors(true);
                            }
                        } else {
                            DialogResult dr = CApp.ShowMessage("Cliente no existe. ¿Desea crearlo?", "Datos del Cliente", true, true);
                            if (dr == DialogResult.OK) {
                                enableAllEditors(false);
                                // The new customer's data is loaded only if the `NewCustomer`
                                // right is granted; a refusal leaves the editors as set on the
                                // line above.
                                if (CApp.ValidateAccess("NewCustomer", "Clientes")) {
                                    GetCustomerData(sender, null);
                                    verificaCliente = false;
                                    clienteButtonEdit.Focus();
                                }
                            } else {
                                enableAllEditors(true);
                                LimpiaCasillas(); 
                            }
                        }
                    } else {
                        LimpiaCasillas(); 
                    }
                }
            }
            // Runs after every key press, whatever the key, so the false set in the create branch
            // lasts only while this handler is running.
            verificaCliente = true;
        }

        private void frmAsignarClienteFEAsociaciones_FormClosed(object sender, FormClosedEventArgs e) {
            // The form's layout is written to `DatosDocumento.xml` in the executable's folder each
            // time the form closes.
            layoutControl1.SaveLayoutToXml(CApp.ExeDir + "DatosDocumento.xml");
        }

        private void clienteButtonEdit_KeyDown(object sender, KeyEventArgs e) {
            // Enter in the customer editor acts as the accept button.
            if (e.KeyCode == Keys.Return)
                btnAceptar_Click(null, null);
        }

        private void regionButtonEdit_EditValueChanged(object sender, EventArgs e) {
            var p = new QueryParams();
            // A null or DBNull region clears its description; any other value is trimmed and
            // looked up with `ObtenerRegion`.
            if (((ButtonEdit)sender).EditValue != null && ((ButtonEdit)sender).EditValue != DBNull.Value) {
                p.AddReplaceParam("REGION", Helpers.Nvl(Helpers.NullIf(((ButtonEdit)sender).EditValue.ToString().Trim(), string.Empty), 0).ToString());
                doc.DescRegion = CApp.bll.GetSingleValue("ObtenerRegion", p, "PDV").ToString();
            } else
                doc.DescRegion = null;
        }

        private void btnSocioFactura_Click(object sender, EventArgs e) {
            // Saves only when a customer row is loaded; the true or false result is not used here.
            if (dsPDV1.WMS_SOCIOS.Count > 0)
                saveData();
        }

        private void layoutControl1_Enter(object sender, EventArgs e) {
        }

        private void frmAsignarClienteFEAsociaciones_Shown(object sender, EventArgs e) {
            layoutControl1.FocusHelper.FocusFirst();
            nitButtonEdit.Focus();
        }

        private void btnBuscar_Click(object sender, EventArgs e) {
            // The search button goes by the focused layout item: `lciClienteFactura` opens the
            // invoice-customer finder, and any other item opens the NIT search.
            if (((BaseLayoutItem)layoutControl1.FocusHelper.SelectedComponent).Name == "lciClienteFactura")
                beSocioFactura_Properties_ButtonClick(null, null);
            else
                repNIT_ButtonClick(null, null);
        }

        /// <summary>
        /// Starts a blank customer. The seller is kept, `doc` is replaced by a new item from the
        /// binding source, and the NIT and `oldNit` are cleared, so no earlier customer data
        /// carries over.
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e) {
            if (CApp.ValidateAccess("NewCustomer", "Clientes")) {
                enableAllEditors(false);

                string vendedor = doc.Vendedor;
                cDatosDocumentoBindingSource.Clear();
                cDatosDocumentoBindingSource.AddNew();
                doc = (cDatosDocumento)cDatosDocumentoBindingSource.Current;
                doc.Vendedor = vendedor;

                nitButtonEdit.EditValue = "";
                oldNit = null;

                GetCustomerData(null, null);
                layoutControl1.Focus();
                layoutControl1.FocusHelper.FocusFirst();
            }
        }

        /// <summary>
        /// `e` is null when called from `btnBuscar_Click`, which means search. Button 0 searches
        /// and button 1 clears the invoice customer.
        /// </summary>
        private void beSocioFactura_Properties_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e != null) {
                switch (e.Button.Index) {
                    case 0:
                        BuscarSocioFactura();
                        break;
                    case 1: beSocioFactura.EditValue = null;
                        doc.SocioFactura = null;
                        break;
                }
            } else {
                BuscarSocioFactura();
            }
        }

        /// <summary>
        /// The field changes only on OK with a non-null `Socio`. The name is shown in the editor
        /// and the `Socio` value is stored in `doc` as a decimal.
        /// </summary>
        private void BuscarSocioFactura() {
            var c_cust = new frmFindCustomer();
            c_cust.Init(null);
            c_cust.ShowDialog(this);
            if (c_cust.DialogResult == DialogResult.OK) {
                if (c_cust.Socio != null) {
                    beSocioFactura.EditValue = c_cust.Nombre;
                    doc.SocioFactura = Convert.ToDecimal(c_cust.Socio);
                }
            }
        }

        private void nitButtonEdit_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {    
        }

        /// <summary>
        /// When parameter DVTP is "X", a non-blank card number is checked with
        /// `CG_F_DIGITO_VERIFICADOR`. A result of 0, or any exception such as a failed conversion,
        /// cancels validation and keeps focus in the editor. Single quotes are doubled so the
        /// number stays inside the SQL string literal.
        /// </summary>
        private void txtTarjeta1_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (Helpers.ObjToStr(CApp.GetParam("DVTP")) == "X") {
                var p = new QueryParams();
                string tarjeta = Helpers.ObjToStr(((TextEdit)sender).EditValue);
                if (tarjeta.Trim() != string.Empty) {
                    p.AddReplaceParam("STATEMENT", String.Format("SELECT CG_F_DIGITO_VERIFICADOR('{0}') FROM DUAL", tarjeta.Replace("'", "''")));
                    try {
                        int digVerificado = (Convert.ToInt32(CApp.bll.GetSingleValue("RunGenericStatement", p, "PDV")));
                        if (digVerificado == 0) {
                            e.Cancel = true;
                            CApp.ShowMessage("El número de tarjeta no es válido", "Datos del Documento", true);
                        }
                    } catch {
                        e.Cancel = true;
                        CApp.ShowMessage("El número de tarjeta no es válido", "Datos del Documento", true);
                    }
                }
            }
        }

        /// <summary>
        /// The purchase history opens for `doc.Socio` only when a customer name is set.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {
            if (doc.Cliente != null && doc.Cliente != string.Empty) {
                object[] objectsToPass = new object[1];
                objectsToPass[0] = doc.Socio;
                var f = (frmHistoricoFactSocio)CApp.CreateForm(typeof(frmHistoricoFactSocio), "", true, objectsToPass, true);
            } else
                CApp.ShowMessage("No ha seleccionado ningún cliente", "Datos del Documento", true);
        }

        /// <summary>
        /// Every change of seller is copied into `doc` at once, so the seller checks in `saveData`
        /// and `btnCF_Click` see it.
        /// </summary>
        private void vendedorLookUpEdit_EditValueChanged(object sender, EventArgs e) {
            doc.Vendedor = Helpers.ObjToStr(((LookUpEdit)sender).EditValue);
        }

        private void nitButtonEdit_EditValueChanged(object sender, EventArgs e) {
        }


        private void lbCaption_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Sets `validar_cf` from `Restriccion_edit_cf` for the NIT text now in the editor; the NIT
        /// key handler reads any nonzero value as read-only.
        /// </summary>
        public void NIT_VALIDATION() {
            var p = new QueryParams();

            p.AddReplaceParam("NIT", nitButtonEdit.Text);

            CApp.bll.ExecuteSql("Restriccion_edit_cf", p, "PDV");

            validar_cf = Convert.ToInt16(CApp.bll.GetSingleValue("Restriccion_edit_cf", p, "PDV"));
        }

        /// <summary>
        /// Writes zero into `SOCIO` of the first `WMS_SOCIOS` row of `DsPedido`, then closes
        /// without saving anything.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e) {
            DsPedido.WMS_SOCIOS[0].SOCIO = decimal.Zero;
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
