/*
 * Builds one 200-high detail band in code, printed for each row of TDA_V_IMPRESION_GARANTIAS. It
 * holds a fixed title and six labels stacked 25 apart, each bound to one column with its own
 * format, such as the date as dd/MM/yyyy.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using RallaTor.Model.Reports;

namespace RallaTor.Reports.BaseReports
{
    /// <summary>
    /// Base report of the warranty certificate of a product sold, named by BASE_FORMATO in WMS_V_POSDOCTOS
    /// (code CERG): one certificate a row of TDA_V_IMPRESION_GARANTIAS, each on its own page.
    /// </summary>
    public class XRGarantia : XtraReport
    {
        private DsRepGarantia dsRepGarantia1;
        private DetailBand detail;
        private XRLabel lblTitulo;
        private XRLabel lblGarantia;
        private XRLabel lblFactura;
        private XRLabel lblCliente;
        private XRLabel lblProducto;
        private XRLabel lblSerie;
        private XRLabel lblVence;

        public XRGarantia()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dsRepGarantia1 = new DsRepGarantia();
            this.detail = new DetailBand();
            this.lblTitulo = new XRLabel();
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Location = new Point(0, 0);
            this.lblTitulo.Size = new Size(650, 25);
            this.lblTitulo.Text = "CERTIFICADO DE GARANTÍA";
            this.detail.Controls.AddRange(new XRControl[] {
                lblTitulo,
                lblGarantia = Label("lblGarantia", 35, "Garantía: {0:0}", "TDA_V_IMPRESION_GARANTIAS.GARANTIA"),
                lblFactura = Label("lblFactura", 60, "Factura: {0}", "TDA_V_IMPRESION_GARANTIAS.FACTURA"),
                lblCliente = Label("lblCliente", 85, "Cliente: {0}", "TDA_V_IMPRESION_GARANTIAS.NOMBRE"),
                lblProducto = Label("lblProducto", 110, "Producto: {0}", "TDA_V_IMPRESION_GARANTIAS.DESCRIPCION"),
                lblSerie = Label("lblSerie", 135, "Serie: {0}", "TDA_V_IMPRESION_GARANTIAS.SERIE"),
                lblVence = Label("lblVence", 160, "Vence: {0:dd/MM/yyyy}", "TDA_V_IMPRESION_GARANTIAS.VENCIMIENTO") });
            this.detail.Height = 200;
            this.Bands.AddRange(new XRControl[] { detail });
            this.DataSource = this.dsRepGarantia1;
            this.DataMember = "TDA_V_IMPRESION_GARANTIAS";
            this.Font = new Font("DejaVu Sans", 9F);
        }

        /// <summary>
        /// Makes a 650-by-25 label at (0, y) whose Text is bound to dataMember of dsRepGarantia1.
        /// InitializeComponent creates that dataset before the first call.
        /// </summary>
        private XRLabel Label(string name, int y, string format, string dataMember)
        {
            XRLabel label = new XRLabel();
            label.Name = name;
            label.Location = new Point(0, y);
            label.Size = new Size(650, 25);
            label.DataBindings.Add(new XRBinding("Text", this.dsRepGarantia1, dataMember, format));
            return label;
        }
    }
}
