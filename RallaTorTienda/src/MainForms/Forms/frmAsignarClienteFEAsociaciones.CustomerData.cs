/*
 * Handles customer assignment for the order form. The operator picks a customer or types a NIT,
 * and the matching row is loaded into the WMS_SOCIOS table of dsPDV1. LoadObject then pushes that
 * row's values into the bound document object doc. GetCustomer, ExisteCliente, CrearCliente and
 * GetCurrentCustomer each clear and refill that same table, so row 0 holds whichever customer was
 * fetched last, and SetCustomerData copies doc back into that row. oldNit remembers the last NIT
 * looked up so a repeat lookup can reuse the loaded row. enableAllEditors switches the customer
 * fields between read-only and editable, and setDocumentData runs the electronic-invoice
 * registration check for customers with credit.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Forms.FacturaElect;
using RallaTor.Logistica.Bases;

#endregion

namespace RallaTor.Tienda.MainForms.Forms
{
  public partial class frmAsignarClienteFEAsociaciones : frmBase
  {
    #region Métodos
    /// <summary>
    /// Blanks every customer and delivery field of doc without touching Vendedor. It is called on
    /// load and whenever a customer lookup or creation is declined.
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
        doc.Limite_credito= null;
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
        // The binding source does not see property changes made directly on doc, so ResetItem(0)
        // makes the bound editors re-read the now empty values.
        cDatosDocumentoBindingSource.ResetItem(0);
    }
    /// <summary>
    /// Opens the customer finder and, on OK, rebuilds doc from scratch while keeping the
    /// salesperson. Whatever the dialog result, it then sets the editors' read-only state from
    /// validar_cf.
    /// </summary>
    private void repNIT_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        Finders.frmFindCustomer f = new Finders.frmFindCustomer();
        f.Init(null);
        f.ShowDialog(this);
        if (f.DialogResult == DialogResult.OK)
        {
            // Vendedor is saved before Clear/AddNew because the new document object starts empty.
            // It is restored onto the fresh doc afterwards.
            string vendedor = doc.Vendedor;
            cDatosDocumentoBindingSource.Clear();
            cDatosDocumentoBindingSource.AddNew();
            // doc has to be re-read from Current after AddNew; otherwise it would still point at
            // the discarded object.
            doc = (cDatosDocumento)cDatosDocumentoBindingSource.Current;
            doc.Vendedor = vendedor;
            QueryParams pm = new QueryParams();
            if (f.Socio != null)
            {
                pm.AddReplaceParam("SOCIO", f.Socio.ToString());

                dsPDV1.WMS_SOCIOS.Clear();
                // FillBySocio reloads WMS_SOCIOS for the chosen code. Row 0 is then read directly,
                // which throws if the code returns no row.
                Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, pm, "FillBySocio"), dsPDV1);
                LoadObject(null, dsPDV1.WMS_SOCIOS[0]);
                // Records the NIT shown after loading, so a later GetCustomer call with the same
                // text can reuse this row instead of querying again.
                oldNit = nitButtonEdit.Text;
                cDatosDocumentoBindingSource.ResetItem(0);
            }
        }
        // enableAllEditors(true) makes the fields read-only. Any non-zero validar_cf therefore
        // locks them, and zero unlocks them.
        if (validar_cf != 0)
        {
            CApp.ShowMessage("Consumidor Final - Solo Lectura", "Informacion CF");
            enableAllEditors(true);
        }
        else
        {
            enableAllEditors(false);
        }
    }


    /// <summary>
    /// Writes obj into the column only when its text differs from the column's text. A null or
    /// empty obj clears the column to DBNull, but only when it currently holds something. Example:
    /// row "Ana" and obj "Ana" writes nothing; row empty and obj "Ana" writes "Ana"; row "Ana" and
    /// obj "" writes DBNull.
    /// </summary>
    private void SetData(ref DsPDV.WMS_SOCIOSRow row, string column, object obj)
    {
        if(obj != null && obj.ToString() != string.Empty)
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
                row[column] = DBNull.Value;
        }
    }
    /// <summary>
    /// Same compare-then-write rule as the WMS_SOCIOS overload, applied to an order row.
    /// </summary>
    private void SetData(ref DsPDV.WMS_DOCUMENTOSRow row, string column, object obj)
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
                row[column] = DBNull.Value;
        }
    }
    /// <summary>
    /// Copies doc onto row 0 of WMS_SOCIOS column by column through SetData, so unchanged columns
    /// are not reassigned. A customer row must already be loaded, or indexing row 0 throws.
    /// </summary>
    private void SetCustomerData()
    {
        DsPDV.WMS_SOCIOSRow row = dsPDV1.WMS_SOCIOS[0];
        SetData(ref row, "CELULAR", doc.Celular);
        // CLIENTE is set to 'S' on every save; SetData compares its text "S", so an existing "S"
        // is left alone.
        SetData(ref row, "CLIENTE", 'S');
        SetData(ref row, "CONYUGUE", doc.Conyugue);
        SetData(ref row, "CUSTOM0", doc.Custom0);
        SetData(ref row, "CUSTOM1", doc.Custom1);
        SetData(ref row, "CUSTOM2", doc.Custom2);
        SetData(ref row, "CUSTOM3", doc.Custom3);
        SetData(ref row, "CUSTOM4", doc.Custom4);
        SetData(ref row, "CUSTOM5", doc.Custom5);
        SetData(ref row, "CUSTOM6", doc.Custom6);
        SetData(ref row, "CUSTOM7", doc.Custom7);
        SetData(ref row, "CUSTOM8", doc.Custom8);
        SetData(ref row, "CUSTOM9", doc.Custom9);
        SetData(ref row, "DIRECCION_OFICINA", doc.DireccionOficina);
        SetData(ref row, "DIRECCION1", doc.Direccion);
        SetData(ref row, "EMAIL", doc.CorreoElectronico);
        SetData(ref row, "ESTADO_CIVIL", doc.EstadoCivil);
        SetData(ref row, "FECHA_ANIVERSARIO", doc.FechaAniversario);
        SetData(ref row, "FECHA_NACIMIENTO", doc.FechaNacimiento);
        SetData(ref row, "HIJOS", doc.NumeroHijos);
        SetData(ref row, "NIT", doc.Nit);
        SetData(ref row, "NOMBRE", doc.Cliente);
        SetData(ref row, "NOMBRE_COMERCIAL", doc.RazonSocial);
        SetData(ref row, "OBSERVACIONES", doc.ObservacionesCliente);
        SetData(ref row, "OCUPACION", doc.Ocupacion);
        SetData(ref row, "REGION1", doc.Region);
        SetData(ref row, "RFC", doc.RegistroFiscal);
        SetData(ref row, "SEXO", doc.Sexo);
        SetData(ref row, "SOCIO", doc.Socio);
        SetData(ref row, "SOCIO_ALTERNO", doc.Codigo);
        SetData(ref row, "TARJETA", doc.Tarjeta);
        SetData(ref row, "TARJETA1", doc.Tarjeta1);
        SetData(ref row, "TARJETA2", doc.Tarjeta2);
        SetData(ref row, "TELEFONO_OFICINA", doc.TelefonoOficina);
        SetData(ref row, "TELEFONOS", doc.Telefono);
        SetData(ref row, "TIPO_FACTURA", doc.TipoFactura);
        SetData(ref row, "VENCIMIENTO_TARJETA", doc.VencimientoTarjeta);
        SetData(ref row, "CLAS1", doc.Clasificacion1);
        SetData(ref row, "CLAS2", doc.Clasificacion2);
        SetData(ref row, "CLAS3", doc.Clasificacion3);
        SetData(ref row, "CLAS4", doc.Clasificacion4);
        SetData(ref row, "CLAS5", doc.Clasificacion5);
        SetData(ref row, "ACEPTAR_CHEQUE", doc.AceptarCheque);
        SetData(ref row, "CODIGO_POSTAL", doc.CodigoPostal);
        SetData(ref row, "IMPUESTO", doc.Impuesto);
        SetData(ref row, "VENDEDOR_ASIGNADO", doc.VendedorAsignado);
        SetData(ref row, "TIPO_PROVEEDOR", doc.TipoProveedor);
        SetData(ref row, "FORMATO_NOTA_CREDITO", doc.FormatoNotaCredito);
        SetData(ref row, "ESTADO", doc.Estado);
        SetData(ref row, "CIUDAD", doc.Ciudad);
        SetData(ref row, "BLOCK", doc.Block);
        SetData(ref row, "CALLE", doc.Calle);
        SetData(ref row, "DISPONIBLE", doc.Disponible);
        SetData(ref row, "PUNTOS", doc.Puntos);
    }

    /// <summary>
    /// Only customers whose credit limit from WMS_F_LIMITE_CREDITO is above zero must be registered
    /// for electronic invoicing. A null or empty limit skips the whole check. A non-numeric limit
    /// makes Convert.ToDecimal throw.
    /// </summary>
    private void setDocumentData()
    {
        // The credit check comes first. The identification lookups below run only when the limit
        // parses to a positive number.
        QueryParams pm = new QueryParams();
        pm.AddReplaceParam("pSOCIO", doc.Socio.ToString()); 
        string mFALLO = string.Empty;
        string mcredito = Convert.ToString(CApp.bll.GetSingleValue("WMS_F_LIMITE_CREDITO", pm, "PDV")); 
        Boolean mLimi = false;
        if (!string.IsNullOrEmpty(mcredito))
        {
            if (Convert.ToDecimal(mcredito) > 0) 
            {
                mLimi = true;
            }
        }
       if (!string.IsNullOrEmpty(mcredito))
       {
        if (mLimi) 
        {
            pm = new QueryParams();
            pm.AddReplaceParam("pSOCIO", doc.Socio.ToString());
            pm.AddReplaceParam("pIDENTIFICACION", DBNull.Value.ToString());
            // The registration dialog opens only when FE_F_IDENTIFICACION_INST returns exactly the
            // order's customer code. Any other result skips it.
            mFALLO = Convert.ToString(CApp.bll.GetSingleValue("FE_F_IDENTIFICACION_INST", pm, "PDV"));
            if (mFALLO == doc.Socio.ToString())
            {
                CApp.ShowMessage("Por favor cree el cliente para Hacienda", "Cliente - Factura Electrónica");
                // Repeats until the operator either gives an identification that maps back to this
                // customer or declines. Declining falls back to btnCF_Click.
                while (true)
                {
                    // Each pass creates and disposes a fresh FrmClienteFE, so a continue reopens
                    // an empty dialog that is prefilled only with the current NIT text.
                    using (FrmClienteFE X = new FrmClienteFE())
                    {
                        X.mIdentificacion = nitButtonEdit.Text;
                        X.ShowDialog();
                        if (!X.mCon_Datos)
                        {
                            // With no data entered, DIRECCION2 on the order is cleared so no
                            // earlier identification remains attached.
                            DsPedido.WMS_DOCUMENTOS[0].DIRECCION2 = null;
                            if (CApp.ShowMessage("Por favor cree/seleccione el cliente o de clic en el botón No", "Cliente - Factura Electrónica", true, true) == DialogResult.OK)
                            {
                                continue;
                            }
                            else
                            {
                                btnCF_Click(null, null);
                                break;
                            }
                        }

                        // The identification is stored on the order before it is checked. If the
                        // operator then declines, btnCF_Click runs with DIRECCION2 still set to
                        // that value.
                        DsPedido.WMS_DOCUMENTOS[0].DIRECCION2 = X.mIdentificacion;
                        pm = new QueryParams();
                        pm.AddReplaceParam("pSOCIO", "NULL");
                        pm.AddReplaceParam("pIDENTIFICACION", X.mIdentificacion);
                        // This second lookup searches by identification with pSOCIO "NULL". The
                        // code it returns must equal doc.Socio for the loop to end normally.
                        mFALLO = Convert.ToString(CApp.bll.GetSingleValue("FE_F_IDENTIFICACION_INST", pm, "PDV"));
                        if (doc.Socio.ToString() != mFALLO)
                        {
                            if (CApp.ShowMessage("El código del cliente de hacienda, no coincide con el cliente del pedido, por favor seleccione el cliente correcto o de clic en el botón No", "Cliente - Factura Electrónica", true, true) == DialogResult.OK)
                            {
                                continue;
                            }
                            else
                            {
                                btnCF_Click(null, null);
                                break;
                            }
                        }
                    }
                    // Reached only when the returned code matches the order's customer, which ends
                    // the loop.
                    break;
                }
            }
        }
      }
    }

    #endregion

    /// <summary>
    /// Maps function keys to the form's buttons. F4 to F8 are listed but do nothing.
    /// </summary>
    private void frmAsignarClienteFEAsociaciones_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.F2:               
                btnBuscar_Click(null , null);
                break;
            case Keys.F3:
                btnNuevo_Click(null, null);
                break;
            case Keys.F9:
                simpleButton1_Click(null,null);
                break;
            case Keys.F10:
                btnSocioFactura_Click(null, null);
                break;
            case Keys.F11:
                btnCF_Click(null, null);
                break;
            case Keys.F12:
                // F12 goes through PerformClick on btnAceptar rather than calling its handler
                // directly.
                btnAceptar.PerformClick();
                break;
            case Keys.Escape:
                btnCancelar_Click(null, null);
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
    /// Edits the focused field through the on-screen keyboard and writes the text back on OK.
    /// </summary>
    private void btnTeclado_Click(object sender, EventArgs e)
    {
        // The exact-type comparison means that only a plain LayoutControlItem qualifies. Any other
        // selected component, subclasses included, makes the button do nothing.
        if (layoutControl1.FocusHelper.SelectedComponent.GetType() != typeof(DevExpress.XtraLayout.LayoutControlItem))
            return;

        Control selControl = ((DevExpress.XtraLayout.LayoutControlItem)layoutControl1.FocusHelper.SelectedComponent).Control;

        FrmKeyboard k = new FrmKeyboard();
        k.Texto.Text = selControl.Text;
        k.ShowDialog(this);
        if (k.DialogResult == DialogResult.OK)
        {
            selControl.Text = k.Texto.Text;
            // GetNextControl can return null at the end of the tab order, and in that case focus
            // stays where it is.
            Control nextControl = layoutControl1.GetNextControl(selControl, true);
            if (nextControl != null)
                nextControl.Focus();
        }            
    }

    /// <summary>
    /// Records the starting salesperson and NIT, blanks doc, locks the customer fields and puts the
    /// cursor in the NIT box ready for a lookup.
    /// </summary>
    private void frmAsignarClienteFEAsociaciones_Load(object sender, EventArgs e)
    {
        if (vendedorLookUpEdit.EditValue != null)
        {
            oldVendor = vendedorLookUpEdit.EditValue.ToString();
        }
        oldNit = Helpers.ObjToStr(nitButtonEdit.EditValue);
        LimpiaCasillas();
        enableAllEditors(true);
        nitButtonEdit.Focus(); 
    }

    /// <summary>
    /// Reloads WMS_SOCIOS with the customer referenced by the given order row. It does not copy the
    /// row into doc.
    /// </summary>
    private void GetCurrentCustomer(DsPDV.WMS_DOCUMENTOSRow pedido)
    {
        QueryParams pm = new QueryParams();
        pm.AddReplaceParam("SOCIO", pedido.SOCIO.ToString());

        dsPDV1.WMS_SOCIOS.Clear();
        Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, pm, "FillBySocio"), dsPDV1);
    }

    /// <summary>
    /// Returns row 0 of WMS_SOCIOS for the NIT and creates an unsaved row when none exists. A new
    /// row gets a code from the WMS_S_SOCIO sequence and CLIENTE "S".
    /// </summary>
    public DsPDV.WMS_SOCIOSRow GetCustomer(string NIT)
    {
        QueryParams pm = new QueryParams();
        

        // Cache hit: if the NIT equals the last one looked up and a row is loaded, that row is
        // reused without a query. An empty NIT counts only if the row has a name. Example: "123"
        // twice in a row queries once.
        if (NIT == oldNit && dsPDV1.WMS_SOCIOS.Count > 0 && (NIT != string.Empty || dsPDV1.WMS_SOCIOS[0].NOMBRE != string.Empty))
            return dsPDV1.WMS_SOCIOS[0];

        dsPDV1.WMS_SOCIOS.Clear();

        if (NIT == null || NIT == "")
        {
            DsPDV.WMS_SOCIOSRow rw = dsPDV1.WMS_SOCIOS.NewWMS_SOCIOSRow();
            // Each new row takes a sequence value here, even if the row is never saved.
            rw.SOCIO = Convert.ToDecimal(CApp.GetSequence("WMS_S_SOCIO"));
            rw.NIT = NIT;
            rw.CLIENTE = "S";
            dsPDV1.WMS_SOCIOS.AddWMS_SOCIOSRow(rw);
        }
        else
        {
            pm.AddReplaceParam("NIT", NIT);
            dsPDV1.WMS_SOCIOS.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, pm, "CustomerByNIT"), dsPDV1);
            // No match for the NIT means a new row is built that carries the typed NIT.
            if (dsPDV1.WMS_SOCIOS.Rows.Count == 0)
            {
                DsPDV.WMS_SOCIOSRow rw = dsPDV1.WMS_SOCIOS.NewWMS_SOCIOSRow();
                rw.SOCIO = Convert.ToDecimal(CApp.GetSequence("WMS_S_SOCIO"));
                rw.NIT = NIT;
                rw.CLIENTE = "S";
                dsPDV1.WMS_SOCIOS.AddWMS_SOCIOSRow(rw);
            }
        }
        // Updated on every non-cached path, so the next call with the same NIT hits the cache.
        oldNit = NIT;
        return dsPDV1.WMS_SOCIOS[0];
    }

    /// <summary>
    /// Reports whether any customer has this NIT. It leaves the lookup result in WMS_SOCIOS,
    /// emptying the table when nothing matched.
    /// </summary>
    public bool ExisteCliente (string NIT)
    {
        QueryParams pm = new QueryParams();
        dsPDV1.WMS_SOCIOS.Clear();
        pm.AddReplaceParam("NIT", NIT);
        Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, pm, "CustomerByNIT"), dsPDV1);
        if (dsPDV1.WMS_SOCIOS.Rows.Count == 0)
        {
            return false;
        }
        else
              return true;
    }
    /// <summary>
    /// Loads the customer for the NIT into doc when found; otherwise offers to create one.
    /// </summary>
    public void CrearCliente (string NIT)
    {
        QueryParams pm = new QueryParams();
        dsPDV1.WMS_SOCIOS.Clear();
        pm.AddReplaceParam("NIT", NIT);

        dsPDV1.WMS_SOCIOS.Clear();
        Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.WMS_SOCIOS.TableName, pm, "CustomerByNIT"), dsPDV1);
        if (dsPDV1.WMS_SOCIOS.Rows.Count == 0)
        {
            DialogResult dsResultado = CApp.ShowMessage("Cliente no existe. ¿Desea crearlo?", "Datos del Cliente", true, true);
            if (dsResultado == DialogResult.OK)
            {
                // Creation needs the NewCustomer permission. Without it, the fields are locked and
                // cleared just as when the operator declines.
                if (CApp.ValidateAccess("NewCustomer", "Clientes"))
                {
                    enableAllEditors(false);
                    doc = (cDatosDocumento)cDatosDocumentoBindingSource.Current;
                    // With the table emptied by the failed lookup, GetCustomer cannot hit its
                    // cache. It therefore builds a new row from the NIT box text, which LoadObject
                    // then shows.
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
            DsPDV.WMS_SOCIOSRow rw = dsPDV1.WMS_SOCIOS[0];
            LoadObject(null, rw);
        }
    }

    /// <summary>
    /// Despite the name, state is applied straight to ReadOnly: true locks every listed editor and
    /// false unlocks them. The NIT box is not in the list, so it stays editable either way.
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
        // On unlock, the customer code editor stays read-only unless the user has TDA_CustomerCode
        // access.
        if (!state)
            codigoTextEdit.Properties.ReadOnly = !CApp.GetAccess("TDA_CustomerCode");
    }

    /// <summary>
    /// Resolves the customer through GetCustomer, using the NIT box when sender is null or
    /// otherwise the sending ButtonEdit's text, and loads the row into doc.
    /// </summary>
    private void GetCustomerData(object sender, KeyEventArgs e)
    {
        DsPDV.WMS_SOCIOSRow row;
        if (sender == null)
            row = GetCustomer(nitButtonEdit.Text);
        else
            row = GetCustomer(((DevExpress.XtraEditors.ButtonEdit)sender).Text);
        LoadObject(null, row);
        // && binds tighter than ||, so Enter moves focus whatever the modifiers, while Tab does so
        // only without modifiers. Example: Shift+Tab does not jump to the customer name.
        if (e != null && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab && e.Modifiers == Keys.None))
            clienteButtonEdit.Focus();
    }
    private void repNIT_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Saving requires a loaded customer row. The form closes with OK only when saveData reports
    /// success, and otherwise stays open.
    /// </summary>
    private void btnAceptar_Click(object sender, EventArgs e)
    {
        if (dsPDV1.WMS_SOCIOS.Count > 0)
        {
          if (saveData())
            DialogResult = DialogResult.OK;
      }
      else
        CApp.ShowMessage("Ingrese un cliente", "Datos del Documento");
    }
  }
}
