/*
 * Loads the current order of the main point-of-sale form into one editable cDatosDocumento so its
 * customer and document data can be edited. Init runs the setup in a fixed order: it clears the
 * previous data, restores the layout, sets input masks and points dsPDV1 at the order's DataSet.
 * Next it fills the lookup lists, then copies the customer row and the first document row into doc
 * through LoadObject. An order with no customer instead gets the current user as salesperson when
 * that user is one. The editors show doc's values only after the binding source is reset.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using RallaTor.GUI;
using RallaTor.Model.General;
using RallaTor.Model.PDV;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The customer and document data of the order on frmMainPOS (F3). The form edits the order's own
    /// DsPedido: the customer row of WMS_SOCIOS and the first row of WMS_DOCUMENTOS, through one
    /// cDatosDocumento bound to the editors.
    /// </summary>
    public partial class FrmDatosProducto : RallaTor.GUI.FormBases.frmBase
    {
        #region Private Fields

        /// <summary>
        /// The single item of cDatosDocumentoBindingSource; Init recreates it on every call, so it
        /// always describes the order loaded last.
        /// </summary>
        private cDatosDocumento doc;
        private string oldVendor;
        /// <summary>
        /// The NIT as shown in its editor right after a customer was loaded; Init leaves it
        /// untouched when the order has no customer row.
        /// </summary>
        private string oldNit;

        /// <summary>
        /// Set only at the very end of Init, after the editors already hold the loaded data.
        /// </summary>
        private bool verificaCliente;

        /// <summary>
        /// Non-zero while the loaded customer is the final consumer (Restriccion_edit_cf), whose data
        /// is read-only. Static, as in frmAsignarClienteFEAsociaciones.
        /// </summary>
        public static int validar_cf = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls; no order data is read until Init runs.
        /// </summary>
        public FrmDatosProducto()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Init Methods

        /// <summary>
        /// Loads the order of frmMainPOS: its customer and document data, or, for an order without
        /// customer, preselects the salesperson when the user is one. frmMainPOS keeps one instance
        /// and calls Init before each ShowDialog.
        /// </summary>
        public void Init()
        {
            base.Init(null);

            // The customer code can be edited only with the TDA_CustomerCode access right.
            codigoTextEdit.Properties.ReadOnly = CApp.GetAccess("TDA_CustomerCode") == false;

            // Clearing the invoice-customer name and the binding source keeps a reused instance
            // from showing the previous order; after the AddNew below, doc is the only item, at
            // index 0.
            beSocioFactura.EditValue = null;
            cDatosDocumentoBindingSource.Clear();
            try
            {
                // A missing or unreadable layout file leaves the designer layout in use.
                layoutControl1.RestoreLayoutFromXml(CApp.ExeDir + "DatosDocumento.xml");
            }
            catch { }

            // Masks are set before any value is bound, so the loaded values are shown through the
            // masks.
            setRegularExpressions();

            // The form works on the order's own DataSet, so that what it saves is what frmMainPOS
            // shows and bills.
            dsPDV1 = Program.FrmMainPos.DsPedido;

            cDatosDocumentoBindingSource.AddNew();
            doc = (cDatosDocumento)cDatosDocumentoBindingSource.Current;

            // The lookup tables are cleared and merged into dsPDV1, which is now the order's own
            // DataSet, so this step must follow the assignment above.
            LoadLookupData();

            // An order counts as having a customer only when it has a document row whose SOCIO is
            // not null; an order with no document rows, or with a null SOCIO, takes the
            // salesperson branch.
            if (dsPDV1.WMS_DOCUMENTOS.Count > 0 && dsPDV1.WMS_DOCUMENTOS[0]["SOCIO"] != DBNull.Value)
            {
                DsPDV.WMS_DOCUMENTOSRow pedido = dsPDV1.WMS_DOCUMENTOS[0];
                GetCurrentCustomer(pedido);

                // With no customer row, doc keeps its fresh defaults and oldNit keeps its previous
                // value.
                if (dsPDV1.WMS_SOCIOS.Count > 0)
                {
                    LoadObject(pedido, dsPDV1.WMS_SOCIOS[0]);
                    // LoadObject has already pushed doc into the bound editors, so the text read
                    // here is the NIT just loaded.
                    oldNit = nitButtonEdit.Text;
                    cDatosDocumentoBindingSource.ResetCurrentItem();
                }
            }
            else
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                // "S" marks a user who is a salesperson.
                if (Helpers.ObjToStr(CApp.bll.GetSingleValue("EsUsuarioVendedor", qp, "PDV")) == "S")
                    doc.Vendedor = CApp.usuario;
                // Without this reset the salesperson editor would not show the Vendedor value
                // assigned above.
                cDatosDocumentoBindingSource.ResetCurrentItem();
            }

            // Only after all loading is done.
            verificaCliente = true;

            // Translation runs last, after the restored layout and masks are in place.
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// Both overloads go to the same static SetMask; a ButtonEdit is a TextEdit, so they share
        /// one path.
        /// </summary>
        private void setRegEx(ButtonEdit be, string regex)
        {
            SetMask(be, regex);
        }

        private void setRegEx(TextEdit be, string regex)
        {
            SetMask(be, regex);
        }

        /// <summary>A RegEx mask limits what can be typed; a pattern the program did not load leaves the editor free.</summary>
        private static void SetMask(TextEdit be, string regex)
        {
            // When the pattern is null or empty, whatever mask the editor already has stays as it
            // is.
            if (string.IsNullOrEmpty(regex))
                return;
            // The mask type is set to RegEx before the pattern is assigned, so the pattern is read
            // as a regular expression.
            be.Properties.Mask.MaskType = MaskType.RegEx;
            be.Properties.Mask.EditMask = regex;
        }

        /// <summary>
        /// Establece las expresiones regulares para las mascaras de marcados.
        /// </summary>
        private void setRegularExpressions()
        {
            // The phone, address, card and general fields each share one pattern from Program, so
            // changing a pattern there changes every editor that uses it.
            setRegEx(this.nitButtonEdit, Program.regexNit);
            setRegEx(this.telefonoTextEdit, Program.regexTelefono);
            setRegEx(this.telefonoOficinaTextEdit, Program.regexTelefono);
            setRegEx(this.celularTextEdit, Program.regexTelefono);
            setRegEx(this.direccionOficinaTextEdit, Program.regexDireccion);
            setRegEx(this.direccionTextEdit, Program.regexDireccion);
            setRegEx(this.correoElectronicoTextEdit, Program.regexEmail);
            setRegEx(this.clienteButtonEdit, Program.regexDefault);
            setRegEx(this.codigoTextEdit, Program.regexDefault);
            setRegEx(this.conyugueTextEdit, Program.regexDefault);
            setRegEx(this.razonSocialTextEdit, Program.regexDefault);
            setRegEx(this.txtCustom1, Program.regexDefault);
            setRegEx(this.txtCustom2, Program.regexDefault);
            setRegEx(this.txtCustom3, Program.regexDefault);
            setRegEx(this.txtCustom4, Program.regexDefault);
            setRegEx(this.txtCustom5, Program.regexDefault);
            setRegEx(this.txtCustom6, Program.regexDefault);
            setRegEx(this.txtCustom7, Program.regexDefault);
            setRegEx(this.txtCustom8, Program.regexDefault);
            setRegEx(this.txtCustom9, Program.regexDefault);
            setRegEx(this.txtRegistroFiscal, Program.regexDefault);
            setRegEx(this.tarjetaTextEdit, Program.regexTarjeta);
            setRegEx(this.txtTarjeta1, Program.regexTarjeta);
            setRegEx(this.txtTarjeta2, Program.regexTarjeta);
            setRegEx(this.txtCiudad, Program.regexDefault);
            setRegEx(this.txtBlock, Program.regexDefault);
            setRegEx(this.txtCalle, Program.regexDefault);
        }

        /// <summary>
        /// Loads the drop-down lists: salespeople, states, the reference codes and the five customer
        /// classifications.
        /// </summary>
        private void LoadLookupData()
        {
            // Each lookup table is emptied before the merge so that calling Init again does not
            // add duplicate rows.
            dsPDV1.VENDEDORES.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.VENDEDORES.TableName), dsPDV1);
            // Both salesperson editors use the same VENDEDORES table, so a single load serves
            // both.
            vendedorLookUpEdit.Properties.DataSource = dsPDV1.VENDEDORES;
            vendedorAsignadoLookUpEdit.Properties.DataSource = dsPDV1.VENDEDORES;

            dsGeneral1.SBOEstados.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsGeneral1.GetType(), dsGeneral1.SBOEstados.TableName), dsGeneral1);
            lueEstado.Properties.DataSource = dsGeneral1.SBOEstados;

            // One QueryParams is reused for every domain; fillLookup clears it first, so a domain
            // never carries over to the next call.
            QueryParams qp = new QueryParams();
            fillLookup(qp, "OCUPACION", ref dsOcupacion);
            fillLookup(qp, "SEXO", ref dsSexo);
            fillLookup(qp, "ESTADOCIVIL", ref dsEstadoCivil);
            fillLookup(qp, "TIPO CLIENTE", ref dsTipoProveedor);
            fillLookup(qp, "FORMATO NOTA CREDITO", ref dsFormatoNC);
            fillLookup(qp, "TIPO FACTURA' AND RV_MPCC02 = 'X", ref dsTipoFactura);

            dsPDV1.Clasificacion1.Clear();
            dsPDV1.Clasificacion2.Clear();
            dsPDV1.Clasificacion3.Clear();
            dsPDV1.Clasificacion4.Clear();
            dsPDV1.Clasificacion5.Clear();
            // One request fetches all five classification tables, each of which was emptied just
            // above.
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), new string[] {
                dsPDV1.Clasificacion1.TableName,
                dsPDV1.Clasificacion2.TableName,
                dsPDV1.Clasificacion3.TableName,
                dsPDV1.Clasificacion4.TableName,
                dsPDV1.Clasificacion5.TableName }), dsPDV1);
            lueClas1.Properties.DataSource = dsPDV1.Clasificacion1;
            lueClas2.Properties.DataSource = dsPDV1.Clasificacion2;
            lueClas3.Properties.DataSource = dsPDV1.Clasificacion3;
            lueClas4.Properties.DataSource = dsPDV1.Clasificacion4;
            lueClas5.Properties.DataSource = dsPDV1.Clasificacion5;
        }

        /// <summary>Fills dsLookup with the reference codes of the domain, replacing what it held.</summary>
        private void fillLookup(QueryParams qp, string pDomain, ref CgRefCodes dsLookup)
        {
            // Without this Clear, parameters left from the previous domain would go into this
            // query.
            qp.Clear();
            qp.AddReplaceParam("RV_DOMAIN", pDomain);
            dsLookup.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsLookup.GetType(), dsLookup.DOMAINS.TableName, qp), dsLookup);
        }

        #endregion Init Methods

        #region Private Member Functions

        /// <summary>
        /// Returns null only for a null reference; a DBNull value is not tested, so it comes back
        /// as the result of DBNull.ToString().
        /// </summary>
        private string LoadObjectField(object fieldData)
        {
            if (fieldData != null)
                return fieldData.ToString();
            return null;
        }

        /// <summary>
        /// Null and DBNull both give null; any other value goes through Convert.ToDecimal, so an
        /// integer 3 becomes 3m, while a value Convert cannot read throws.
        /// </summary>
        private decimal? LoadObjectDecimalField(object fieldData)
        {
            if (fieldData != null && fieldData != DBNull.Value)
                return (decimal?)Convert.ToDecimal(fieldData);
            return null;
        }

        /// <summary>
        /// Null and DBNull both give null; any other value goes through Convert.ToDateTime, which
        /// throws on a value it cannot convert.
        /// </summary>
        private DateTime? LoadObjectDateTimeField(object fieldData)
        {
            if (fieldData != null && fieldData != DBNull.Value)
                return (DateTime?)Convert.ToDateTime(fieldData);
            return null;
        }

        /// <summary>
        /// Copies the customer row and then, when there is one, the document row into doc; the
        /// document's values win where both have one.
        /// </summary>
        private void LoadObject(DsPDV.WMS_DOCUMENTOSRow pedido, DsPDV.WMS_SOCIOSRow cliente)
        {
            // Customer fields come first so that the document fields below can overwrite the ones
            // they share.
            doc.AceptarCheque = LoadObjectField(cliente["ACEPTAR_CHEQUE"]);
            doc.Celular = LoadObjectField(cliente["CELULAR"]);
            doc.Clasificacion1 = LoadObjectDecimalField(cliente["CLAS1"]);
            doc.Clasificacion2 = LoadObjectDecimalField(cliente["CLAS2"]);
            doc.Clasificacion3 = LoadObjectDecimalField(cliente["CLAS3"]);
            doc.Clasificacion4 = LoadObjectDecimalField(cliente["CLAS4"]);
            doc.Clasificacion5 = LoadObjectDecimalField(cliente["CLAS5"]);
            doc.Cliente = LoadObjectField(cliente["NOMBRE"]);
            doc.Codigo = LoadObjectField(cliente["SOCIO_ALTERNO"]);
            doc.Conyugue = LoadObjectField(cliente["CONYUGUE"]);
            doc.CorreoElectronico = LoadObjectField(cliente["EMAIL"]);
            doc.Custom0 = LoadObjectField(cliente["CUSTOM0"]);
            doc.Custom1 = LoadObjectField(cliente["CUSTOM1"]);
            doc.Custom2 = LoadObjectField(cliente["CUSTOM2"]);
            doc.Custom3 = LoadObjectField(cliente["CUSTOM3"]);
            doc.Custom4 = LoadObjectField(cliente["CUSTOM4"]);
            doc.Custom5 = LoadObjectField(cliente["CUSTOM5"]);
            doc.Custom6 = LoadObjectField(cliente["CUSTOM6"]);
            doc.Custom7 = LoadObjectField(cliente["CUSTOM7"]);
            doc.Custom8 = LoadObjectField(cliente["CUSTOM8"]);
            doc.Custom9 = LoadObjectField(cliente["CUSTOM9"]);
            doc.Direccion = LoadObjectField(cliente["DIRECCION1"]);
            doc.DireccionOficina = LoadObjectField(cliente["DIRECCION_OFICINA"]);
            doc.EstadoCivil = LoadObjectField(cliente["ESTADO_CIVIL"]);
            doc.FechaAniversario = LoadObjectDateTimeField(cliente["FECHA_ANIVERSARIO"]);
            doc.FechaNacimiento = LoadObjectDateTimeField(cliente["FECHA_NACIMIENTO"]);
            doc.Nit = LoadObjectField(cliente["NIT"]);
            doc.NumeroHijos = LoadObjectDecimalField(cliente["HIJOS"]);
            doc.ObservacionesCliente = LoadObjectField(cliente["OBSERVACIONES"]);
            doc.Ocupacion = LoadObjectField(cliente["OCUPACION"]);
            doc.RazonSocial = LoadObjectField(cliente["NOMBRE_COMERCIAL"]);
            doc.Region = LoadObjectDecimalField(cliente["REGION1"]);
            doc.DescRegion = LoadObjectField(cliente["DESC_REGION1"]);
            doc.RegistroFiscal = LoadObjectField(cliente["RFC"]);
            doc.Sexo = LoadObjectField(cliente["SEXO"]);
            doc.Tarjeta = LoadObjectField(cliente["TARJETA"]);
            doc.Tarjeta1 = LoadObjectField(cliente["TARJETA1"]);
            doc.Tarjeta2 = LoadObjectField(cliente["TARJETA2"]);
            doc.Telefono = LoadObjectField(cliente["TELEFONOS"]);
            doc.TelefonoOficina = LoadObjectField(cliente["TELEFONO_OFICINA"]);
            // Set from the customer here, then replaced by the document's SOCIO whenever pedido is
            // given.
            doc.Socio = LoadObjectDecimalField(cliente["SOCIO"]);
            doc.TipoFactura = LoadObjectField(cliente["TIPO_FACTURA"]);
            doc.VencimientoTarjeta = LoadObjectDateTimeField(cliente["VENCIMIENTO_TARJETA"]);
            doc.CodigoPostal = LoadObjectField(cliente["CODIGO_POSTAL"]);
            doc.Impuesto = LoadObjectDecimalField(cliente["IMPUESTO"]);
            doc.VendedorAsignado = LoadObjectField(cliente["VENDEDOR_ASIGNADO"]);
            doc.TipoProveedor = LoadObjectField(cliente["TIPO_PROVEEDOR"]);
            doc.FormatoNotaCredito = LoadObjectField(cliente["FORMATO_NOTA_CREDITO"]);
            doc.Estado = LoadObjectField(cliente["ESTADO"]);
            doc.Ciudad = LoadObjectField(cliente["CIUDAD"]);
            doc.Block = LoadObjectField(cliente["BLOCK"]);
            doc.Calle = LoadObjectField(cliente["CALLE"]);
            doc.Disponible = LoadObjectDecimalField(cliente["DISPONIBLE"]);
            doc.Limite_credito = LoadObjectDecimalField(cliente["LIMITE_CREDITO"]);
            doc.Puntos = LoadObjectDecimalField(cliente["PUNTOS"]);

            // When pedido is null, doc holds only customer data and the invoice-customer name
            // keeps the null set in Init.
            if (pedido != null)
            {
                doc.DireccionEntregaProducto = LoadObjectField(pedido["DIRECCION1"]);
                doc.DireccionCobro = LoadObjectField(pedido["DIRECCION2"]);
                doc.DireccionEntregaFactura = LoadObjectField(pedido["DIRECCION3"]);
                doc.FechaCobro = LoadObjectDateTimeField(pedido["FECHA_VENCIMIENTO"]);
                doc.ObservacionesDocumento = LoadObjectField(pedido["OBSERVACIONES"]);
                doc.RegionDirEntregaProd = LoadObjectDecimalField(pedido["REGION1"]);
                doc.RegionDirCobro = LoadObjectDecimalField(pedido["REGION2"]);
                doc.RegionDirEntregaFactura = LoadObjectDecimalField(pedido["REGION3"]);
                doc.Socio = LoadObjectDecimalField(pedido["SOCIO"]);
                doc.SocioFactura = LoadObjectDecimalField(pedido["SOCIO_FACTURA"]);
                // The name of the invoice customer is shown beside the order's customer.
                if (doc.SocioFactura.HasValue)
                {
                    QueryParams qp = new QueryParams();
                    qp.AddReplaceParam("SOCIO", doc.SocioFactura.ToString());
                    // Emptied first, so a name left from an earlier order is never shown.
                    DsSocioFactura.WMS_SOCIOS.Clear();
                    Helpers.Merge(CApp.bll.getTypedDataSet(DsSocioFactura.GetType(),
                        DsSocioFactura.WMS_SOCIOS.TableName, qp, "FillBySocio"), DsSocioFactura);
                    // When no row comes back, beSocioFactura keeps the null set at the start of
                    // Init.
                    if (DsSocioFactura.WMS_SOCIOS.Count > 0)
                        beSocioFactura.EditValue = DsSocioFactura.WMS_SOCIOS[0].NOMBRE;
                }
                doc.TipoEntrega = LoadObjectDecimalField(pedido["TIPO_ENTREGA"]);
                doc.FechaEntrega = LoadObjectDateTimeField(pedido["FECHA_ENTREGA"]);
                // The salesperson comes from the document's USUARIO1; this replaces any value doc
                // already had.
                doc.Vendedor = LoadObjectField(pedido["USUARIO1"]);
            }

            // Index 0 is doc, because Init cleared the binding source and added exactly one item;
            // the reset makes the bound editors show the copied values.
            cDatosDocumentoBindingSource.ResetItem(0);
        }

        #endregion Private Member Functions
    }
}
