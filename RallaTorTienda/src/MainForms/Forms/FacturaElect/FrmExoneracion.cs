/*
 * Fills the type combo from the reference-code domain rows and defaults the date to today. On
 * accept, it checks the inputs and sends them to a stored procedure for the first document of the
 * main form's current order. It then publishes the results through public fields before closing
 * with OK. Cancel closes without calling the procedure.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.General;
using RallaTor.Model.PDV;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.FacturaElect
{
    /// <summary>
    /// Registers the exoneration document of the current order for the electronic invoice (type,
    /// number, institution, date, percentage). The caller keeps the number (mIdentificacion, empty when
    /// cancelled) and whether the whole tax is exonerated (mIVA "S").
    /// </summary>
    public partial class FrmExoneracion : frmBase
    {
        public string mIdentificacion = "";
        public string mIVA = "N";

        public FrmExoneracion()
        {
            InitializeComponent();
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("RV_DOMAIN", "TIPO EXONERACION");
            CgRefCodes tipos = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(tipos.GetType(), tipos.DOMAINS.TableName, qp), tipos);
            // Each item is the row's low value, a space and its meaning. This whole text is what
            // later goes to the procedure as pTIPO.
            foreach (CgRefCodes.DOMAINSRow row in tipos.DOMAINS)
                cbTipo.Properties.Items.Add(row.RV_LOW_VALUE + " " + Helpers.ObjToStr(row["RV_MEANING"]));
            dtFecha.EditValue = DateTime.Today;
            ActiveControl = cbTipo;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int porcentaje;
            if (cbTipo.Text.Trim() == "" || txtNumero.Text.Trim() == "" || txtInstitucion.Text.Trim() == "")
            {
                CApp.ShowMessage("Ingrese el tipo, el número y la institución del documento de exoneración", "Exoneración", true);
                return;
            }
            // The n0 mask keeps the entry whole, so a value like 12.5 never arrives. A blank or
            // out-of-range value stops here.
            if (!int.TryParse(Helpers.ObjToStr(txtPorcentaje.EditValue), out porcentaje) || porcentaje < 1 || porcentaje > 100)
            {
                CApp.ShowMessage("El porcentaje debe estar entre 1 y 100", "Exoneración", true);
                txtPorcentaje.Focus();
                return;
            }
            DsPDV pedido = Program.FrmMainPos.DsPedido;
            // With no documents in the order, the dialog stays open with no message and nothing is
            // registered.
            if (pedido.WMS_DOCUMENTOS.Count == 0)
                return;
            // An empty date editor falls back to today.
            DateTime fecha = dtFecha.EditValue is DateTime ? (DateTime)dtFecha.EditValue : DateTime.Today;

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pNDOCUMENTO", pedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
            // Single quotes in the text fields are doubled; the document number, date and
            // percentage are passed as formatted text.
            qp.AddReplaceParam("pTIPO", cbTipo.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("pNUMERO", txtNumero.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("pINSTITUCION", txtInstitucion.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("pFECHA", fecha.ToString("yyyy-MM-dd"));
            qp.AddReplaceParam("pPORCENTAJE", porcentaje.ToString());
            qp.AddReplaceParam("pUSUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("FE_P_REG_EXONERACION", qp, "PDV");

            mIdentificacion = txtNumero.Text.Trim();
            // Only exactly 100 gives "S"; for example, 99 gives "N".
            mIVA = porcentaje == 100 ? "S" : "N";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancel leaves mIVA as it was and only clears the number.
            mIdentificacion = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
