/*
 * Collects a third-party bill payment at the register and prints its receipt. A subclass
 * constructor fixes servicio and codigoRecibo, which every query uses. Pagar checks the input,
 * takes a document number from SEC_DOCUMENTO, stores the payment with OS_P_PAGO_SERVICIO, prints
 * it and reloads the list for the shift. Reimprimir prints the focused row again. Printing looks
 * up the format by receipt code, has the database write the print text, runs a batch file to send
 * it, and then counts the print.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Model.General;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ
{
    /// <summary>
    /// The payment screen of a biller whose bill the store collects (CNFL, AyA, DHL): the cashier
    /// types the service reference, the customer and the amount; Pagar records the payment with a
    /// new document number and prints its receipt; the payments of the shift are listed for
    /// reprint. Each biller is a subclass that names its service code, captions and receipt code.
    /// </summary>
    public class FrmPagoServicioExterno : Form
    {
        /// <summary>
        /// The biller code that filters the shift list and tags each payment; it is empty under the
        /// designer constructor.
        /// </summary>
        private readonly string servicio;
        /// <summary>
        /// The RV_LOW_VALUE that Imprimir looks up in the DOCUMENTOS TIENDA domain to find the
        /// receipt format.
        /// </summary>
        private readonly string codigoRecibo;

        protected Label lblTitulo;
        protected LabelControl lblReferencia;
        protected TextEdit txtReferencia;
        protected LabelControl lblCliente;
        protected TextEdit txtCliente;
        protected LabelControl lblMonto;
        protected TextEdit txtMonto;
        protected DevExpress.XtraGrid.GridControl gcPagos;
        protected DevExpress.XtraGrid.Views.Grid.GridView gvPagos;
        protected PanelControl pnDatos;
        protected PanelControl pnButtons;
        protected SimpleButton btnPagar;
        protected SimpleButton btnReimprimir;
        protected SimpleButton btnSalir;

        /// <summary>
        /// Designer use only.
        /// </summary>
        public FrmPagoServicioExterno() : this("", "Pago de servicios", "Referencia", "")
        {
        }

        /// <param name="servicio">The code of the biller the payments are recorded under.</param>
        /// <param name="titulo">The caption of the screen.</param>
        /// <param name="referencia">The caption of the service reference (NIS, guide ...).</param>
        /// <param name="codigoRecibo">The code of the receipt format in DOCUMENTOS TIENDA.</param>
        protected FrmPagoServicioExterno(string servicio, string titulo, string referencia, string codigoRecibo)
        {
            // These are set before InitializeComponent and are readonly, so the Load handler and
            // every payment see the same biller.
            this.servicio = servicio;
            this.codigoRecibo = codigoRecibo;
            InitializeComponent();
            // The captions are set after InitializeComponent because the labels are only created
            // there.
            Text = titulo;
            lblTitulo.Text = titulo;
            lblReferencia.Text = referencia;
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.pnDatos = new PanelControl();
            this.lblReferencia = new LabelControl();
            this.txtReferencia = new TextEdit();
            this.lblCliente = new LabelControl();
            this.txtCliente = new TextEdit();
            this.lblMonto = new LabelControl();
            this.txtMonto = new TextEdit();
            this.gcPagos = new DevExpress.XtraGrid.GridControl();
            this.gvPagos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnButtons = new PanelControl();
            this.btnPagar = new SimpleButton();
            this.btnReimprimir = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Dock = DockStyle.Top;
            this.lblTitulo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(700, 40);
            this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnDatos
            // 
            this.pnDatos.Controls.Add(this.lblReferencia);
            this.pnDatos.Controls.Add(this.txtReferencia);
            this.pnDatos.Controls.Add(this.lblCliente);
            this.pnDatos.Controls.Add(this.txtCliente);
            this.pnDatos.Controls.Add(this.lblMonto);
            this.pnDatos.Controls.Add(this.txtMonto);
            this.pnDatos.Dock = DockStyle.Top;
            this.pnDatos.Name = "pnDatos";
            this.pnDatos.Size = new Size(700, 120);
            this.lblReferencia.Location = new Point(12, 14);
            this.lblReferencia.Name = "lblReferencia";
            this.txtReferencia.Location = new Point(160, 10);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new Size(300, 26);
            this.txtReferencia.TabIndex = 0;
            this.lblCliente.Location = new Point(12, 48);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Text = "Cliente";
            this.txtCliente.Location = new Point(160, 44);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new Size(300, 26);
            this.txtCliente.TabIndex = 1;
            this.lblMonto.Location = new Point(12, 82);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Text = "Monto";
            this.txtMonto.Location = new Point(160, 78);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new Size(200, 26);
            this.txtMonto.TabIndex = 2;
            // 
            // gcPagos
            // 
            this.gcPagos.Dock = DockStyle.Fill;
            this.gcPagos.MainView = this.gvPagos;
            this.gcPagos.Name = "gcPagos";
            this.gcPagos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvPagos });
            this.gvPagos.GridControl = this.gcPagos;
            this.gvPagos.Name = "gvPagos";
            this.gvPagos.OptionsBehavior.Editable = false;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnPagar);
            this.pnButtons.Controls.Add(this.btnReimprimir);
            this.pnButtons.Controls.Add(this.btnSalir);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(700, 55);
            this.btnPagar.Dock = DockStyle.Right;
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.Size = new Size(140, 51);
            this.btnPagar.Text = "[F12] Pagar";
            this.btnPagar.Click += new EventHandler(this.btnPagar_Click);
            this.btnReimprimir.Dock = DockStyle.Right;
            this.btnReimprimir.Name = "btnReimprimir";
            this.btnReimprimir.Size = new Size(140, 51);
            this.btnReimprimir.Text = "[F11] Reimprimir";
            this.btnReimprimir.Click += new EventHandler(this.btnReimprimir_Click);
            this.btnSalir.Dock = DockStyle.Right;
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(140, 51);
            this.btnSalir.Text = "[Esc] Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // FrmPagoServicioExterno
            // 
            this.ClientSize = new Size(700, 480);
            this.Controls.Add(this.gcPagos);
            this.Controls.Add(this.pnDatos);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.pnButtons);
            this.KeyPreview = true;
            this.Name = "FrmPagoServicioExterno";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmPagoServicioExterno_Load);
            this.KeyDown += new KeyEventHandler(this.FrmPagoServicioExterno_KeyDown);
            this.ResumeLayout(false);
        }

        private void FrmPagoServicioExterno_Load(object sender, EventArgs e)
        {
            try
            {
                // If the load fails, the error is shown and the screen stays open with an empty
                // grid, so payments can still be taken.
                CargarPagos();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
            txtReferencia.Focus();
        }

        private void FrmPagoServicioExterno_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview sends these keys to the form first, so the shortcuts work from any
            // editor.
            switch (e.KeyCode)
            {
                case Keys.F12: btnPagar.PerformClick(); e.Handled = true; break;
                case Keys.F11: btnReimprimir.PerformClick(); e.Handled = true; break;
                case Keys.Escape: btnSalir.PerformClick(); e.Handled = true; break;
            }
        }

        /// <summary>
        /// The payments of this biller in the shift and register.
        /// </summary>
        private void CargarPagos()
        {
            // Only payments of this biller, Program.Jornada and Program.Caja are listed, so
            // payments from other registers or shifts don't appear.
            QueryParams pars = new QueryParams();
            pars.AddReplaceParam("pServicio", servicio);
            pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
            pars.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "OS_PAGOS_JORNADA", pars);
            // When no table comes back, the grid is bound to null and shows no rows.
            gcPagos.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            decimal monto;
            if (txtReferencia.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Digite " + lblReferencia.Text.ToLower(), Text, false);
                txtReferencia.Focus();
                return;
            }
            // TryParse follows the current culture; an unreadable, zero or negative amount is
            // refused.
            if (!decimal.TryParse(txtMonto.Text, out monto) || monto <= 0)
            {
                CApp.ShowMessage("Digite el monto a pagar", Text, false);
                txtMonto.Focus();
                return;
            }
            try
            {
                btnPagar.Enabled = false;
                // The number is taken before the insert so the same value is stored, printed,
                // shown to the cashier and later reprinted from the grid.
                long documento = Convert.ToInt64(CApp.bll.GetSingleValue("SEC_DOCUMENTO", "PDV"));
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("pDocumento", documento.ToString());
                pars.AddReplaceParam("pServicio", servicio);
                pars.AddReplaceParam("pReferencia", txtReferencia.Text.Trim().Replace("'", " "));
                pars.AddReplaceParam("pCliente", txtCliente.Text.Trim().Replace("'", " "));
                // The amount is sent in invariant culture, so 1500,50 typed in a comma culture
                // goes as 1500.50.
                pars.AddReplaceParam("pMonto", monto.ToString(System.Globalization.CultureInfo.InvariantCulture));
                pars.AddReplaceParam("pCaja", Program.Caja.ToString());
                pars.AddReplaceParam("pJornada", Program.Jornada.ToString());
                pars.AddReplaceParam("pUsuario", CApp.usuario);
                CApp.bll.ExecuteSql("OS_P_PAGO_SERVICIO", pars, "PDV");
                // Printing comes after the payment is stored. If Imprimir throws, the payment
                // stays recorded, the catch shows the error, the fields keep their text and the
                // grid is not reloaded.
                Imprimir(documento);
                CApp.ShowMessage("Pago registrado con el documento " + documento, Text, false);
                txtReferencia.Text = string.Empty;
                txtCliente.Text = string.Empty;
                txtMonto.Text = string.Empty;
                // Reloading makes the new payment appear in the list, ready for a reprint.
                CargarPagos();
                txtReferencia.Focus();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
            finally
            {
                btnPagar.Enabled = true;
            }
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            // Reads the DOCUMENTO column of the focused row; null or DBNull means there is no row
            // to reprint.
            object documento = gvPagos.GetRowCellValue(gvPagos.FocusedRowHandle, "DOCUMENTO");
            if (documento == null || documento == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione el pago a reimprimir", Text, false);
                return;
            }
            try
            {
                Imprimir(Convert.ToInt64(documento));
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prints the receipt in the format of the biller's code in DOCUMENTOS TIENDA and counts
        /// the print.
        /// </summary>
        private void Imprimir(long documento)
        {
            QueryParams pars = new QueryParams();
            // The value closes the quoted domain and adds a condition, so the filter finds the
            // DOCUMENTOS TIENDA row whose RV_LOW_VALUE is codigoRecibo.
            pars.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA\' AND RV_LOW_VALUE = \'" + codigoRecibo);
            CgRefCodes refcod = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(refcod.GetType(), refcod.DOMAINS.TableName, pars), refcod);
            // Without that row the receipt is neither printed nor counted.
            if (refcod.DOMAINS.Count == 0)
            {
                CApp.ShowMessage("No está definido el formato del recibo " + codigoRecibo, "Impresion de Documentos", true);
                return;
            }
            // RV_MPCC02 of the first matching row is the format number passed to the print
            // routine.
            imprimirDocumentoDOS(documento, Convert.ToInt64(refcod.DOMAINS[0].RV_MPCC02));

            // The print is counted even if imprimirDocumentoDOS reported an error, because that
            // method catches its own exceptions.
            QueryParams pars2 = new QueryParams();
            pars2.AddReplaceParam("DOCUMENTO", documento.ToString());
            CApp.bll.ExecuteSql("WMS_P_RECARGIMPRESIONES", pars2, "PDV");
        }

        /// <summary>
        /// PRINT-DOS: the database writes the print text of the document, then imprimir.bat beside
        /// the program sends the text file.
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, long formato)
        {
            string ExeDir = Application.StartupPath;
            ProcessStartInfo si = new ProcessStartInfo(ExeDir + @"\imprimir.bat");
            si.WindowStyle = ProcessWindowStyle.Hidden;
            // With TTXT set to U, the text file is named after the user, as <user>.txt; otherwise
            // it is named after the document, as 1234.txt.
            if (Helpers.ObjToStr(CApp.GetParam("TTXT")) == "U")
                si.Arguments = CApp.usuario + ".txt ";
            else
                si.Arguments = documento + ".txt ";

            QueryParams q = new QueryParams();
            q.AddReplaceParam("DOCUMENTO", documento.ToString());
            q.AddReplaceParam("FORMATO", formato.ToString());
            q.AddReplaceParam("USUARIO", CApp.usuario.ToString());
            try
            {
                // The database must write the text before the batch file runs. The sleep waits
                // TEID milliseconds, or 3000 when that parameter is unset, and Process.Start
                // returns without waiting for the batch to finish.
                CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", q, "PDV");
                System.Threading.Thread.Sleep(Convert.ToInt32(Helpers.Nvl(CApp.GetParam("TEID"), "3000")));
                Process.Start(si);
            }
            catch (Exception ex)
            {
                // The error names the document to reprint, and control goes back to the caller so
                // the print is still counted.
                CApp.ShowMessage(ex.Message + "\rREIMPRIMA EL RECIBO " + documento, "Impresion de Documentos", true);
            }
        }
    }
}
