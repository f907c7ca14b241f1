/*
 * Builds one 150-high detail band in code, repeated for each row of TDA_V_VALES. It holds a fixed
 * title and four labels for number, amount, expiry date and holder, each bound to its column with
 * a format.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using RallaTor.Model.Reports;

namespace RallaTor.Reports.BaseReports
{
    /// <summary>
    /// Base report of a voucher (vale) that invoicing issues or hands over, named by BASE_FORMATO in
    /// WMS_V_POSDOCTOS (code VALE): its number, amount, expiry and holder of TDA_V_VALES.
    /// </summary>
    public class XRVale : XtraReport
    {
        private DsRepVales dsRepVales1;
        private DetailBand detail;
        private XRLabel lblTitulo;
        private XRLabel lblVale;
        private XRLabel lblMonto;
        private XRLabel lblVence;
        private XRLabel lblCliente;

        public XRVale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dsRepVales1 = new DsRepVales();
            this.detail = new DetailBand();
            this.lblTitulo = new XRLabel();
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Location = new Point(0, 0);
            this.lblTitulo.Size = new Size(650, 25);
            this.lblTitulo.Text = "VALE";
            this.detail.Controls.AddRange(new XRControl[] {
                lblTitulo,
                lblVale = Label("lblVale", 35, "Vale: {0:0}", "TDA_V_VALES.VALE"),
                lblMonto = Label("lblMonto", 60, "Monto: {0:0.00}", "TDA_V_VALES.MONTO"),
                lblVence = Label("lblVence", 85, "Vence: {0:dd/MM/yyyy}", "TDA_V_VALES.VENCE_EL"),
                lblCliente = Label("lblCliente", 110, "Cliente: {0}", "TDA_V_VALES.NOMBRE") });
            this.detail.Height = 150;
            this.Bands.AddRange(new XRControl[] { detail });
            this.DataSource = this.dsRepVales1;
            this.DataMember = "TDA_V_VALES";
            this.Font = new Font("DejaVu Sans", 9F);
        }

        /// <summary>
        /// Binds the Text of a 650-by-25 label at (0, y) to dataMember of dsRepVales1, which
        /// InitializeComponent creates before the first call.
        /// </summary>
        private XRLabel Label(string name, int y, string format, string dataMember)
        {
            XRLabel label = new XRLabel();
            label.Name = name;
            label.Location = new Point(0, y);
            label.Size = new Size(650, 25);
            label.DataBindings.Add(new XRBinding("Text", this.dsRepVales1, dataMember, format));
            return label;
        }
    }
}
