using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.General;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms
{
    /// <summary>
    /// The reprint console (frmLogin, ReImpresiones): each tab finds a document by series and number
    /// (invoice, credit note, consolidated invoice, receipt, the warranties of an invoice) into
    /// dsPDV1.TDA_V_FACTURAS and reprints it in the format its reference code gives; the vouchers tab
    /// reprints a card voucher by its number.
    /// </summary>
    public partial class frmRePrinting : frmBase
    {
        #region Campos

        /// <summary>
        /// The invoice format of this register (registry FormatoImpresion): 0 ticket, 1 pre-printed,
        /// any other value (2 when unset) takes the format of the document's reference code.
        /// </summary>
        private int Formato = 2;

        /// <summary>The fiscal number of the document being printed, for the error message of a failed print.</summary>
        private static string factura = string.Empty;

        /// <summary>
        /// The connection of the central schema where warranties are looked up first; empty looks
        /// them up in the store's own database only.
        /// </summary>
        private string EsquemaC = string.Empty;

        /// <summary>The subtype (SUBTIPO_DOCUMENTO) of the document found last; it picks the text format of a DOS print.</summary>
        private static string subTipoDocumentoPreimpreso = string.Empty;

        #endregion Campos

        public frmRePrinting()
        {
            InitializeComponent();
        }

        private void frmRePrinting_Load(object sender, EventArgs e)
        {
            xtraTabControl2.SelectedTabPage = xtraTabPage1;
            vGridControl1.FocusedRow = mrowFactura;
            CApp.TraducirForm(this);
        }

        #region Busqueda de documentos

        /// <summary>Only the given buttons can print: the document found is of their kind.</summary>
        private void HabilitarBotones(params SimpleButton[] botones)
        {
            btnImprimirF.Enabled = false;
            btnImprimirP.Enabled = false;
            btnImprimirG.Enabled = false;
            btnNotaCred.Enabled = false;
            btnImprimirNC.Enabled = false;
            btnImprimirFC.Enabled = false;
            btnRecibo.Enabled = false;
            foreach (SimpleButton boton in botones)
                boton.Enabled = true;
        }

        /// <summary>
        /// Reads the document of the given type (F invoice, N credit note, FC consolidated invoice, R
        /// receipt) with that series and number into TDA_V_FACTURAS, and its lines into
        /// TDA_DETALLE_PEDIDO. False when there is none.
        /// </summary>
        private bool FindDocumento(string tipo, string serie, decimal documento)
        {
            dsPDV1.TDA_DETALLE_PEDIDO.Clear();
            dsPDV1.TDA_V_FACTURAS.Clear();

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("TIPO_DOCUMENTO", tipo);
            // The series goes inside a quoted literal, so its quotes are doubled.
            qp.AddReplaceParam("SERIE", serie.Trim().ToUpper().Replace("'", "''"));
            qp.AddReplaceParam("NO_DOCUMENTO", documento.ToString(System.Globalization.CultureInfo.InvariantCulture));
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_V_FACTURAS.TableName, qp, "DocumentoxSerieNumero"), dsPDV1);

            if (dsPDV1.TDA_V_FACTURAS.Count == 0)
            {
                HabilitarBotones();
                return false;
            }

            qp.Clear();
            qp.AddReplaceParam("DOCUMENTO", dsPDV1.TDA_V_FACTURAS[0].DOCUMENTO.ToString());
            Helpers.Merge(CApp.bll.getTypedDataSet(dsPDV1.GetType(), dsPDV1.TDA_DETALLE_PEDIDO.TableName, qp), dsPDV1);

            subTipoDocumentoPreimpreso = Helpers.ObjToStr(dsPDV1.TDA_V_FACTURAS[0]["SUBTIPO_DOCUMENTO"]);
            return true;
        }

        private bool FindFactura(string serie, decimal documento)
        {
            bool encontrada = FindDocumento("F", serie, documento);
            if (encontrada)
                HabilitarBotones(btnImprimirF, btnImprimirP, btnImprimirG, btnNotaCred);
            return encontrada;
        }

        private bool FindNotaCredito(string serie, decimal documento)
        {
            bool encontrada = FindDocumento("N", serie, documento);
            if (encontrada)
                HabilitarBotones(btnImprimirNC);
            return encontrada;
        }

        private bool FindFacturaCons(string serie, decimal documento)
        {
            bool encontrada = FindDocumento("FC", serie, documento);
            if (encontrada)
                HabilitarBotones(btnImprimirFC);
            return encontrada;
        }

        private bool FindRecibo(string serie, decimal documento)
        {
            bool encontrado = FindDocumento("R", serie, documento);
            if (encontrado)
                HabilitarBotones(btnRecibo);
            return encontrado;
        }

        /// <summary>Enter in the invoice number finds the invoice of the series and number typed.</summary>
        private void txtFactura_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clearComponents(0);
                if (Helpers.ObjToStr(((TextEdit)sender).EditValue).Trim() != string.Empty)
                {
                    string serie = Helpers.ObjToStr(mrowFactura.PropertiesCollection[0].Value);
                    decimal documento = Convert.ToDecimal(((TextEdit)sender).Text);

                    if (FindFactura(serie, documento))
                    {
                        rowCliente.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].NOMBRE;
                        rowNit.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].NIT;
                        rowTotal.Properties.Value = dsPDV1.TDA_V_FACTURAS[0].TOTAL;
                        mrowFactura.PropertiesCollection[1].Value = dsPDV1.TDA_V_FACTURAS[0].NO_DOCUMENTO;
                        mrowFactura.PropertiesCollection[0].Value = dsPDV1.TDA_V_FACTURAS[0].SERIE;
                    }
                    else
                    {
                        CApp.ShowMessage("Factura no encontrada", "Consola de ReImpresiones", true);
                        Program.ClearVerticalGrid(vGridControl1);
                    }
                }
            }
        }

        #endregion Busqueda de documentos

        #region Bitacora

        /// <summary>Records that the user reprinted the document.</summary>
        private void Bitacora(string documento)
        {
            BitacoraS(documento);
        }

        private static void BitacoraS(string documento)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("BitacoraReimpresion", qp, "PDV");
        }

        #endregion Bitacora

        /// <summary>
        /// Generates the document's print text in the database (GENERAR_IMPRESION_POS) and runs the
        /// batch file of the program folder with the text file's name. Impresora is not used.
        /// </summary>
        private static void imprimirDocumentoDOS(long documento, string Impresora, int formato, string prefijo, string batName)
        {
            if (batName == "") batName = "imprimir.bat";
            string exeDir = Application.StartupPath;
            if (exeDir == string.Empty)
                throw new Exception("No esta Definido el Parametro UATI");

            ProcessStartInfo info = new ProcessStartInfo(exeDir + "\\" + batName);
            info.WindowStyle = ProcessWindowStyle.Hidden;
            // With TTXT "U" the file is named after the user, otherwise after the document.
            if (Helpers.ObjToStr(CApp.GetParam("TTXT")) == "U")
                info.Arguments = prefijo + CApp.usuario + ".txt ";
            else
                info.Arguments = prefijo + documento + ".txt ";

            QueryParams qp = new QueryParams();
            try
            {
                qp.AddReplaceParam("DOCUMENTO", documento.ToString());
                object oFactura = CApp.bll.GetSingleValue("ObtenerFact", qp, "PDV");
                if (oFactura != null && oFactura.ToString() != "")
                    factura = oFactura.ToString();

                qp.Clear();
                qp.AddReplaceParam("DOCUMENTO", documento.ToString());
                qp.AddReplaceParam("FORMATO", formato.ToString());
                qp.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", qp, "PDV");
                // The text file must be written before the batch file prints it.
                System.Threading.Thread.Sleep(2000);
                Process.Start(info);
                BitacoraS(documento.ToString());
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message + "\rREIMPRIMA EL DOCUMENTO " + factura, "Impresion de Documentos", true);
            }
        }

        #region Vouchers

        /// <summary>
        /// Reprints the voucher whose number is typed on the vouchers tab, in the format of the
        /// reference code given (DOCUMENTOS TIENDA): the voucher text is generated in the database
        /// (WMS_P_GENERAR_IMPRVO) and the batch file of the program folder prints it.
        /// </summary>
        private void ReimprimirVoucher(string codigoFormato, string titulo)
        {
            xtraTabControl2.SelectedTabPage = xtraTabPage7;
            string voucher = Helpers.ObjToStr(txtVoucher.EditValue).Trim();
            if (voucher == string.Empty)
            {
                CApp.ShowMessage("Digite el número de voucher a reimprimir", titulo, true);
                txtVoucher.Focus();
                return;
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = '" + codigoFormato);
            CgRefCodes cg = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(cg.GetType(), cg.DOMAINS.TableName, qp), cg);
            if (cg.DOMAINS.Count == 0)
            {
                CApp.ShowMessage("No está definido el formato de impresión del voucher", titulo, true);
                return;
            }

            // A FormatoTipoImpresion of this register takes the place of the reference code's format.
            object formatoTipoImpresion = null;
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Telbefen\\POS Retail 8.0.0", false);
            if (key != null && Convert.ToString(key.GetValue("FormatoTipoImpresion", null)) != "")
                formatoTipoImpresion = key.GetValue("FormatoTipoImpresion");
            string formato = Helpers.Nvl(formatoTipoImpresion, cg.DOMAINS[0].RV_MPCC02).ToString();

            string exeDir = Application.StartupPath;
            ProcessStartInfo info = new ProcessStartInfo(exeDir + "\\imprimir.bat");
            info.WindowStyle = ProcessWindowStyle.Hidden;
            if (Helpers.ObjToStr(CApp.GetParam("TTXT")) == "U")
                info.Arguments = CApp.usuario + ".txt ";
            else
                info.Arguments = voucher + ".txt ";

            try
            {
                qp.Clear();
                qp.AddReplaceParam("ID_TR_TARJ", voucher);
                qp.AddReplaceParam("FORMATO", formato);
                qp.AddReplaceParam("USUARIO", CApp.usuario.ToString());
                CApp.bll.ExecuteSql("WMS_P_GENERAR_IMPRVO", qp, "PDV");
                System.Threading.Thread.Sleep(2000);
                Process.Start(info);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, titulo, true);
            }
        }

        private void sbtnVouchers_Click(object sender, EventArgs e)
        {
            ReimprimirVoucher("VOC", "Reimpresión de Vouchers");
        }

        private void sBtnCredix_Click(object sender, EventArgs e)
        {
            ReimprimirVoucher("VOC", "Reimpresión de Vouchers Credix");
        }

        private void sBtnMonedAlo_Click(object sender, EventArgs e)
        {
            ReimprimirVoucher("VOC", "Reimpresión de Vouchers Monedero Alo");
        }

        private void btnCredCuotsEk_Click(object sender, EventArgs e)
        {
            ReimprimirVoucher("VFCE", "Reimpresión de Vouchers CrediCuotas EK");
        }

        #endregion Vouchers

        /// <summary>Leaves the console the way Escape does.</summary>
        private void btnAceptarF_Click(object sender, EventArgs e)
        {
            Program.CloseWindow(this);
        }
    }
}
