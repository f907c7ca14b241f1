/*
 * Looks up an invoice by series and number, lists its lines in gcLineas and prints a ticket for it
 * through Impresion. A search first asks FacturaConstanciaRegalo for the document key, then loads
 * LineasConstanciaRegalo with that key. The key is kept in documento for printing. Imprimir is
 * enabled only after a search finds the invoice, so printing never runs with the zero key a failed
 * search leaves. Printer, format and copies come from the reference row read each time Imprimir is
 * pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Impresion;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.General;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Prints the gift receipt of an invoice: its products and quantities without prices, in the
    /// format of the reference row "DOCUMENTOS TIENDA" / CR (printer RV_MPCC00, format RV_MPCC02,
    /// copies RV_MPNC02), as the other ticket documents print.
    /// </summary>
    public partial class frmConstanciaRegalo : frmBase
    {
        /// <summary>
        /// Key of the invoice found by the last search; 0 means none.
        /// </summary>
        private long documento;

        public frmConstanciaRegalo()
        {
            InitializeComponent();
            btnImprimir.Enabled = false;
            ActiveControl = txtSerie;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // State is cleared first so a failed search leaves nothing printable from an earlier
            // one.
            documento = 0;
            btnImprimir.Enabled = false;
            gcLineas.DataSource = null;
            QueryParams qp = new QueryParams();
            // Blanks are trimmed and single quotes doubled, as in a quoted SQL literal.
            qp.AddReplaceParam("SERIE", txtSerie.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("NO_DOCUMENTO", txtFactura.Text.Trim().Replace("'", "''"));
            object factura = CApp.bll.GetSingleValue("FacturaConstanciaRegalo", qp, "PDV");
            if (factura == null || factura == DBNull.Value)
            {
                CApp.ShowMessage("La factura no existe", "Constancia de Regalo", true);
                return;
            }
            documento = Convert.ToInt64(factura);
            qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "LineasConstanciaRegalo", qp);
            // A null or table-less result shows an empty grid, yet Imprimir is still enabled
            // because the invoice key was found.
            gcLineas.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            btnImprimir.Enabled = true;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            QueryParams qp = new QueryParams();
            // The value carries an RV_LOW_VALUE = 'CR' condition along with the domain, so only
            // the CR row of DOCUMENTOS TIENDA is read.
            qp.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND RV_LOW_VALUE = 'CR");
            CgRefCodes formato = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(formato.GetType(), formato.DOMAINS.TableName, qp), formato);
            if (formato.DOMAINS.Count == 0)
            {
                CApp.ShowMessage("No está definido el formato de la constancia de regalo (DOCUMENTOS TIENDA, CR)", "Constancia de Regalo", true);
                return;
            }
            CgRefCodes.DOMAINSRow row = formato.DOMAINS[0];
            // A format code that comes out zero or negative stops the print before any printer
            // call.
            long codigoFormato = Helpers.StringToLong(Helpers.ObjToStr(row["RV_MPCC02"]));
            if (codigoFormato <= 0)
            {
                CApp.ShowMessage("El formato de la constancia de regalo (RV_MPCC02) no es válido", "Constancia de Regalo", true);
                return;
            }

            Impresion.Impresion impresion = new Impresion.Impresion();
            impresion.Conexion = CApp.bll.ConnectionString;
            MensajeImpresion msg = new MensajeImpresion();
            msg.Impresora = Helpers.ObjToStr(row["RV_MPCC00"]);
            msg.TipoFormato = TipoFormato.Ticket;
            msg.Llave1 = documento;
            // Copies fall back to 1 when RV_MPNC02 is empty.
            msg.Copias = Convert.ToInt32(Helpers.Nvl(row["RV_MPNC02"], 1));
            msg.Formato = codigoFormato;
            impresion.SetMensajeImpresion(msg);
            try
            {
                impresion.ImprimirDocumento();
            }
            catch (Exception ex)
            {
                // Print errors are shown and the form stays open, so the user can retry.
                CApp.ShowMessage(ex.Message, "Constancia de Regalo", true);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
