/*
 * Holds one customer's data and one document's data as plain nullable properties. The property
 * names follow the columns they mirror, so a rename here has to match the copying code and the
 * editor bindings.
 */
using System;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The customer and document data that the customer-data screens (FrmDatosProducto,
    /// frmAsignarClienteFEAsociaciones) edit: one object is bound to their editors through a
    /// BindingSource. The customer fields mirror the WMS_SOCIOS columns and the document fields the
    /// WMS_DOCUMENTOS columns that LoadObject copies in and SetCustomerData/setDocumentData copy back.
    /// Plain properties: the screens refresh the editors themselves (ResetItem) after changing them.
    /// </summary>
    public class cDatosDocumento
    {
        #region Cliente

        /// <summary>
        /// Nullable like every non-string property here, so a new object starts with all of them
        /// null and only the values actually copied in are set.
        /// </summary>
        public decimal? Socio { get; set; }
        public string Nit { get; set; }
        public string Cliente { get; set; }
        public string Codigo { get; set; }
        public string RazonSocial { get; set; }
        public string RegistroFiscal { get; set; }
        public string AceptarCheque { get; set; }
        public string Telefono { get; set; }
        public string TelefonoOficina { get; set; }
        public string Celular { get; set; }
        public string CorreoElectronico { get; set; }
        /// <summary>
        /// Each address follows the same pattern of text, numeric region and region description,
        /// both here and in the three document addresses.
        /// </summary>
        public string Direccion { get; set; }
        public string DireccionOficina { get; set; }
        public string CodigoPostal { get; set; }
        public string Estado { get; set; }
        public string Ciudad { get; set; }
        public string Block { get; set; }
        public string Calle { get; set; }
        public decimal? Region { get; set; }
        public string DescRegion { get; set; }
        public string EstadoCivil { get; set; }
        public string Sexo { get; set; }
        public string Ocupacion { get; set; }
        public string Conyugue { get; set; }
        public decimal? NumeroHijos { get; set; }
        public DateTime? FechaNacimiento { get; set; }
        public DateTime? FechaAniversario { get; set; }
        public string ObservacionesCliente { get; set; }
        /// <summary>
        /// Three card fields share a single expiry date, VencimientoTarjeta.
        /// </summary>
        public string Tarjeta { get; set; }
        public string Tarjeta1 { get; set; }
        public string Tarjeta2 { get; set; }
        public DateTime? VencimientoTarjeta { get; set; }
        public string TipoFactura { get; set; }
        public string TipoProveedor { get; set; }
        public string FormatoNotaCredito { get; set; }
        public decimal? Impuesto { get; set; }
        public string VendedorAsignado { get; set; }
        /// <summary>
        /// Five numbered classifications and ten numbered custom strings, each bound one by one;
        /// adding one means adding a property with the next number.
        /// </summary>
        public decimal? Clasificacion1 { get; set; }
        public decimal? Clasificacion2 { get; set; }
        public decimal? Clasificacion3 { get; set; }
        public decimal? Clasificacion4 { get; set; }
        public decimal? Clasificacion5 { get; set; }
        public string Custom0 { get; set; }
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string Custom3 { get; set; }
        public string Custom4 { get; set; }
        public string Custom5 { get; set; }
        public string Custom6 { get; set; }
        public string Custom7 { get; set; }
        public string Custom8 { get; set; }
        public string Custom9 { get; set; }
        public decimal? Limite_credito { get; set; }
        public decimal? Disponible { get; set; }
        public decimal? Puntos { get; set; }

        #endregion Cliente

        #region Documento

        public string Vendedor { get; set; }
        /// <summary>
        /// Kept separate from the customer's Socio, so the invoiced partner can differ from the
        /// customer shown.
        /// </summary>
        public decimal? SocioFactura { get; set; }
        public string DireccionEntregaProducto { get; set; }
        public decimal? RegionDirEntregaProd { get; set; }
        public string DescRegionDirEntregaProd { get; set; }
        public string DireccionCobro { get; set; }
        public decimal? RegionDirCobro { get; set; }
        public string DescRegionDirCobro { get; set; }
        public string DireccionEntregaFactura { get; set; }
        public decimal? RegionDirEntregaFactura { get; set; }
        public string DescRegionDirEntregaFactura { get; set; }
        public DateTime? FechaCobro { get; set; }
        public string ObservacionesDocumento { get; set; }
        public decimal? TipoEntrega { get; set; }
        public DateTime? FechaEntrega { get; set; }

        #endregion Documento
    }
}
