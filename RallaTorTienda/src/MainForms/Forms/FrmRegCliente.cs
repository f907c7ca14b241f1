/*
 * Captures a customer's identification, name, phones, email and address and writes them through
 * named PDV queries. The constructor can preload a customer by number. Buscar runs one lookup, and
 * Cargar fills the fields and sets socio, the field each save reads to choose between insert and
 * update. btnBuscar reloads by identification. btnGuardar validates the input, re-checks the
 * identification, takes a sequence number if there is still no customer, saves, optionally links
 * the document, and closes with OK.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Registers a customer (WMS_SOCIOS) or updates the one found by identification. With a customer
    /// number it opens on that customer; with a document number the saved customer becomes the
    /// customer of that document. Zero means none.
    /// </summary>
    public partial class FrmRegCliente : frmBase
    {
        /// <summary>
        /// Holds the loaded customer's number, or 0 when there is none. Cargar and btnGuardar_Click
        /// both write it, and the save uses it to pick insert or update.
        /// </summary>
        private decimal socio;
        private readonly decimal documento;

        public FrmRegCliente(int pSocio, int pDocumento)
        {
            InitializeComponent();
            // Stored before any lookup so the save can later assign the customer to this document.
            // A value of 0 skips the assignment.
            documento = pDocumento;
            if (pSocio != 0)
                Cargar("RegClientePorSocio", "SOCIO", pSocio.ToString());
            // The form always starts on the identification box, even when a customer was
            // preloaded.
            ActiveControl = txtIdentificacion;
        }

        /// <summary>The customer found by number or identification, or null.</summary>
        private DataRow Buscar(string pQuery, string pParam, string pValor)
        {
            QueryParams qp = new QueryParams();
            // Apostrophes are doubled before the value is substituted, so "O'Neil" becomes
            // "O''Neil" in the replaced text.
            qp.AddReplaceParam(pParam, pValor.Replace("'", "''"));
            DataSet ds = CApp.bll.getDataSet("PDV", pQuery, qp);
            // Returns null when there is no dataset, no table or no row. If several rows match,
            // only the first is used.
            return ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0];
        }

        /// <summary>Shows the customer found; none leaves a new one.</summary>
        private void Cargar(string pQuery, string pParam, string pValor)
        {
            // Reset first, so a failed lookup leaves socio at 0 and the next save inserts.
            socio = 0;
            DataRow row = Buscar(pQuery, pParam, pValor);
            // When nothing is found, the fields are left as they were. The caller decides whether
            // to clear them.
            if (row == null)
            {
                lblEstado.Text = "Cliente nuevo";
                return;
            }
            socio = Convert.ToDecimal(row["SOCIO"]);
            lblEstado.Text = string.Format("Cliente {0}", socio);
            txtIdentificacion.Text = Helpers.ObjToStr(row["NIT"]);
            txtNombre.Text = Helpers.ObjToStr(row["NOMBRE"]);
            txtTelefono.Text = Helpers.ObjToStr(row["TELEFONOS"]);
            txtCelular.Text = Helpers.ObjToStr(row["CELULAR"]);
            txtEmail.Text = Helpers.ObjToStr(row["EMAIL"]);
            txtDireccion.Text = Helpers.ObjToStr(row["DIRECCION1"]);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            string nit = txtIdentificacion.Text.Trim();
            if (nit == "")
            {
                txtIdentificacion.Focus();
                return;
            }
            // If Cargar finds nothing, it resets socio to 0 but keeps the previous customer's
            // text.
            Cargar("RegClientePorNit", "NIT", nit);
            if (socio == 0)
            {
                txtIdentificacion.Text = nit;
                // Blanks the other fields so data from an earlier customer is not saved under a
                // new identification.
                txtNombre.Text = txtTelefono.Text = txtCelular.Text = txtEmail.Text = txtDireccion.Text = "";
            }
            txtNombre.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtIdentificacion.Text.Trim() == "" || txtNombre.Text.Trim() == "")
            {
                CApp.ShowMessage("Ingrese la identificación y el nombre del cliente", "Registro de Clientes", true);
                return;
            }
            string email = txtEmail.Text.Trim();
            // The email is checked only when it is non-empty and a pattern is configured. With an
            // empty pattern, any email passes.
            if (email != "" && !string.IsNullOrEmpty(Program.regexEmail) && !Regex.IsMatch(email, Program.regexEmail))
            {
                CApp.ShowMessage("El correo no es válido", "Registro de Clientes", true);
                txtEmail.Focus();
                return;
            }
            // A customer that was not looked up may still exist under this identification.
            if (socio == 0)
            {
                DataRow existente = Buscar("RegClientePorNit", "NIT", txtIdentificacion.Text.Trim());
                if (existente != null)
                    socio = Convert.ToDecimal(existente["SOCIO"]);
            }
            // Decided after the re-check, so an existing identification updates that customer
            // instead of creating a duplicate.
            bool nuevo = socio == 0;
            if (nuevo)
                socio = Convert.ToDecimal(CApp.GetSequence("WMS_S_SOCIO"));

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("SOCIO", socio.ToString());
            qp.AddReplaceParam("NIT", txtIdentificacion.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("NOMBRE", txtNombre.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("TELEFONOS", txtTelefono.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("CELULAR", txtCelular.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("EMAIL", email.Replace("'", "''"));
            qp.AddReplaceParam("DIRECCION", txtDireccion.Text.Trim().Replace("'", "''"));
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            // Every value is sent trimmed and with doubled apostrophes; USUARIO is the only one
            // sent as it comes from CApp.
            CApp.bll.ExecuteSql(nuevo ? "RegClienteInsertar" : "RegClienteActualizar", qp, "PDV");

            if (documento != 0)
            {
                qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", documento.ToString());
                qp.AddReplaceParam("SOCIO", socio.ToString());
                // Runs after the customer row is written, so the number it links already exists.
                CApp.bll.ExecuteSql("RegClienteAsignar", qp, "PDV");
            }
            CApp.ShowMessage(string.Format(nuevo ? "Cliente {0} registrado" : "Cliente {0} actualizado", socio), "Registro de Clientes", false);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
