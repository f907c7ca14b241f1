/*
 * Builds the report in code. A header holds the document's number, date, client and NIT, followed
 * by a fixed column heading. A 25-high detail row repeats for each row of
 * TDA_V_REP_DET_DOCUMENTOS. A footer holds the total, the notes and the user's name. All labels
 * bind to one DsReports instance that is also the report's DataSource.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using RallaTor.Model.Reports;

namespace RallaTor.Reports.BaseReports
{
    /// <summary>
    /// Base report of a printed document (invoice, credit note, quotation), named by BASE_FORMATO in
    /// WMS_V_POSDOCTOS: the heading of TDA_V_REP_DOCUMENTOS, one line a row of TDA_V_REP_DET_DOCUMENTOS
    /// and the user of WMS_USUARIOS. XRBase fills the tables its labels are bound to.
    /// </summary>
    public class XRDocumento : XtraReport
    {
        private DsReports dsReports1;
        private ReportHeaderBand reportHeader;
        private XRLabel lblDocumento;
        private XRLabel lblFecha;
        private XRLabel lblCliente;
        private XRLabel lblNit;
        private XRLabel lblEncabezado;
        private DetailBand detail;
        private XRLabel lblCantidad;
        private XRLabel lblDescripcion;
        private XRLabel lblPrecio;
        private XRLabel lblTotalLinea;
        private ReportFooterBand reportFooter;
        private XRLabel lblTotal;
        private XRLabel lblObservaciones;
        private XRLabel lblUsuario;

        public XRDocumento()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dsReports1 = new DsReports();
            this.reportHeader = new ReportHeaderBand();
            this.lblDocumento = Label("lblDocumento", 0, 0, 650, "Documento: {0}", "TDA_V_REP_DOCUMENTOS.NO_DOCUMENTO");
            this.lblFecha = Label("lblFecha", 0, 25, 650, "Fecha: {0:dd/MM/yyyy}", "TDA_V_REP_DOCUMENTOS.FECHA_EMISION");
            this.lblCliente = Label("lblCliente", 0, 50, 650, "Cliente: {0}", "TDA_V_REP_DOCUMENTOS.NOMBRE");
            this.lblNit = Label("lblNit", 0, 75, 650, "NIT: {0}", "TDA_V_REP_DOCUMENTOS.NIT");
            this.lblEncabezado = Label("lblEncabezado", 0, 110, 650, null, null);
            this.lblEncabezado.Text = "Cantidad    Descripción    Precio    Total";
            this.reportHeader.Controls.AddRange(new XRControl[] { lblDocumento, lblFecha, lblCliente, lblNit, lblEncabezado });
            this.reportHeader.Height = 140;

            this.detail = new DetailBand();
            this.lblCantidad = Label("lblCantidad", 0, 0, 90, "{0:0.00}", "TDA_V_REP_DET_DOCUMENTOS.CANTIDAD");
            this.lblDescripcion = Label("lblDescripcion", 100, 0, 300, null, "TDA_V_REP_DET_DOCUMENTOS.DESCRIPCION");
            this.lblPrecio = Label("lblPrecio", 410, 0, 110, "{0:0.00}", "TDA_V_REP_DET_DOCUMENTOS.PRECIO_UNITARIO");
            this.lblTotalLinea = Label("lblTotalLinea", 530, 0, 120, "{0:0.00}", "TDA_V_REP_DET_DOCUMENTOS.TOTAL");
            this.detail.Controls.AddRange(new XRControl[] { lblCantidad, lblDescripcion, lblPrecio, lblTotalLinea });
            this.detail.Height = 25;

            this.reportFooter = new ReportFooterBand();
            this.lblTotal = Label("lblTotal", 0, 10, 650, "Total: {0:0.00}", "TDA_V_REP_DOCUMENTOS.TOTAL");
            this.lblObservaciones = Label("lblObservaciones", 0, 35, 650, null, "TDA_V_REP_DOCUMENTOS.OBSERVACIONES");
            this.lblUsuario = Label("lblUsuario", 0, 60, 650, "Atendido por: {0}", "WMS_USUARIOS.NOMBRE");
            this.reportFooter.Controls.AddRange(new XRControl[] { lblTotal, lblObservaciones, lblUsuario });
            this.reportFooter.Height = 90;

            this.Bands.AddRange(new XRControl[] { reportHeader, detail, reportFooter });
            this.DataSource = this.dsReports1;
            this.DataMember = "TDA_V_REP_DET_DOCUMENTOS";
            this.Font = new Font("DejaVu Sans", 9F);
        }

        /// <summary>
        /// Places a label 25 high at (x, y) with the given width and binds its Text to the
        /// table.column in dataMember of dsReports1 through format. Because it reads dsReports1,
        /// that dataset must be created before the first call.
        /// </summary>
        private XRLabel Label(string name, int x, int y, int width, string format, string dataMember)
        {
            XRLabel label = new XRLabel();
            label.Name = name;
            label.Location = new Point(x, y);
            label.Size = new Size(width, 25);
            // A null dataMember leaves the label unbound, as for lblEncabezado, whose literal text
            // is set after the call.
            if (dataMember != null)
                label.DataBindings.Add(new XRBinding("Text", this.dsReports1, dataMember, format));
            return label;
        }
    }
}
