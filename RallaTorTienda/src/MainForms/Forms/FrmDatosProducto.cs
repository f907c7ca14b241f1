/*
 * Collects the customer and order data for a sale, with the customer found by NIT or picked in a
 * finder dialog. The customer row is loaded into dsPDV1.WMS_SOCIOS, and its values are shown
 * through cDatosDocumentoBindingSource, whose current item is kept in doc. SetCustomerData copies
 * doc back onto the first WMS_SOCIOS row, and setDocumentData copies it onto the first
 * WMS_DOCUMENTOS row, both through the SetData overloads. oldNit, doc and dsPDV1 are shared state:
 * GetCustomer reuses the loaded row while the NIT matches oldNit, and the finder, CrearCliente and
 * ExisteCliente all replace the WMS_SOCIOS contents. enableAllEditors(true) locks the customer
 * editors and false unlocks them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class FrmDatosProducto : RallaTor.GUI.FormBases.frmBase
    {

        #region Private Members

        /// <summary>
        /// Sets every bound property of doc to null, except Vendedor and Puntos, which keep their
        /// values. It then refreshes item 0 of the binding source, so the binding source must
        /// already hold at least one item.
        /// </summary>
        private void LimpiaCasillas()
        {
            doc.Nit = null;
            doc.AceptarCheque = null;
            doc.Celular = null;
            doc.Clasificacion1 = null;
            doc.Clasificacion2 = null;
            doc.Clasificacion3 = null;
            doc.Clasificacion4 = null;
            doc.Clasificacion5 = null;
            doc.Cliente = null;
            doc.Codigo = null;
            doc.Conyugue = null;
            doc.CorreoElectronico = null;
            doc.Custom0 = null;
            doc.Custom1 = null;
            doc.Custom2 = null;
            doc.Custom3 = null;
            doc.Custom4 = null;
            doc.Custom5 = null;
            doc.Custom6 = null;
            doc.Custom7 = null;
            doc.Custom8 = null;
            doc.Custom9 = null;
            doc.Direccion = null;
            doc.DireccionOficina = null;
            doc.EstadoCivil = null;
            doc.FechaAniversario = null;
            doc.FechaNacimiento = null;
            doc.NumeroHijos = null;
            doc.ObservacionesCliente = null;
            doc.Ocupacion = null;
            doc.RazonSocial = null;
            doc.Region = null;
            doc.DescRegion = null;
            doc.RegistroFiscal = null;
            doc.Sexo = null;
            doc.Tarjeta = null;
            doc.Tarjeta1 = null;
            doc.Tarjeta2 = null;
            doc.Telefono = null;
            doc.TelefonoOficina = null;
            doc.Socio = null;
            doc.TipoFactura = null;
            doc.VencimientoTarjeta = null;
            doc.CodigoPostal = null;
            doc.Impuesto = null;
            doc.VendedorAsignado = null;
            doc.TipoProveedor = null;
            doc.FormatoNotaCredito = null;
            doc.Estado = null;
            doc.Ciudad = null;
            doc.Block = null;
            doc.Calle = null;
            doc.Disponible = null;
            doc.Limite_credito = null;
            doc.DireccionEntregaProducto = null;
            doc.DireccionCobro = null;
            doc.DireccionEntregaFactura = null;
            doc.FechaCobro = null;
            doc.ObservacionesDocumento = null;
            doc.RegionDirEntregaProd = null;
            doc.RegionDirCobro = null;
            doc.RegionDirEntregaFactura = null;
            doc.Socio = null;
            doc.SocioFactura = null;
            doc.TipoEntrega = null;
            doc.FechaEntrega = null;
            // Tells the bound controls to reread item 0 so they show the cleared values.
            this.cDatosDocumentoBindingSource.ResetItem(0);
        }

        #endregion Private Members

        #region Window Events

        /// <summary>
        /// Runs when the NIT editor's button is pressed. It opens the customer finder, and on OK it
        /// replaces the bound item with a fresh one and loads the chosen customer by SOCIO. The
        /// read-only check on validar_cf runs after the dialog whatever its result, so Cancel can
        /// also lock or unlock the editors.
        /// </summary>
        private void repNIT_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            RallaTor.Tienda.MainForms.Finders.frmFindCustomer CustomerForm = new RallaTor.Tienda.MainForms.Finders.frmFindCustomer();

            CustomerForm.Init(null);
            CustomerForm.ShowDialog(this);
            if (CustomerForm.DialogResult == DialogResult.OK)
            {
                // Clear and AddNew below throw away the old doc, so the seller is saved first and
                // copied onto the new item.
                string vendedor = doc.Vendedor;
                this.cDatosDocumentoBindingSource.Clear();
                this.cDatosDocumentoBindingSource.AddNew();
                // doc must point to the item just added. Otherwise later writes would go to the
                // object that was removed from the binding source.
                doc = (cDatosDocumento)this.cDatosDocumentoBindingSource.Current;
                doc.Vendedor = vendedor;
                QueryParams parametros = new QueryParams();
                if (CustomerForm.Socio != null)
                {
                    parametros.AddReplaceParam("SOCIO", CustomerForm.Socio.ToString());
                    this.dsPDV1.WMS_SOCIOS.Clear();
                    RallaTor.Utils.Helpers.Merge(RallaTor.GUI.CApp.bll.getTypedDataSet(this.dsPDV1.GetType(), this.dsPDV1.WMS_SOCIOS.TableName, parametros, "FillBySocio"), dsPDV1);
                    // FillBySocio is expected to return a row. If it returns none, the [0] index
                    // throws.
                    LoadObject(null, this.dsPDV1.WMS_SOCIOS[0]);
                    // Setting oldNit to the NIT now shown makes GetCustomer treat this customer as
                    // already loaded and return the cached row, with no new query.
                    oldNit = this.nitButtonEdit.Text;
                    cDatosDocumentoBindingSource.ResetItem(0);
                }
            }

            // A nonzero validar_cf shows the read-only notice and locks the editors; zero unlocks
            // them.
            if (validar_cf != 0)
            {
                GUI.CApp.ShowMessage("Consumidor Final - Solo Lectura", "Informacion CF", true);
                enableAllEditors(true);
            }
            else
            {
                enableAllEditors(false);
            }

        }

        #endregion Window Events

        #region Public Data Interfaz

        // Set row colunm data

        private void SetData(ref RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow row, string column, object obj)
        {
            // A value counts as empty when it is null or its ToString() is "", and a DBNull cell
            // also reads as "". Values are compared by their string form, so with obj = "5" and a
            // cell holding 5 nothing is written. An empty obj clears a filled cell to DBNull and
            // leaves an empty cell untouched. A non-empty obj is written only when the cell is
            // empty or its text differs.
            if (obj != null && obj.ToString() != string.Empty)
            {
                if (row[column] != null && row[column].ToString() != string.Empty)
                {
                    if (obj.ToString() != row[column].ToString())
                    {
                        row[column] = obj;
                    }
                }
                else
                    row[column] = obj;
            }
            else
            {
                if (row[column] != null && row[column].ToString() != string.Empty)
                    row[column] = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Uses the same compare-then-write rule as the WMS_SOCIOSRow overload, applied to an order
        /// row.
        /// </summary>
        private void SetData(ref RallaTor.Model.PDV.DsPDV.WMS_DOCUMENTOSRow row, string column, object obj)
        {
            if (obj != null && obj.ToString() != string.Empty)
            {
                if (row[column] != null && row[column].ToString() != string.Empty)
                {
                    if (obj.ToString() != row[column].ToString())
                    {
                        row[column] = obj;
                    }
                }
                else
                    row[column] = obj;
            }
            else
            {
                if (row[column] != null && row[column].ToString() != string.Empty)
                    row[column] = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Copies the doc properties onto the first WMS_SOCIOS row, one column at a time, through
        /// SetData. The table must hold at least one row, as GetCustomer and the finder make sure.
        /// </summary>
        private void SetCustomerData()
        {
            /*
             * Setting SOCIOS table data
             */

            RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow soc = dsPDV1.WMS_SOCIOS[0];
            SetData(ref soc,"CELULAR",doc.Celular);
            // The constant marks the row as a customer whatever doc holds, matching the "S" that
            // GetCustomer puts on new rows.
            SetData(ref soc,"CLIENTE",'S');
            SetData(ref soc,"CONYUGUE",doc.Conyugue);
            SetData(ref soc,"CUSTOM0",doc.Custom0);
            SetData(ref soc,"CUSTOM1",doc.Custom1);
            SetData(ref soc,"CUSTOM2",doc.Custom2);
            SetData(ref soc,"CUSTOM3",doc.Custom3);
            SetData(ref soc,"CUSTOM4",doc.Custom4);
            SetData(ref soc,"CUSTOM5",doc.Custom5);
            SetData(ref soc,"CUSTOM6",doc.Custom6);
            SetData(ref soc,"CUSTOM7",doc.Custom7);
            SetData(ref soc,"CUSTOM8",doc.Custom8);
            SetData(ref soc,"CUSTOM9",doc.Custom9);
            SetData(ref soc,"DIRECCION_OFICINA",doc.DireccionOficina);
            SetData(ref soc,"DIRECCION1",doc.Direccion);
            SetData(ref soc,"EMAIL",doc.CorreoElectronico);

            SetData(ref soc,"ESTADO_CIVIL",doc.EstadoCivil);
            SetData(ref soc,"FECHA_ANIVERSARIO",doc.FechaAniversario);
            SetData(ref soc,"FECHA_NACIMIENTO",doc.FechaNacimiento);
            SetData(ref soc,"HIJOS",doc.NumeroHijos);

            SetData(ref soc, "NIT", doc.Nit);
            // Several column names differ from the property names: NOMBRE comes from Cliente,
            // NOMBRE_COMERCIAL from RazonSocial, SOCIO_ALTERNO from Codigo, and RFC from
            // RegistroFiscal.
            SetData(ref soc, "NOMBRE", doc.Cliente);
            SetData(ref soc,"NOMBRE_COMERCIAL",doc.RazonSocial);
            SetData(ref soc,"OBSERVACIONES",doc.ObservacionesCliente);
            SetData(ref soc,"OCUPACION",doc.Ocupacion);
            SetData(ref soc,"REGION1",doc.Region);
            SetData(ref soc, "RFC", doc.RegistroFiscal);
            SetData(ref soc,"SEXO",doc.Sexo);
            SetData(ref soc,"SOCIO",doc.Socio);
            SetData(ref soc,"SOCIO_ALTERNO",doc.Codigo);
            SetData(ref soc,"TARJETA",doc.Tarjeta);
            SetData(ref soc,"TARJETA1",doc.Tarjeta1);
            SetData(ref soc,"TARJETA2",doc.Tarjeta2);
            SetData(ref soc,"TELEFONO_OFICINA",doc.TelefonoOficina);
            SetData(ref soc,"TELEFONOS",doc.Telefono);
            SetData(ref soc,"TIPO_FACTURA",doc.TipoFactura);
            SetData(ref soc,"VENCIMIENTO_TARJETA",doc.VencimientoTarjeta);
            SetData(ref soc,"CLAS1",doc.Clasificacion1);
            SetData(ref soc,"CLAS2",doc.Clasificacion2);
            SetData(ref soc,"CLAS3",doc.Clasificacion3);
            SetData(ref soc,"CLAS4",doc.Clasificacion4);
            SetData(ref soc,"CLAS5",doc.Clasificacion5);
            SetData(ref soc,"ACEPTAR_CHEQUE",doc.AceptarCheque);
            SetData(ref soc,"CODIGO_POSTAL",doc.CodigoPostal);
            SetData(ref soc,"IMPUESTO",doc.Impuesto);
            SetData(ref soc,"VENDEDOR_ASIGNADO",doc.VendedorAsignado);
            SetData(ref soc,"TIPO_PROVEEDOR",doc.TipoProveedor);
            SetData(ref soc,"FORMATO_NOTA_CREDITO",doc.FormatoNotaCredito);
            SetData(ref soc, "ESTADO", doc.Estado);
            SetData(ref soc, "CIUDAD", doc.Ciudad);
            SetData(ref soc, "BLOCK", doc.Block);
            SetData(ref soc, "CALLE", doc.Calle);
            SetData(ref soc, "DISPONIBLE", doc.Disponible);
            SetData(ref soc, "PUNTOS", doc.Puntos);
        }

        /// <summary>
        /// Copies doc onto the first WMS_DOCUMENTOS row. The value for DIRECCION2 depends on the
        /// credit-limit function. For example, resp "" or "0" uses DireccionCobro, while "1500"
        /// runs the electronic-invoice identification lookup instead. Convert.ToInt64 throws on
        /// text that is not an integer, such as "12.5".
        /// </summary>
        private void setDocumentData()
        {
            QueryParams qu = new QueryParams();
            qu.AddReplaceParam("pSOCIO", doc.Socio.ToString());
            string Identificacion = string.Empty;
            // Asks the PDV data layer for WMS_F_LIMITE_CREDITO for this customer, read as a string
            // so that an empty reply can be told apart from a number.
            string resp = Convert.ToString(GUI.CApp.bll.GetSingleValue("WMS_F_LIMITE_CREDITO", qu, "PDV"));
            bool Banderilla = false;

            if (!string.IsNullOrEmpty(resp))
            {
                if (Convert.ToInt64(resp) > 0)
                {
                    Banderilla = true;
                }
            }

            // Requires WMS_DOCUMENTOS to hold at least one row; only row 0 is written.
            RallaTor.Model.PDV.DsPDV.WMS_DOCUMENTOSRow pedido = dsPDV1.WMS_DOCUMENTOS[0];
            SetData(ref pedido,"DIRECCION1",doc.DireccionEntregaProducto);

            // DIRECCION2

            if (string.IsNullOrEmpty(resp))
            {
                SetData(ref pedido, "DIRECCION2", doc.DireccionCobro);
            }
            else
            {
                if (Banderilla)
                {
                    qu = new QueryParams();
                    qu.AddReplaceParam("pSOCIO", doc.Socio.ToString());
                    qu.AddReplaceParam("pIDENTIFICACION", DBNull.Value.ToString());
                    // DBNull.Value.ToString() is "", so the lookup is made by customer code alone.
                    Identificacion = Convert.ToString(GUI.CApp.bll.GetSingleValue("FE_F_IDENTIFICACION_INST", qu, "PDV"));


                    // When the lookup returns the customer's own code, the user must register the
                    // customer in the dialog. Any other reply is stored as DIRECCION2 directly.
                    if (Identificacion == doc.Socio.ToString())
                    {
                        //Abrir formulario pedir datos
                        GUI.CApp.ShowMessage("Por favor cree el cliente para Hacienda", "Cliente - Factura Electrónica", true);

                        // Repeats until the dialog returns data whose identification maps back to
                        // this customer. If the user answers No, btnCF_Click runs and the method
                        // returns before DIRECCION3 and the fields after it are written. Each pass
                        // creates a new dialog, and the using block disposes it whether the pass
                        // ends in continue, return or break.
                        while (true)
                        {
                            using (Forms.FacturaElect.FrmClienteFE formC = new Forms.FacturaElect.FrmClienteFE())
                            {
                                formC.mIdentificacion = this.nitButtonEdit.Text;
                                formC.ShowDialog();
                                if (!formC.mCon_Datos)
                                {
                                    // This write and the one in the else branch go to the main
                                    // form's DsPedido table, not to the local pedido row.
                                    Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2 = null;
                                    if (GUI.CApp.ShowMessage("Por favor cree/seleccione el cliente o de clic en el botón No", "Cliente - Factura Electrónica", true, true) == DialogResult.OK)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        btnCF_Click(null, null);
                                        return;
                                    }
                                }
                                else
                                {
                                    Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2 = formC.mIdentificacion;
                                    qu = new QueryParams();
                                    // This second lookup goes by the identification from the
                                    // dialog, with pSOCIO passed as the literal text "NULL". Its
                                    // reply must equal the order's customer code.
                                    qu.AddReplaceParam("pSOCIO", "NULL");
                                    qu.AddReplaceParam("pIDENTIFICACION", formC.mIdentificacion);
                                    Identificacion = Convert.ToString(GUI.CApp.bll.GetSingleValue("FE_F_IDENTIFICACION_INST", qu, "PDV"));

                                    if (doc.Socio.ToString() != Identificacion)
                                    {
                                        if (GUI.CApp.ShowMessage("El código del cliente de hacienda, no coincide con el cliente del pedido, por favor seleccione el cliente correcto o de clic en el botón No", "Cliente - Factura Electrónica", true, true) == DialogResult.OK)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            btnCF_Click(null, null);
                                            return;
                                        }
                                    }
                                }
                            }
                            // Reached only when the identification matched, and it ends the loop.
                            break;
                        }
                    }
                    else
                    {
                        SetData(ref pedido, "DIRECCION2", Identificacion);
                    }
                }
                else
                {
                    SetData(ref pedido, "DIRECCION2", doc.DireccionCobro);
                }
            }

            // These copies are the same whichever DIRECCION2 branch ran, as long as the loop did
            // not return early.
            SetData(ref pedido,"DIRECCION3",doc.DireccionEntregaFactura);
            SetData(ref pedido,"FECHA_VENCIMIENTO",doc.FechaCobro);
            SetData(ref pedido,"OBSERVACIONES",doc.ObservacionesDocumento);
            SetData(ref pedido,"REGION1",doc.RegionDirEntregaProd);
            SetData(ref pedido,"REGION2",doc.RegionDirCobro);
            SetData(ref pedido,"REGION3",doc.RegionDirEntregaFactura);
            SetData(ref pedido,"SOCIO",doc.Socio);
            SetData(ref pedido,"SOCIO_FACTURA",doc.SocioFactura);
            SetData(ref pedido,"TIPO_ENTREGA",doc.TipoEntrega);
            SetData(ref pedido,"FECHA_ENTREGA",doc.FechaEntrega);
            // The order's USUARIO1 is set from Vendedor, the field that LimpiaCasillas and the
            // finder keep.
            SetData(ref pedido,"USUARIO1",doc.Vendedor);
            SetData(ref pedido, "TARJETA1", doc.Tarjeta1);
            SetData(ref pedido, "FORMATO_NOTA_CREDITO", doc.FormatoNotaCredito);
            SetData(ref pedido, "PUNTOS", doc.Puntos);
        }
        #endregion Public Data Interfaz

        /// <summary>
        /// Maps function keys to the form's buttons: F2 search, F3 new, F9 simpleButton1, F10
        /// billing customer, F11 btnCF, F12 accept and Escape cancel. F4 to F8 are caught and do
        /// nothing.
        /// </summary>
        private void FrmDatosProducto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    btnBuscar_Click(null, null);
                    break;
                case Keys.F3:
                    btnNuevo_Click(null, null);
                    break;
                case Keys.F9:
                    simpleButton1_Click(null, null);
                    break;
                case Keys.F10:
                    btnSocioFactura_Click(null, null);
                    break;
                case Keys.F11:
                    btnCF_Click(null, null);
                    break;
                case Keys.F12:
                    // PerformClick runs the button's own Click handler, so accept and cancel
                    // behave exactly as a mouse click does.
                    btnAceptar.PerformClick();
                    break;
                case Keys.Escape:
                    btnCancelar.PerformClick();
                    break;
                case Keys.F4:
                    break;
                case Keys.F5:
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:
                    break;
                case Keys.F8:
                    break;
            }
        }

        /// <summary>
        /// Opens the on-screen keyboard for the control of the focused layout item and writes the
        /// typed text back on OK. It returns at once when the focused component is not a
        /// LayoutControlItem, for example a group.
        /// </summary>
        private void btnTeclado_Click(object sender, EventArgs e)
        {
            Object obj = layoutControl1.FocusHelper.SelectedComponent;
            if (obj.GetType() != typeof(DevExpress.XtraLayout.LayoutControlItem))
                return;
            Control ctrl = ((DevExpress.XtraLayout.LayoutControlItem)layoutControl1.FocusHelper.SelectedComponent).Control;
            FrmKeyboard frm = new FrmKeyboard();
            frm.Texto.Text = ctrl.Text;
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // After the text is accepted, focus moves to the next control in tab order, so
                // keyboard entry can go on field by field.
                ctrl.Text = frm.Texto.Text;
                (layoutControl1.GetNextControl(ctrl, true)).Focus();
            }
        }

        /// <summary>
        /// Saves the starting seller and NIT, then clears doc, locks the editors and puts focus on
        /// the NIT editor, so a customer must be chosen before anything else can be edited.
        /// </summary>
        private void FrmDatosProducto_Load(object sender, EventArgs e)
        {
            if (vendedorLookUpEdit.EditValue != null)
            {
                oldVendor = vendedorLookUpEdit.EditValue.ToString();
            }
            // oldNit is read before LimpiaCasillas nulls doc.Nit and refreshes the bindings.
            oldNit = RallaTor.Utils.Helpers.ObjToStr(nitButtonEdit.EditValue);
            LimpiaCasillas();
            enableAllEditors(true);
            nitButtonEdit.Focus();
        }

        /// <summary>
        /// Reloads WMS_SOCIOS with the customer named by the order's SOCIO, replacing whatever row
        /// was loaded before. Nothing is returned; the result is left in dsPDV1.
        /// </summary>
        private void GetCurrentCustomer(RallaTor.Model.PDV.DsPDV.WMS_DOCUMENTOSRow pedido)
        {
            RallaTor.Utils.QueryParams qu = new RallaTor.Utils.QueryParams();

            qu.AddReplaceParam("SOCIO", pedido.SOCIO.ToString());
            this.dsPDV1.WMS_SOCIOS.Clear();
            RallaTor.Utils.Helpers.Merge(RallaTor.GUI.CApp.bll.getTypedDataSet(this.dsPDV1.GetType(), this.dsPDV1.WMS_SOCIOS.TableName, qu, "FillBySocio"), dsPDV1);
        }

        /// <summary>
        /// Returns the customer row for a NIT. The loaded row is reused when the NIT equals oldNit,
        /// the table has a row, and the NIT or the loaded name is not empty. Otherwise an empty or
        /// null NIT makes a new customer, and any other NIT is looked up by CustomerByNIT, with a
        /// new customer made when nothing is found. For example, after GetCustomer("123") the next
        /// GetCustomer("123") returns the same row without a query.
        /// </summary>
        public RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow GetCustomer(string NIT)
        {
            RallaTor.Utils.QueryParams qu = new RallaTor.Utils.QueryParams();

            if ( NIT == oldNit && dsPDV1.WMS_SOCIOS.Count > 0 && (NIT != string.Empty || dsPDV1.WMS_SOCIOS[0].NOMBRE != string.Empty) )
                return dsPDV1.WMS_SOCIOS[0];
            else //Busca datos del cliente en la DB, si no los encuentra crea uno nuevo
            {
                this.dsPDV1.WMS_SOCIOS.Clear();
                if (NIT == null || NIT=="")
                {

                    RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow newCustomer = dsPDV1.WMS_SOCIOS.NewWMS_SOCIOSRow();
                    // A new SOCIO number is taken from the WMS_S_SOCIO sequence each time a new
                    // row is made here.
                    newCustomer.SOCIO = Convert.ToDecimal(RallaTor.GUI.CApp.GetSequence("WMS_S_SOCIO"));
                    newCustomer.NIT = NIT;
                    newCustomer.CLIENTE = "S";
                    dsPDV1.WMS_SOCIOS.AddWMS_SOCIOSRow(newCustomer);
                }
                else
                {
                    qu.AddReplaceParam("NIT", NIT);
                    this.dsPDV1.WMS_SOCIOS.Clear();
                    RallaTor.Utils.Helpers.Merge(RallaTor.GUI.CApp.bll.getTypedDataSet(this.dsPDV1.GetType(), this.dsPDV1.WMS_SOCIOS.TableName, qu, "CustomerByNIT"), dsPDV1);
                    if (dsPDV1.WMS_SOCIOS.Rows.Count == 0)
                    {
                        RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow newCustomer = dsPDV1.WMS_SOCIOS.NewWMS_SOCIOSRow();
                        newCustomer.SOCIO = Convert.ToDecimal(RallaTor.GUI.CApp.GetSequence("WMS_S_SOCIO"));
                        newCustomer.NIT = NIT;
                        newCustomer.CLIENTE = "S";
                        dsPDV1.WMS_SOCIOS.AddWMS_SOCIOSRow(newCustomer);
                    }
                }
                // Saving the NIT here is what lets the next call with the same NIT take the cached
                // branch.
                oldNit = NIT;
                return dsPDV1.WMS_SOCIOS[0];
            }
        }

        /// <summary>
        /// Reports whether any customer has this NIT. As a side effect it replaces the WMS_SOCIOS
        /// contents with the query result, but it leaves oldNit unchanged.
        /// </summary>
        public bool ExisteCliente(string NIT)
        {
            RallaTor.Utils.QueryParams qu = new RallaTor.Utils.QueryParams();
            this.dsPDV1.WMS_SOCIOS.Clear();
            qu.AddReplaceParam("NIT", NIT);
            RallaTor.Utils.Helpers.Merge(RallaTor.GUI.CApp.bll.getTypedDataSet(this.dsPDV1.GetType(), this.dsPDV1.WMS_SOCIOS.TableName, qu, "CustomerByNIT"), dsPDV1);
            if (dsPDV1.WMS_SOCIOS.Rows.Count == 0)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Looks the NIT up. A found customer is passed to LoadObject. When none is found, the user
        /// may create one if the NewCustomer access check passes, and the editors are unlocked for
        /// it. A refusal or a failed access check locks and clears the fields.
        /// </summary>
        public void CrearCliente(string NIT)
        {
            RallaTor.Utils.QueryParams qu = new RallaTor.Utils.QueryParams();

            this.dsPDV1.WMS_SOCIOS.Clear();
            qu.AddReplaceParam("NIT", NIT);
            this.dsPDV1.WMS_SOCIOS.Clear();
            RallaTor.Utils.Helpers.Merge(RallaTor.GUI.CApp.bll.getTypedDataSet(this.dsPDV1.GetType(), this.dsPDV1.WMS_SOCIOS.TableName, qu, "CustomerByNIT"), dsPDV1);
            if (dsPDV1.WMS_SOCIOS.Rows.Count == 0)
            {
                DialogResult dr = GUI.CApp.ShowMessage("Cliente no existe. ¿Desea crearlo?", "Datos del Cliente", true, true);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    if (GUI.CApp.ValidateAccess("NewCustomer", "Clientes"))
                    {
                        enableAllEditors(false);
                        doc = (cDatosDocumento)this.cDatosDocumentoBindingSource.Current;
                        // GetCustomerData(null, null) reads the NIT from nitButtonEdit, not from
                        // the NIT argument. The table is empty at this point, so GetCustomer
                        // queries again, finds nothing and makes a new row with a new sequence
                        // number.
                        GetCustomerData(null, null);
                    }
                    else
                    {
                        enableAllEditors(true);
                        LimpiaCasillas();
                    }
                }
                else
                {
                    enableAllEditors(true);
                    LimpiaCasillas();
                }
            }
            else
            {
                RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow soc1 = dsPDV1.WMS_SOCIOS[0];
                LoadObject(null, soc1);
            }

        }

        /// <summary>
        /// Sets ReadOnly on every customer editor to state, so true locks them and false unlocks
        /// them. nitButtonEdit is not in the list, so the NIT stays editable either way.
        /// </summary>
        private void enableAllEditors(bool state)
        {
            clienteButtonEdit.Properties.ReadOnly = state;
            beSocioFactura.Properties.ReadOnly = state;
            telefonoTextEdit.Properties.ReadOnly = state;
            telefonoOficinaTextEdit.Properties.ReadOnly = state;
            tarjetaTextEdit.Properties.ReadOnly = state;
            direccionOficinaTextEdit.Properties.ReadOnly = state;
            direccionTextEdit.Properties.ReadOnly = state;
            celularTextEdit.Properties.ReadOnly = state;
            codigoTextEdit.Properties.ReadOnly = state;
            conyugueTextEdit.Properties.ReadOnly = state;
            correoElectronicoTextEdit.Properties.ReadOnly = state;
            descRegionTextEdit.Properties.ReadOnly = state;
            estadoCivilLookUpEdit.Properties.ReadOnly = state;
            fechaAniversarioDateEdit.Properties.ReadOnly = state;
            fechaNacimientoDateEdit.Properties.ReadOnly = state;
            numeroHijosSpinEdit.Properties.ReadOnly = state;
            observacionesClienteMemoEdit.Properties.ReadOnly = state;
            ocupacionLookUpEdit.Properties.ReadOnly = state;
            razonSocialTextEdit.Properties.ReadOnly = state;
            regionButtonEdit.Properties.ReadOnly = state;
            txtCustom1.Properties.ReadOnly = state;
            txtCustom2.Properties.ReadOnly = state;
            txtCustom3.Properties.ReadOnly = state;
            txtCustom4.Properties.ReadOnly = state;
            txtCustom5.Properties.ReadOnly = state;
            txtCustom6.Properties.ReadOnly = state;
            txtCustom7.Properties.ReadOnly = state;
            txtCustom8.Properties.ReadOnly = state;
            txtCustom9.Properties.ReadOnly = state;
            lueClas1.Properties.ReadOnly = state;
            lueClas2.Properties.ReadOnly = state;
            lueClas3.Properties.ReadOnly = state;
            lueClas4.Properties.ReadOnly = state;
            lueClas5.Properties.ReadOnly = state;
            txtRegistroFiscal.Properties.ReadOnly = state;
            sexoLookUpEdit.Properties.ReadOnly = state;
            txtTarjeta1.Properties.ReadOnly = state;
            txtTarjeta2.Properties.ReadOnly = state;
            datVencimiento.Properties.ReadOnly = state;
            lueTipoFactura.Properties.ReadOnly = state;
            vendedorAsignadoLookUpEdit.Properties.ReadOnly = state;
            codigoPostalTextEdit.Properties.ReadOnly = state;
            impuestoSpinEdit.Properties.ReadOnly = state;
            tipoProveedorLookUpEdit.Properties.ReadOnly = state;
            formatoNotaCreditoLookUpEdit.Properties.ReadOnly = state;
            lueEstado.Properties.ReadOnly = state;
            txtCiudad.Properties.ReadOnly = state;
            txtBlock.Properties.ReadOnly = state;
            txtCalle.Properties.ReadOnly = state;
            txtPuntos.Properties.ReadOnly = state;
           
            // When unlocking, the code field is editable only for users who hold TDA_CustomerCode
            // access; when locking it stays read-only.
            if(!state)codigoTextEdit.Properties.ReadOnly = !RallaTor.GUI.CApp.GetAccess("TDA_CustomerCode");
        }

        /// <summary>
        /// Loads the customer for the NIT text, taken from nitButtonEdit when sender is null or
        /// from the sender cast to a ButtonEdit. After loading, Enter or an unmodified Tab moves
        /// focus to the customer name, and a null e skips the focus move.
        /// </summary>
        private void GetCustomerData(object sender, KeyEventArgs e)
        {
            RallaTor.Model.PDV.DsPDV.WMS_SOCIOSRow dr;
            if (sender == null)
                dr = GetCustomer(nitButtonEdit.Text);
            else
                dr = GetCustomer(((DevExpress.XtraEditors.ButtonEdit)sender).Text);
            LoadObject(null, dr);
            if (e != null && (e.KeyCode == Keys.Return || (e.KeyCode == Keys.Tab && e.Modifiers == Keys.None)))
                     clienteButtonEdit.Focus();
        }

        private void repNIT_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Accepts only when a customer row is loaded and saveData returns true. Setting
        /// DialogResult to OK then closes the modal form with that result; on a false return the
        /// form stays open.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (dsPDV1.WMS_SOCIOS.Count > 0)
            {
                if (saveData())
                    DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
                GUI.CApp.ShowMessage("Ingrese un cliente", "Datos del Documento", true);
        }
    }
}
