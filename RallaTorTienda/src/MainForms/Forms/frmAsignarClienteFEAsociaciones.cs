/*
 * Builds a form that shows a customer's data, and the document's delivery and billing data,
 * through a single cDatosDocumento object held in a binding source. A caller puts its DsPDV into
 * DsPedido before calling Init, because Init points dsPDV1 at that dataset and then writes lookup
 * tables into it. Init restores the saved layout and applies input masks. It then creates the
 * bound object and fills the vendor, state, reference-code and classification lists through
 * CApp.bll. Last, it either copies the first customer row and the first document row into the
 * object with LoadObject, or, when there is no document, makes the current user the seller if the
 * back end reports that user as a seller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RallaTor.GUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using RallaTor.Model.General;
using DevExpress.XtraEditors.Controls;
using RallaTor.Model.PDV;
using RallaTor.Model;
using RallaTor.Utils;
using RallaTor.Model.BusinessObjects.PDV;
using DevExpress.XtraReports.Parameters;
using RallaTor.Resources.PDV;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Mask;
using LARO.POS.Forms;

namespace RallaTor.Tienda.MainForms.Forms{
    public partial class frmAsignarClienteFEAsociaciones : RallaTor.GUI.FormBases.frmBase
    {
        #region Private Fields

        /// <summary>
        /// The one item in cDatosDocumentoBindingSource, taken from Current right after AddNew in
        /// Init; LoadObject writes into it and then refreshes the binding.
        /// </summary>
        private cDatosDocumento doc;
        private string oldVendor;
        private string oldNit;

        /// <summary>
        /// Keeps its default false until the last step of Init, so it is true only once the form's
        /// data has been loaded.
        /// </summary>
        private bool verificaCliente;

        /// <summary>
        /// Static, so a single value is shared by every instance of this form rather than kept per
        /// window.
        /// </summary>
        public static int validar_cf = 0;
        public int conteo_warnings = 0;
        #endregion

        #region Public Properties
        /// <summary>
        /// The caller's dataset. Init makes dsPDV1 point at this same object, so vendor and
        /// classification rows loaded by LoadLookupData are merged into the caller's dataset as
        /// well.
        /// </summary>
        public DsPDV DsPedido;
        #endregion

        #region Controls
        private PanelControl pnCaption;
        private PanelControl pnArea;
        private PanelControl pnButtons;
        private System.Windows.Forms.Label lbCaption;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;
        private DsPDV dsPDV1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage pgGenerales;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlGroup layoutControlGroup7;
        private LookUpEdit lueClas5;
        private LookUpEdit lueClas4;
        private LookUpEdit lueClas3;
        private LookUpEdit lueClas2;
        private LookUpEdit lueClas1;
        private TextEdit txtRegistroFiscal;
        private LookUpEdit lueTipoFactura;
        private DateEdit datVencimiento;
        private TextEdit txtTarjeta2;
        private TextEdit txtTarjeta1;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem29;
        private LayoutControlItem layoutControlItem30;
        private LayoutControlItem layoutControlItem31;
        private TextEdit txtCustom9;
        private TextEdit txtCustom8;
        private TextEdit txtCustom7;
        private TextEdit txtCustom6;
        private TextEdit txtCustom5;
        private TextEdit txtCustom4;
        private TextEdit txtCustom3;
        private TextEdit txtCustom2;
        private TextEdit txtCustom1;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem35;
        private LayoutControlItem layoutControlItem36;
        private LayoutControlItem layoutControlItem37;
        private LayoutControlItem layoutControlItem38;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem41;
        /// <summary>
        /// Holds exactly one cDatosDocumento, created by AddNew in Init after Clear; ResetItem(0)
        /// and ResetCurrentItem on it push changes in doc to the bound editors.
        /// </summary>
        private BindingSource cDatosDocumentoBindingSource;
        private LookUpEdit vendedorLookUpEdit;
        private LayoutControlItem layoutControlItem42;
        private ButtonEdit nitButtonEdit;
        private LayoutControlItem layoutControlItem43;
        private ButtonEdit clienteButtonEdit;
        private LayoutControlItem layoutControlItem2;
        private TextEdit correoElectronicoTextEdit;
        private LayoutControlItem layoutControlItem3;
        private TextEdit direccionTextEdit;
        private TextEdit celularTextEdit;
        private TextEdit telefonoTextEdit;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private ButtonEdit regionButtonEdit;
        private LayoutControlItem layoutControlItem7;
        private TextEdit direccionOficinaTextEdit;
        private TextEdit telefonoOficinaTextEdit;
        private TextEdit descRegionTextEdit;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LookUpEdit estadoCivilLookUpEdit;
        private DateEdit fechaNacimientoDateEdit;
        private LookUpEdit ocupacionLookUpEdit;
        private TextEdit razonSocialTextEdit;
        private TextEdit codigoTextEdit;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private MemoEdit observacionesClienteMemoEdit;
        private SpinEdit numeroHijosSpinEdit;
        private TextEdit conyugueTextEdit;
        private LookUpEdit sexoLookUpEdit;
        private DateEdit fechaAniversarioDateEdit;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        /// <summary>
        /// Reference-code datasets, each filled by fillLookup with the rows of one RV_DOMAIN.
        /// </summary>
        private CgRefCodes dsOcupacion;
        private CgRefCodes dsEstadoCivil;
        private CgRefCodes dsSexo;
        private CgRefCodes dsTipoFactura;
        private TextEdit tarjetaTextEdit;
        private LayoutControlItem layoutControlItem21;
        /// <summary>
        /// Holds the customer row fetched for the document's SOCIO_FACTURA, used only to show that
        /// customer's name in beSocioFactura.
        /// </summary>
        private DsPDV DsSocioFactura;
        private ButtonEdit beSocioFactura;
        private LayoutControlItem lciClienteFactura;
        private PanelControl panelControl1;
        private SimpleButton btnTeclado;
        private SimpleButton btnCF;
        private SimpleButton btnGrabar;
        private SimpleButton btnNuevo;
        private SimpleButton btnBuscar;
        private SimpleButton simpleButton1;
        private TextEdit codigoPostalTextEdit;
        private LookUpEdit vendedorAsignadoLookUpEdit;
        private SpinEdit impuestoSpinEdit;
        private LayoutControlItem layoutControlItem44;
        private LayoutControlItem layoutControlItem45;
        private LayoutControlItem layoutControlItem46;
        private CgRefCodes dsTipoProveedor;
        private LookUpEdit tipoProveedorLookUpEdit;
        private LayoutControlItem layoutControlItem47;
        private LookUpEdit formatoNotaCreditoLookUpEdit;
        private LayoutControlItem layoutControlItem48;
        private CgRefCodes dsFormatoNC;
        private TextEdit txtCiudad;
        private LayoutControlItem layoutControlItem1;
        private LookUpEdit lueEstado;
        private LayoutControlItem layoutControlItem49;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit txtCalle;
        private LayoutControlItem layoutControlItem51;
        private TextEdit txtBlock;
        private LayoutControlItem layoutControlItem50;
        /// <summary>
        /// Holds SBOEstados, the data source of lueEstado.
        /// </summary>
        private DsGeneral dsGeneral1;
        private LayoutControlGroup layoutControlGroup5;
        private EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.TextBox txtDisponible;
        private System.Windows.Forms.TextBox txtLimiteCredito;
        private LayoutControlItem lblLimitecredito;
        private LayoutControlItem lblDisponible;
        private TextEdit txtPuntos;
        private LayoutControlItem lblPuntos;
        private EmptySpaceItem emptySpaceItem3;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Init controls and binding sources
        /// </summary>
        public frmAsignarClienteFEAsociaciones()
        {
            // Designer setup runs first, so every control and dataset field exists before Init
            // uses them.
            InitializeComponent();
            
            // Starts as an empty dataset: if the caller never replaces it, WMS_DOCUMENTOS has no
            // rows and Init takes the default-seller branch instead of loading a customer.
            DsPedido = new DsPDV();
        }
        #endregion Constructor

        #region Init Methods
        /// <summary>
        /// Must run after DsPedido is set. Steps that depend on each other come in this order:
        /// masks, aliasing dsPDV1, creating doc, loading lookups, then copying row data into doc.
        /// </summary>
        public override void Init(object[] pArgs)
        {
            // Lets frmBase do its own handling of the arguments before this form sets up its
            // controls.
            base.Init(pArgs);

            // The customer-code editor is editable only when the current user has the
            // TDA_CustomerCode access right; otherwise it is read-only.
            codigoTextEdit.Properties.ReadOnly = CApp.GetAccess("TDA_CustomerCode") == false;

            //limpiar
            beSocioFactura.EditValue = null;
            //inicializar layout
            cDatosDocumentoBindingSource.Clear();
            // The empty catch swallows any error from reading the layout file, such as a missing
            // or malformed DatosDocumento.xml, and leaves the designer layout in place.
            try
            {
                layoutControl1.RestoreLayoutFromXml(CApp.ExeDir + "DatosDocumento.xml");
            }
            catch { }
            
            // Masks are set before any values reach the editors.
            setRegularExpressions();

            // Replaces the designer's dataset instance with the caller's, so everything below
            // reads from and writes to DsPedido.
            dsPDV1 = DsPedido;

            // The earlier Clear makes this new item the only one, at index 0, which LoadObject's
            // ResetItem(0) relies on.
            cDatosDocumentoBindingSource.AddNew();
            doc = (cDatosDocumento)cDatosDocumentoBindingSource.Current;

            // Has to follow the dsPDV1 assignment, since it clears and fills tables in dsPDV1.
            LoadLookupData();

            // Only the first document row is used, and below only the first customer row; any
            // further rows are ignored.
            if (dsPDV1.WMS_DOCUMENTOS.Count > 0)
            {
                DsPDV.WMS_DOCUMENTOSRow pedido = dsPDV1.WMS_DOCUMENTOS[0];
                GetCurrentCustomer(pedido);

                DsPDV.WMS_SOCIOSRow cliente = null;
                if (dsPDV1.WMS_SOCIOS.Count > 0)
                    cliente = dsPDV1.WMS_SOCIOS[0];
                // With no customer row LoadObject is skipped, so none of the document-row fields
                // are copied into doc either.
                if (cliente != null)
                {
                    LoadObject(pedido, cliente);
                    // Tells the bound editors that the current item changed, so they show the
                    // values LoadObject wrote.
                    cDatosDocumentoBindingSource.ResetCurrentItem();
                }
            }
            else
            {
                // The back-end query EsUsuarioVendedor receives the logged-in user as USUARIO; a
                // result of "S" after ObjToStr makes that user the document's seller.
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("USUARIO", CApp.usuario);
                if (Helpers.ObjToStr(CApp.bll.GetSingleValue("EsUsuarioVendedor", qp, "PDV")) == "S")
                    doc.Vendedor = CApp.usuario;
            }
            
            // Set only after all loading is done, so it is still false during the steps above.
            verificaCliente = true;

            // Translates the form's texts as the final step, after the layout has been restored
            // from XML.
            CApp.TraducirForm(this);
    }

        /// <summary>
        /// Overload for ButtonEdit editors: sets the mask type to RegEx, then assigns the pattern.
        /// </summary>
        private void setRegEx(ButtonEdit be, string regex)
        {
            be.Properties.Mask.MaskType = MaskType.RegEx;
            be.Properties.Mask.EditMask = regex;
        }

        /// <summary>
        /// Overload for TextEdit editors, with the same two steps as the ButtonEdit version.
        /// </summary>
        private void setRegEx(TextEdit be, string regex)
        {
            be.Properties.Mask.MaskType = MaskType.RegEx;
            be.Properties.Mask.EditMask = regex;
        }

        /// <summary>
        /// Establece las expresiones regulares para las mascaras de marcados.
        /// </summary>
        private void setRegularExpressions()
        {
            // All patterns come from static fields on Program. Phone fields share regexTelefono,
            // card fields share regexTarjeta, and free-text fields share regexDefault.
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
        /// Each table is cleared before it is merged, so a repeated Init replaces the rows instead
        /// of keeping earlier ones beside the new result. The lookup editors receive the filled
        /// tables as their DataSource.
        /// </summary>
        private void LoadLookupData()
        {
            dsPDV1.VENDEDORES.Clear();
            // getTypedDataSet is asked for the VENDEDORES table of a DsPDV-typed dataset, and the
            // result is merged into dsPDV1.
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.VENDEDORES.TableName), dsPDV1);
            vendedorLookUpEdit.Properties.DataSource = dsPDV1.VENDEDORES;
            // Both seller editors share one table, so they list the same vendors.
            vendedorAsignadoLookUpEdit.Properties.DataSource = dsPDV1.VENDEDORES;


            dsGeneral1.SBOEstados.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsGeneral1.GetType(), dsGeneral1.SBOEstados.TableName), dsGeneral1);
            lueEstado.Properties.DataSource = dsGeneral1.SBOEstados;

            // One QueryParams object is reused; fillLookup clears it before each call, so no
            // domain value carries over to the next lookup.
            RallaTor.Utils.QueryParams qp = new RallaTor.Utils.QueryParams();
            //carga de ocupacion
            fillLookup(qp, "OCUPACION", ref dsOcupacion);
            //carga de sexo
            fillLookup(qp, "SEXO", ref dsSexo);
            //carga de estado civil
            fillLookup(qp, "ESTADOCIVIL", ref dsEstadoCivil);
            //carga de TIPO DE proveedor
            fillLookup(qp, "TIPO CLIENTE", ref dsTipoProveedor);
            //carga FORMATO NOTA CREDITO
            fillLookup(qp, "FORMATO NOTA CREDITO", ref dsFormatoNC);
            fillLookup(qp, "TIPO FACTURA' AND RV_MPCC02 = 'X", ref dsTipoFactura);


            // All five classification tables are cleared first and then fetched in a single
            // getTypedDataSet call that names each table.
            dsPDV1.Clasificacion1.Clear();
            dsPDV1.Clasificacion2.Clear();
            dsPDV1.Clasificacion3.Clear();
            dsPDV1.Clasificacion4.Clear();
            dsPDV1.Clasificacion5.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(),
                dsPDV1.Clasificacion1.TableName,
                dsPDV1.Clasificacion2.TableName,
                dsPDV1.Clasificacion3.TableName,
                dsPDV1.Clasificacion4.TableName,
                dsPDV1.Clasificacion5.TableName), dsPDV1);
            lueClas1.Properties.DataSource = dsPDV1.Clasificacion1;
            lueClas2.Properties.DataSource = dsPDV1.Clasificacion2;
            lueClas3.Properties.DataSource = dsPDV1.Clasificacion3;
            lueClas4.Properties.DataSource = dsPDV1.Clasificacion4;
            lueClas5.Properties.DataSource = dsPDV1.Clasificacion5;
        }

        /// <summary>
        /// Clears qp, sets RV_DOMAIN to pDomain, empties the target dataset and merges in its
        /// DOMAINS rows for that domain. The ref parameter is never reassigned here; only the
        /// contents of the dataset change.
        /// </summary>
        private void fillLookup(RallaTor.Utils.QueryParams qp, string pDomain, ref CgRefCodes dsLookup)
        {
            qp.Clear();
            qp.AddReplaceParam("RV_DOMAIN", pDomain);
            dsLookup.Clear();
            Helpers.Merge(CApp.bll.getTypedDataSet(dsLookup.GetType(), (dsLookup.DOMAINS).TableName, qp), dsLookup);
        }
        #endregion Init Methods

        #region Private Member Functions
        
        /// <summary>
        /// Returns the value's ToString result, or null for a C# null. DBNull.Value is not null, so
        /// a database null comes back as DBNull's ToString result, an empty string, and not as null
        /// as in the two helpers below.
        /// </summary>
        private string LoadObjectField(object fieldData)
        {
            if (fieldData != null)
                return fieldData.ToString();
            return null;
        }

        /// <summary>
        /// Maps DBNull to null. Anything else goes through Convert.ToDecimal, so a boxed int 7
        /// gives 7m, and a plain C# null gives 0, because Convert.ToDecimal returns 0 for a null
        /// object.
        /// </summary>
        private decimal? LoadObjectDecimalField(object fieldData)
        {
            if (fieldData != DBNull.Value)
                return (decimal?)Convert.ToDecimal(fieldData);
            return null;
        }

        /// <summary>
        /// Maps DBNull to null. Anything else goes through Convert.ToDateTime, which returns
        /// DateTime.MinValue for a plain C# null.
        /// </summary>
        private DateTime? LoadObjectDateTimeField(object fieldData)
        {
            if (fieldData != DBNull.Value)
                return (DateTime?)Convert.ToDateTime(fieldData);
            return null;
        }

        /// <summary>
        /// Copies the customer row's columns into doc first, then the document row's columns if
        /// pedido is given, and finally refreshes the bound item. Text columns go through
        /// LoadObjectField, and numeric and date columns through the nullable helpers.
        /// </summary>
        private void LoadObject(DsPDV.WMS_DOCUMENTOSRow pedido, DsPDV.WMS_SOCIOSRow cliente)
        {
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
            // Provisional: when pedido is not null, the document's own SOCIO overwrites this value
            // further down.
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

            // Fields that belong to the document (addresses, regions, due and delivery dates,
            // seller) are read only from the document row.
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
                // Overwrites the customer row's SOCIO, so the document's value is the one kept.
                doc.Socio = LoadObjectDecimalField(pedido["SOCIO"]);
                doc.SocioFactura = LoadObjectDecimalField(pedido["SOCIO_FACTURA"]);
                // When the document names a billing customer, the code fetches that customer by
                // SOCIO using the FillBySocio query. It shows the name only if at least one row
                // comes back; otherwise beSocioFactura keeps the null value Init gave it.
                if (doc.SocioFactura.HasValue)
                {
                    RallaTor.Utils.QueryParams qp = new RallaTor.Utils.QueryParams();
                    qp.AddReplaceParam("SOCIO", doc.SocioFactura.ToString());
                    DsSocioFactura.WMS_SOCIOS.Clear();
                    Helpers.Merge(CApp.bll.getTypedDataSet(DsSocioFactura.GetType(),
                        DsSocioFactura.WMS_SOCIOS.TableName, qp, "FillBySocio"), DsSocioFactura);
                    if (DsSocioFactura.WMS_SOCIOS.Count > 0)
                        beSocioFactura.EditValue = DsSocioFactura.WMS_SOCIOS[0].NOMBRE;
                }
                doc.TipoEntrega = LoadObjectDecimalField(pedido["TIPO_ENTREGA"]);
                doc.FechaEntrega = LoadObjectDateTimeField(pedido["FECHA_ENTREGA"]);
                // The seller is read from the document's USUARIO1 column.
                doc.Vendedor = LoadObjectField(pedido["USUARIO1"]);
            }

            // Index 0 is the only item in the binding source (see Init), so this refreshes the
            // editors bound to doc.
            cDatosDocumentoBindingSource.ResetItem(0);
        }
        #endregion Private Member Functions
    }
}
