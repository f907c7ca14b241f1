/*
 * Shows one e-commerce order as item lines in a grid and header fields in a vertical grid, and
 * lets the user deliver it or reprint its receipt. The static order number and state must be set
 * before the form loads, because Load queries both grids by that number and the buttons check the
 * state. Delivery runs only in state "EI" and reprint only in "EC". Both end in mImprimirFactura,
 * which reads the document number from the header grid's bound DataSet, so LlenarVGrid must
 * already have bound a row. F2, F7 and Esc run the matching button handlers through the form's
 * KeyDown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;
using System.Diagnostics;
using System.Threading;
namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    public partial class FrmDetalleEcom : Form
    {
        /// <summary>
        /// Static, so the value is shared by every instance; nothing in this form assigns it or
        /// estado, so the value the form opens with is used for every query and check.
        /// </summary>
        public static string numorden = "";
        public static string estado = "";
        private DataSet ds_datos = new DataSet();
        /// <summary>
        /// Set true only after the delivery call and printing both finish without throwing, so
        /// btnEntregar_Click reports success only in that case.
        /// </summary>
        private bool entregaCompleta = false;

        public FrmDetalleEcom() { InitializeComponent(); }
        /// <summary>
        /// Column 6 of the first header row is taken as the document number. If vGridMaster has no
        /// bound DataSet this throws, and the calling handler shows the message.
        /// </summary>
        private void mImprimirFactura()
        {
            String doc = String.Empty;
            doc = ((DataSet)vGridMaster.DataSource).Tables[0].Rows[0].ItemArray[6].ToString();

            QueryParams qp2 = new QueryParams();
            qp2.AddReplaceParam("DOCUMENTO", doc);
            qp2.AddReplaceParam("FORMATO", "3042");
            qp2.AddReplaceParam("USUARIO", CApp.usuario.ToString());
            CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", qp2, "PDV");

            // The print request has already been sent to the database at this point; only the
            // batch-file launch is skipped when the document contains one of these characters.
            if (doc.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%' }) >= 0)
                return;

            ProcessStartInfo info = new ProcessStartInfo(System.Windows.Forms.Application.StartupPath + "\\imprimir.bat");
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.Arguments = doc + ".txt";

            Thread.Sleep(3000);
            Process.Start(info);
        }
        /// <summary>
        /// Loads the item lines into the ds_datos field and binds its first table. When no table or
        /// row comes back, the binding is cleared so no rows from an earlier load remain.
        /// </summary>
        private void LlenarGrid()
        {
            QueryParams param = new QueryParams();
            param.AddReplaceParam("NUMORDEN", numorden);
           
            ds_datos = CApp.bll.getDataSet("PDV", "FacturasDetalleEcom", param);
            
            
            if (ds_datos.Tables.Count > 0 && ds_datos.Tables[0].Rows.Count > 0)
            {
                grcArticulos.DataSource = ds_datos;
                grcArticulos.DataMember = ds_datos.Tables[0].ToString();
            }
            else
            {
                grcArticulos.DataSource = null;
                grcArticulos.DataMember = null;
            }
        }
        private void LlenarVGrid()
        {
            QueryParams param = new QueryParams();
            param.AddReplaceParam("NUMORDEN", numorden);

            // This local shadows the field, so the header data is reachable only through
            // vGridMaster.DataSource, which mImprimirFactura reads.
            DataSet ds_datos = CApp.bll.getDataSet("PDV", "FacturasEncabezadoEcom", param);

            if (ds_datos.Tables.Count > 0 && ds_datos.Tables[0].Rows.Count > 0)
            {
                vGridMaster.DataSource = ds_datos;
                vGridMaster.DataMember = ds_datos.Tables[0].ToString();
            }
            else
            {
                vGridMaster.DataSource = null;
                vGridMaster.DataMember = null;
            }
        }
        private void FrmDetalleEcom_Load(object sender, EventArgs e)
        {
            try
            {
                lbCaption.Text = " Click and Collect (Orden N° " + numorden + ")";
               
                LlenarGrid();
                LlenarVGrid();
            }
            catch (Exception ex) { CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true); }
        }
        private void tsbtnExportar_Click(object sender, EventArgs e)
        {
            try
            {
              
            }
            catch (Exception ex) { CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true); }
        }
        private void tsbtnRefrescar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
                LlenarVGrid();
            }
            catch (Exception ex) { CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true); }
        }
        /// <summary>
        /// Any failure is shown and swallowed rather than rethrown, so callers must check
        /// entregaCompleta to learn the outcome.
        /// </summary>
        public void Entregar()
        {
            entregaCompleta = false;
            try {
            QueryParams param = new QueryParams();
            param.AddReplaceParam("NUMORDEN", numorden);
            param.AddReplaceParam("USUARIO", CApp.usuario);
               

           CApp.bll.GetSingleValue("EntregarClienteEcom", param, "PDV");

           mImprimirFactura();
           entregaCompleta = true;
            }
            catch (Exception ex) { CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true); }
        }
        private void btnEntregar_Click(object sender, EventArgs e)
        {
            try
            {
                  if (estado == "EI")
                    {

                        if (CApp.ShowMessage("¿Está seguro de entregar la factura, con número de orden " + numorden.ToString() + "?", "Facturas Ecommerce", true, true) == DialogResult.OK)
                        {
                            Entregar();
                            // Reloads the header so the grid shows the state after delivery; this
                            // does not change the static estado field.
                            LlenarVGrid();
                            if (entregaCompleta)
                                CApp.ShowMessage("Entregado a Cliente con éxito.", "Facturas Ecommerce", true);
                        }
                    }
                    else
                    {
                        CApp.ShowMessage("No se puede entregar el producto ya que no se encuentra en tienda.", "Facturas Ecommerce", true);
                       
                    }
            }
            catch (Exception ex) { CApp.ShowMessage(ex.Message, "Facturas Ecommerce",true); }

        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmDetalleEcom_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt combinations are ignored. The handlers are called with null sender and args,
            // which they do not use.
            if (!(e.Modifiers == Keys.Alt))
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        btnEntregar_Click(null, null);
                        break;
                    case Keys.F7:
                        btnReimprimir_Click(null, null);
                        break;
                    case Keys.Escape:
                        btnCancelar_Click(null, null);
                        break;
                }
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Reprinting needs state "EC"; any other state only shows a message.
                if (estado == "EC")
                {
                    mImprimirFactura();
                }
                else { CApp.ShowMessage("No se puede reimprimir un recibo sin haber hecho la entrega al cliente", "Facturas Ecommerce", true); }
            }
            catch (Exception ex) { CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true); }
        }

      
    }
}
