using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Captures the warranties generated for the products of the order being billed
    /// (GarantiasDocumento, by the DOCUMENTO of the parameters Init gets): the serial number and the
    /// plate of each are saved (ActualizarGarantia), and comboBoxEdit1 tells the format the warranties
    /// print in. Billing goes on only when the dialog ends in OK.
    /// </summary>
    public partial class frmGarantias : frmBase
    {
        private QueryParams parametros;
        private DataTable garantias;

        public frmGarantias()
        {
            InitializeComponent();
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            parametros = pArgs != null && pArgs.Length > 0 ? pArgs[0] as QueryParams : null;
        }

        private void frmGarantias_Load(object sender, EventArgs e)
        {
            comboBoxEdit1.SelectedIndex = 0;
            DataSet ds = parametros == null ? null : CApp.bll.getDataSet("PDV", "GarantiasDocumento", parametros);
            garantias = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            gcGarantias.DataSource = garantias;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (comboBoxEdit1.SelectedItem == null)
            {
                CApp.ShowMessage("Seleccione el formato de las garantías", "Garantías", true);
                return;
            }

            // Ends the edit of the cell being typed in before the rows are read.
            Validate();
            if (garantias.Rows.Count > 0)
                BindingContext[garantias].EndCurrentEdit();

            foreach (DataRow garantia in garantias.Rows)
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("GARANTIA", garantia["GARANTIA"].ToString());
                qp.AddReplaceParam("SERIE", Helpers.ObjToStr(garantia["SERIE"]).Trim());
                qp.AddReplaceParam("PLACA", Helpers.ObjToStr(garantia["PLACA"]).Trim());
                CApp.bll.ExecuteSql("ActualizarGarantia", qp, "PDV");
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmGarantias_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12: btnAceptar_Click(null, null); break;
                case Keys.Escape: btnCancelar_Click(null, null); break;
            }
        }
    }
}
