/*
 * Shows a shipping guide for one guide and order pair, then prints it. The constructor keeps both
 * keys, and Load uses them to query DATOSGUIAEXP and fill the read-only text box. Shown prints
 * once by itself, and the Imprimir button prints again. PrintPage draws whatever the text box
 * holds, so printing depends on Load having run first. Errors are shown to the user through
 * CApp.ShowMessage and are not thrown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Express
{
    /// <summary>
    /// The shipping guide of an EKONOEXPRESS order: shows the guide number and the data of the
    /// order (sender, receiver, origin, destination, weight, amount) and prints it on the default
    /// printer when it opens; Imprimir prints it again.
    /// </summary>
    public class FrmImprGuia : Form
    {
        private readonly string guia;
        private readonly string orden;
        private Label lblTitulo;
        private TextBox txtGuia;
        private PanelControl pnButtons;
        private SimpleButton btnImprimir;
        private SimpleButton btnCerrar;
        private PrintDocument pdGuia;

        public FrmImprGuia(string guia, string orden)
        {
            this.guia = guia;
            this.orden = orden;
            InitializeComponent();
            // This has to come after InitializeComponent, because lblTitulo does not exist before
            // it.
            lblTitulo.Text = "Guía " + guia;
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.txtGuia = new TextBox();
            this.pnButtons = new PanelControl();
            this.btnImprimir = new SimpleButton();
            this.btnCerrar = new SimpleButton();
            this.pdGuia = new PrintDocument();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Dock = DockStyle.Top;
            this.lblTitulo.Font = new Font("Arial", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(480, 40);
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtGuia
            // 
            this.txtGuia.Dock = DockStyle.Fill;
            this.txtGuia.Font = new Font(FontFamily.GenericMonospace, 10F);
            this.txtGuia.Multiline = true;
            this.txtGuia.Name = "txtGuia";
            this.txtGuia.ReadOnly = true;
            this.txtGuia.ScrollBars = ScrollBars.Vertical;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnImprimir);
            this.pnButtons.Controls.Add(this.btnCerrar);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(480, 55);
            this.btnImprimir.Dock = DockStyle.Right;
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(140, 51);
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            this.btnCerrar.Dock = DockStyle.Right;
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(140, 51);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // pdGuia
            // 
            this.pdGuia.PrintPage += new PrintPageEventHandler(this.pdGuia_PrintPage);
            // 
            // FrmImprGuia
            // 
            this.ClientSize = new Size(480, 420);
            this.Controls.Add(this.txtGuia);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.pnButtons);
            this.Name = "FrmImprGuia";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Guía Brateto Express";
            this.Load += new EventHandler(this.FrmImprGuia_Load);
            this.Shown += new EventHandler(this.FrmImprGuia_Shown);
            this.ResumeLayout(false);
        }

        private void FrmImprGuia_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("BRATETO EXPRESS");
            sb.AppendLine("Guía:  " + guia);
            sb.AppendLine("Orden: " + orden);
            try
            {
                // One row: each column of the order is a line of the guide.
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("pGuia", guia);
                pars.AddReplaceParam("pOrden", orden);
                DataSet ds = CApp.bll.getDataSet("PDV", "DATOSGUIAEXP", pars);
                // With no table or no row, the guide keeps only its three header lines.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow fila = ds.Tables[0].Rows[0];
                    foreach (DataColumn c in ds.Tables[0].Columns)
                        sb.AppendLine(c.ColumnName + ": " + Convert.ToString(fila[c]));
                }
            }
            catch (Exception ex)
            {
                // When the query fails, the header lines are still shown and printed.
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
            // This runs after the try block, so the header appears even when the query fails.
            txtGuia.Text = sb.ToString();
        }

        private void FrmImprGuia_Shown(object sender, EventArgs e)
        {
            // WinForms raises Shown after Load, so the text box is already filled when this first
            // print runs.
            Imprimir();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Imprimir()
        {
            try
            {
                pdGuia.DocumentName = "Guia " + guia;
                pdGuia.Print();
            }
            catch (Exception ex)
            {
                // The form stays open after a failed print, so the user can print again with
                // Imprimir.
                CApp.ShowMessage(ex.Message + "\rREIMPRIMA LA GUIA " + guia, "Impresion de Documentos", true);
            }
        }

        private void pdGuia_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font f = new Font(FontFamily.GenericMonospace, 10F))
            {
                // The text is drawn inside the page margins, and any text that does not fit is cut
                // off.
                e.Graphics.DrawString(txtGuia.Text, f, Brushes.Black, e.MarginBounds);
            }
            // Printing never goes past one page.
            e.HasMorePages = false;
        }

        protected override void Dispose(bool disposing)
        {
            // pdGuia is not held in a components container, so it is disposed here.
            if (disposing)
                pdGuia.Dispose();
            base.Dispose(disposing);
        }
    }
}
