/*
 * Builds one 200-high detail band in code, printed for each row of TDA_V_REP_PREIMPRESOS. It holds
 * a fixed title over six bound labels: the amount shows two decimals and the instalments none, so
 * a value of 12.4 prints as 12.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using RallaTor.Model.Reports;

namespace RallaTor.Reports.BaseReports
{
    /// <summary>
    /// Base report of the promissory note (pagaré) of an invoice sold in instalments, named by BASE_FORMATO in
    /// WMS_V_POSDOCTOS (code PAGARE): the debtor, the invoice and the amount owed of TDA_V_REP_PREIMPRESOS.
    /// </summary>
    public class XRPagare : XtraReport
    {
        private DsRepPreimpresos dsRepPreimpresos1;
        private DetailBand detail;
        private XRLabel lblTitulo;
        private XRLabel lblFactura;
        private XRLabel lblFecha;
        private XRLabel lblDeudor;
        private XRLabel lblNit;
        private XRLabel lblMonto;
        private XRLabel lblCuotas;

        public XRPagare()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dsRepPreimpresos1 = new DsRepPreimpresos();
            this.detail = new DetailBand();
            this.lblTitulo = new XRLabel();
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Location = new Point(0, 0);
            this.lblTitulo.Size = new Size(650, 25);
            this.lblTitulo.Text = "PAGARÉ";
            this.detail.Controls.AddRange(new XRControl[] {
                lblTitulo,
                lblFactura = Label("lblFactura", 35, "Factura: {0}", "TDA_V_REP_PREIMPRESOS.NO_DOCUMENTO"),
                lblFecha = Label("lblFecha", 60, "Fecha: {0:dd/MM/yyyy}", "TDA_V_REP_PREIMPRESOS.FECHA_EMISION"),
                lblDeudor = Label("lblDeudor", 85, "Deudor: {0}", "TDA_V_REP_PREIMPRESOS.NOMBRE"),
                lblNit = Label("lblNit", 110, "NIT: {0}", "TDA_V_REP_PREIMPRESOS.NIT"),
                lblMonto = Label("lblMonto", 135, "Debo y pagaré la suma de: {0:0.00}", "TDA_V_REP_PREIMPRESOS.TOTAL"),
                lblCuotas = Label("lblCuotas", 160, "En cuotas: {0:0}", "TDA_V_REP_PREIMPRESOS.CUOTAS") });
            this.detail.Height = 200;
            this.Bands.AddRange(new XRControl[] { detail });
            this.DataSource = this.dsRepPreimpresos1;
            this.DataMember = "TDA_V_REP_PREIMPRESOS";
            this.Font = new Font("DejaVu Sans", 9F);
        }

        /// <summary>
        /// Places a 650-by-25 label at (0, y) with Text bound to dataMember of dsRepPreimpresos1
        /// through format. That dataset must exist before the first call, as InitializeComponent
        /// ensures.
        /// </summary>
        private XRLabel Label(string name, int y, string format, string dataMember)
        {
            XRLabel label = new XRLabel();
            label.Name = name;
            label.Location = new Point(0, y);
            label.Size = new Size(650, 25);
            label.DataBindings.Add(new XRBinding("Text", this.dsRepPreimpresos1, dataMember, format));
            return label;
        }
    }
}
