/*
 * Enrolls customers on the points card service, updates their data, replaces their cards and
 * decides whether the dialog may close. Each service action builds a form-urlencoded body from one
 * panel's fields and posts it through RequestPOST to an endpoint under varUrlPts. BitacoraTiempo
 * is called before the post and BitacoraTiempoF after it. A reply counts as accepted only when it
 * splits into more than two space-separated tokens and the first is "10". On acceptance the same
 * values are written to the "PDV" database through a named routine; otherwise the raw reply is
 * shown and passed to BitacoraErrorWS with the body that produced it. btnAfiliacion_Click gates
 * Afilicion behind field and permission checks, and btnSalir_Click gates closing behind
 * mVerificaSalir, which reads panel visibility and stored card data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;
using System.IO;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using RallaTor.Tienda.MainForms.LogicaMisPuntos;

namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
	public partial class frmAfiliacion : RallaTor.GUI.FormBases.frmBase
	{
		#region Procedimientos
        
		#region Afiliacion

		/// <summary>
		/// Posts the enrollment panel to afiliacion.php and, once the service accepts, inserts the
		/// customer through WMS_IClienteMisPts and clears the panel with LimpiarA. Unlike
		/// ModifDatos and ReemplazaPlastico, it catches any exception from the request or the
		/// insert, then shows and logs it with whatever body had been built by then.
		/// </summary>
		private void Afilicion()
		{
            // Declared outside the try so the catch can log it; it is still empty if trimming or
            // BitacoraTiempo throws.
            string xml = "";
            try
            {
                // Trimming writes back into the text boxes, so the trimmed card number and e-mail
                // are used by both the service body and the database insert.
                txtemail.Text = txtemail.Text.Trim();
                txtNTarjet.Text = txtNTarjet.Text.Trim();
                // Keyed by card number and endpoint name and paired with BitacoraTiempoF after the
                // reply; if the post throws, BitacoraTiempoF is not reached.
                BitacoraTiempo(txtNTarjet.Text, "afiliacion.php");
                // The body matches the application/x-www-form-urlencoded content type that
                // RequestPOST sets. tipo_ubicacion, id_ubicacion and the empty comentario are
                // fixed, and the birth date is sent as the picker's displayed text.
                xml = "url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + txtNTarjet.Text;
                xml += "&nombre=" + txtNombre.Text + "&apellido1=" + txtApellido1.Text + "&apellido2=" + txtApellido2.Text + "&cedula=" + txtCedula.Text + "&fecha=" + dtpfechaNac.Text + "&correo=" + txtemail.Text;
                xml += "&genero=" + cbxGenero.Text + "&tipo_ubicacion=1&id_ubicacion=30105&localidad=" + cbxProvincia.Text + "&ciudad=" + cBxCanton.Text + "&distrito=" + cBxDistrito.Text + "&comentario=";
                // nombre_cajero carries CApp.usuario, the same value that is later stored as
                // pCAJERO.
                xml += "&tel_oficina_th=&tel_casa_th=" + mtxtTelefono2.Text + "&tel_movil_th=" + mtxtTelefono1.Text + "&nombre_cajero=" + CApp.usuario;

                // Synchronous: the click handler waits here until the whole reply has been read.
                string resultado = RequestPOST(varUrlPts + "afiliacion.php", xml);
                BitacoraTiempoF(id);
                resultado = resultado.Trim();
                // The reply is read as space-separated tokens. For example, "10 A B" gives three
                // tokens with "10" first and counts as success, while "10 A" has only two tokens
                // and falls to the failure branch even though it starts with "10".
                string[] res = resultado.Split(' ');
                if (res.Length > 2)
                {
                    if (res[0].ToString() == "10")
                    {
                        // Parameters mirror the service body, except that the birth date comes
                        // from the picker's Value, formatted with ToShortDateString under the
                        // current culture.
                        QueryParams p = new QueryParams();
                        p.AddReplaceParam("pTARJETA", txtNTarjet.Text);
                        p.AddReplaceParam("pCEDULA", txtCedula.Text);
                        p.AddReplaceParam("pNOMBRE", txtNombre.Text);
                        p.AddReplaceParam("pAPELLIDO1", txtApellido1.Text);
                        p.AddReplaceParam("pAPELLIDO2", txtApellido2.Text);
                        p.AddReplaceParam("pTELEFONO1", mtxtTelefono1.Text);
                        p.AddReplaceParam("pTELEFONO2", mtxtTelefono2.Text);
                        p.AddReplaceParam("pEMAIL", txtemail.Text);
                        p.AddReplaceParam("pFECHA_NAC", dtpfechaNac.Value.ToShortDateString());
                        p.AddReplaceParam("pGENERO", cbxGenero.Text);
                        p.AddReplaceParam("pPROVINCIA", cbxProvincia.Text);
                        p.AddReplaceParam("pCANTON", cBxCanton.Text);
                        p.AddReplaceParam("pDISTRITO", cBxDistrito.Text);
                        p.AddReplaceParam("pPERTENECE_A", "MisPts");
                        p.AddReplaceParam("pCAJERO", CApp.usuario);

                        // Runs only after the service has accepted the card. If it throws, the
                        // catch reports the error, but the remote enrollment has already been
                        // made.
                        CApp.bll.ExecuteSql("WMS_IClienteMisPts", p, "PDV");

                        CApp.ShowMessage("Cliente creado exitosamente", "Afiliación - Afiliación", true);
                        // Clearing happens only on success, so after a rejection the fields stay
                        // filled for correction and retry.
                        LimpiarA();
                    }
                    else
                    {
                        // The whole reply goes to the operator and is logged together with the
                        // body that was sent.
                        CApp.ShowMessage(resultado, "Afiliación - Afiliación", true);
                        BitacoraErrorWS("WS=" + varUrlPts + "afiliacion.php " + resultado, xml);
                    }

                }
                else
                {
                    CApp.ShowMessage(resultado, "Afiliación - Afiliación", true);
                    BitacoraErrorWS("WS=" + varUrlPts + "afiliacion.php " + resultado, xml); 
                }
            }
            catch (Exception er)
            {
                CApp.ShowMessage(er.Message, "Afiliación - Afiliación", true);
                BitacoraErrorWS("WS=" + varUrlPts + "afiliacion.php " + er.Message, xml);
            }
		}
		#endregion Afiliacion

		#region ModifDatos

		/// <summary>
		/// Follows the Afilicion pattern for the modification panel: it posts to
		/// modificacion_tarjetahabiente.php and, on acceptance, updates the row through
		/// WMS_AClienteMisPts. It has no try/catch, so network or database exceptions propagate to
		/// its caller. The fields are used untrimmed, and the panel is not cleared afterwards.
		/// </summary>
		private void ModifDatos()
		{
            BitacoraTiempo(txtMTarjet.Text, "modificacion_tarjetahabiente.php");
            string xml = xml = "url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + txtMTarjet.Text;
            // Field names carry a _th suffix here (nombre_th, cedula_th, email_th, fecha_th),
            // unlike the enrollment body. No nombre_cajero is sent, although the cashier is still
            // stored locally as pCAJERO.
            xml += "&nombre_th=" + txtmnombre.Text + "&apellido1_th=" + txtMApellido1.Text + "&apellido2_th=" + txtMApellido2.Text + "&cedula_th=" + txtMCed.Text + "&fecha_th=" + dTPMFecha.Text + "&email_th=" + txtMCorreo.Text;
            xml += "&genero_th=" + cbxMGenero.Text + "&tipo_ubicacion=1&id_ubicacion=30105&localidad=" + cBxMProvincia.Text + "&ciudad=" + cBoxMCanton.Text + "&distrito=" + cBoxMDistrito.Text + "&comentario_th=";
            xml += "&tel_oficina_th=&tel_casa_th=" + mTxtMTelef2.Text + "&tel_movil_th=" + mTxtMTelef1.Text;


			string resultado=RequestPOST(varUrlPts + "modificacion_tarjetahabiente.php",xml);
            BitacoraTiempoF(id);
            resultado = resultado.Trim();
            // Same acceptance rule as Afilicion: more than two tokens with "10" as the first.
            string[] res = resultado.Split(' ');
            if (res.Length > 2)
            {
                if (res[0].ToString() == "10")
                {
                    QueryParams p = new QueryParams();

                    p.AddReplaceParam("pTARJETA", txtMTarjet.Text);
                    p.AddReplaceParam("pCEDULA", txtMCed.Text);
                    p.AddReplaceParam("pNOMBRE", txtmnombre.Text);
                    p.AddReplaceParam("pAPELLIDO1", txtMApellido1.Text);
                    p.AddReplaceParam("pAPELLIDO2", txtMApellido2.Text);
                    p.AddReplaceParam("pTELEFONO1", mTxtMTelef1.Text);
                    p.AddReplaceParam("pTELEFONO2", mTxtMTelef2.Text);
                    p.AddReplaceParam("pEMAIL", txtMCorreo.Text);
                    // The birth date is stored from the picker's Value with ToShortDateString,
                    // while the service received the picker's displayed text.
                    p.AddReplaceParam("pFECHA_NAC", dTPMFecha.Value.ToShortDateString());
                    p.AddReplaceParam("pGENERO", cbxMGenero.Text);
                    p.AddReplaceParam("pPROVINCIA", cBxMProvincia.Text);
                    p.AddReplaceParam("pCANTON", cBoxMCanton.Text);
                    p.AddReplaceParam("pDISTRITO", cBoxMDistrito.Text);
                    p.AddReplaceParam("pPERTENECE_A", "MisPts");
                    p.AddReplaceParam("pCAJERO", CApp.usuario);

                    // Runs only after the service accepts, so the local row is updated only for
                    // changes the service took.
                    CApp.bll.ExecuteSql("WMS_AClienteMisPts", p, "PDV");

                    CApp.ShowMessage("Datos actualizados con éxito", "Afiliación - Actualizar Datos", true);
                }
                else
                {
                    CApp.ShowMessage(resultado, "Afiliación - Actualizar Datos ", true);
                    BitacoraErrorWS("WS=" + varUrlPts + "modificacion_tarjetahabiente.php " + resultado, xml);
                }

            }
            else
            {
                CApp.ShowMessage(resultado, "Afiliación - Actualizar Datos", true);
                BitacoraErrorWS("WS=" + varUrlPts + "modificacion_tarjetahabiente.php " + resultado, xml);
            }
		}
		#endregion ModifDatos

		#region ReemplazaPlastico

		/// <summary>
		/// Moves a holder from the card in txtRTarjet to the one in txtRNewTarj in three ordered
		/// steps. First reemplazo_tarjeta.php must accept. Then wms_RPlasticoMisPts records the
		/// swap locally. Finally the new card's type from PTS_F_TIPOXTARJ is posted to
		/// cambio_tipo_tarjeta.php. A failure in that last step is only shown and logged; the swap
		/// already stored stays as it is. Exceptions are not caught here.
		/// </summary>
		private void ReemplazaPlastico()
		{
            BitacoraTiempo(txtRTarjet.Text, "reemplazo_tarjeta.php");
			string xml="url_respuesta="+varUrlPts+"prueba_respuesta.php&tipo_respuesta=1&cod_empresa="+varCodemprPts+"&cod_sucursal="+varCodsucPts+"&numero_tarjeta="+txtRTarjet.Text+"&numero_nueva_tarjeta="+txtRNewTarj.Text;
            string resultado = RequestPOST(varUrlPts + "reemplazo_tarjeta.php", xml);
            // Only the replacement request is timed; the later type-change request has no
            // BitacoraTiempo entry.
            BitacoraTiempoF(id);
            resultado = resultado.Trim();
            string[] res = resultado.Split(' ');
            if (res.Length > 2)
            {
                if (res[0].ToString() == "10")
                {
                    QueryParams p = new QueryParams();
                    p.AddReplaceParam("pTARJETA", txtRTarjet.Text);
                    p.AddReplaceParam("pNEWTARJETA",txtRNewTarj.Text);
                    CApp.bll.ExecuteSql("wms_RPlasticoMisPts",p, "PDV");
 

                    //se cambia el tipo de tarjeta
                    string idtipota = "";
                    QueryParams p1 = new QueryParams();
                    p1.AddReplaceParam("pTARJETA", txtRNewTarj.Text);
                    // Convert.ToString turns both null and DBNull into an empty string, so
                    // id_tipo_tarjeta can be sent empty when the lookup finds nothing.
                    idtipota = Convert.ToString(CApp.bll.GetSingleValue("PTS_F_TIPOXTARJ", p1, "PDV"));

                    // Unlike the other bodies, this one sends no cod_sucursal and trims the new
                    // card number.
                    xml = "url_respuesta=" + varUrlPts + "cambio_tipo_tarjeta.php?tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&numero_tarjeta=" + txtRNewTarj.Text.Trim() + "&id_tipo_tarjeta=" + idtipota + "&nombre_cajero=" + CApp.usuario;
                                        
                    // Overwrites resultado, and xml was just reassigned, so the logging in this
                    // block records the type-change call, not the replacement.
                    resultado = RequestPOST(varUrlPts + "cambio_tipo_tarjeta.php", xml);
                    resultado = resultado.Trim();
                    string[] xres = resultado.Split(' ');
                    if (xres.Length > 2)
                    {
                        // Only failure is reported. When the type change succeeds, no message is
                        // shown, so this path ends silently.
                        if (xres[0].ToString() != "10")
                        {
                            CApp.ShowMessage(resultado, "Afiliación - cambio_tipo_tarjeta ", true);
                            BitacoraErrorWS("WS=" + varUrlPts + "cambio_tipo_tarjeta.php " + resultado, xml);
                        }
                    }
                    else
                    {
                        CApp.ShowMessage(resultado, "Afiliación - cambio_tipo_tarjeta", true);
                        BitacoraErrorWS("WS=" + varUrlPts + "cambio_tipo_tarjeta.php " + resultado, xml);
                    }

                }
                else
                {
                    CApp.ShowMessage(resultado, "Afiliación - Reemplazar Tarjeta ", true);
                    BitacoraErrorWS("WS=" + varUrlPts + "reemplazo_tarjeta.php " + resultado, xml);
                }

            }
            else
            {
                CApp.ShowMessage(resultado, "Afiliación - Reemplazar Tarjeta", true);
                BitacoraErrorWS("WS=" + varUrlPts + "reemplazo_tarjeta.php " + resultado, xml);
            }
		}
		#endregion ReemplazaPlastico

		#region RequestPOST

		/// <summary>
		/// Posts PostData to URL as a UTF-8 form-urlencoded body and returns the whole response
		/// body as one string. Exceptions from the request or response, such as a WebException
		/// raised by GetResponse, propagate to the caller.
		/// </summary>
		private string RequestPOST(string URL,string PostData)
		{
            System.Net.WebRequest req = System.Net.WebRequest.Create(URL);
            req.Method = "POST";
            byte[] sentData = Encoding.UTF8.GetBytes(PostData);
            req.ContentType = "application/x-www-form-urlencoded";
            // Uses the encoded byte count rather than the character count. For example, "a=ñ" is 3
            // characters but 4 UTF-8 bytes, and the header must say 4 or the body is cut short or
            // padded.
            req.ContentLength = sentData.Length;

            System.IO.Stream sendStream = req.GetRequestStream();
            sendStream.Write(sentData, 0, sentData.Length);
            // The request stream is closed before GetResponse so that the full body has been
            // written when the response is requested.
            sendStream.Close();

            System.Net.WebResponse res = req.GetResponse();
            sendStream = res.GetResponseStream();
            // StreamReader defaults to UTF-8 with byte-order-mark detection, whatever charset the
            // response headers declare.
            System.IO.StreamReader sr = new System.IO.StreamReader(sendStream);
            string returnvalue = sr.ReadToEnd();
            sr.Close();
            sendStream.Close();
            res.Close();

            return returnvalue;
		}
		#endregion RequestPOST
		#endregion Procedimientos

		#region Codigo

		private System.ComponentModel.IContainer components = null;

		public frmAfiliacion()
		{
			InitializeComponent();
            
		}

		/// <summary>
		/// Validates the enrollment panel and calls Afilicion only when everything passes. The
		/// checks run in order and stop at the first failure, focusing that field: ID, name, both
		/// surnames, then phone and e-mail. A missing phone or an empty e-mail is allowed only
		/// after the operator confirms and ValidateAccess grants AFI_TEL or AFI_CORREO. A non-empty
		/// e-mail must match the pattern. If neither ID radio button is checked, nothing happens.
		/// </summary>
		private void btnAfiliacion_Click(object sender, System.EventArgs e)
		{
			// Exactly one digit, a dash, four digits, a dash and four digits: "1-2345-6789"
			// passes, while "12-345-6789" and "1-2345-67890" fail.
			Regex rut = new Regex("^\\d-\\d{4,4}-\\d{4,4}$");
			Regex correo = new Regex(@"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,3})$");
			
			
			if(rbtnCedula.Checked)
			{
				if(!rut.IsMatch(txtCedula.Text))
				{
					txtCedula.Focus();
					CApp.ShowMessage("¡Digite/complete la cédula del cliente con el formato 0-0000-0000!","Afiliación",true);
				}
				else
					if(txtNombre.Text == "")
				{
					txtNombre.Focus();
					CApp.ShowMessage("¡Digite el nombre del cliente!","Afiliación",true);
				}
				else
					if(txtApellido1.Text == "" || txtApellido2.Text == "")
				{
					txtApellido1.Focus();
					CApp.ShowMessage("¡Digite los apellidos del cliente!","Afiliación",true);
				}
				else
					if(mtxtTelefono1.Text.Trim() =="-" || mtxtTelefono1.Text.Length < 9)
				{
					// The four-argument ShowMessage serves as a confirmation; any answer other
					// than OK ends the handler without enrolling and without a message.
					DialogResult pre=CApp.ShowMessage("¿Desea almacenar el cliente sin número de telefono?","Afiliación",true, true);
                    if (pre == DialogResult.OK)
                    {
                        // Permission is asked only after the operator confirms, so an operator
                        // without AFI_TEL first sees the confirmation and then the refusal.
                        if (CApp.ValidateAccess("AFI_TEL", "AFILIACION SIN TELEFONO"))
                        {
                          if(txtemail.Text.Trim() == "")
                            {  
                                DialogResult aux =  CApp.ShowMessage("¿Desea almacenar el cliente sin correo?", "Afiliación", true, true);
                                if (aux == DialogResult.OK)
                                {
                                    if (CApp.ValidateAccess("AFI_CORREO", "AFILIACION SIN CORREO"))
                                    {
                                        Afilicion();
                                    }
                                    else
                                    {
                                        CApp.ShowMessage("¡No tiene permiso para afiliar sin correo!", "Afiliación", true);
                                    }
                                }
                            }
                        else
                            {
                                // A provided e-mail must match the pattern even when the phone has
                                // been waived.
                                if(!correo.IsMatch(txtemail.Text))
                                {
                                    txtemail.Focus();
                                    CApp.ShowMessage("¡Digite/complete el correo con un correo válido!","Afiliación",true);
                                }
                                else
                                    Afilicion();
                        }
                            
				    }
                        else
                        {
                            CApp.ShowMessage("¡No tiene permiso para afiliar sin teléfono!", "Afiliación", true);
                        }
                    }
				}
					else
                {
                    // The phone is present here, so only the e-mail rule remains, with the same
                    // confirmation, AFI_CORREO check and pattern test as the no-phone path.
                    if (txtemail.Text.Trim() == "")
                    {
                        DialogResult aux = CApp.ShowMessage("¿Desea almacenar el cliente sin correo?", "Afiliación", true, true);
                        if (aux == DialogResult.OK)
                        {
                            if (CApp.ValidateAccess("AFI_CORREO", "AFILIACION SIN CORREO"))
                            {
                                Afilicion();
                            }
                            else
                            {
                                CApp.ShowMessage("¡No tiene permiso para afiliar sin correo!", "Afiliación", true);
                            }
                        }
                    }
                    else
                    {
                        if (!correo.IsMatch(txtemail.Text))
                        {
                            txtemail.Focus();
                            CApp.ShowMessage("¡Digite/complete el correo con un correo válido!", "Afiliación", true);
                        }
                        else
                            Afilicion();
                    }
                }
			
			}
			else
			if(rbtnPasaporte.Checked)
			{
				// txtCedula holds either kind of ID; a passport has no format check beyond being
				// non-empty.
				if(txtCedula.Text == "")
				{
					txtCedula.Focus();
					CApp.ShowMessage("¡Digite el número de pasaporte del cliente!","Afiliación",true);
				}
				else
					if(txtNombre.Text == "")
				{
					txtNombre.Focus();
					CApp.ShowMessage("¡Digite el nombre del cliente!","Afiliación",true);
				}
				else
					if(txtApellido1.Text == "" || txtApellido2.Text == "")
				{
					txtApellido1.Focus();
					CApp.ShowMessage("¡Digite los apellidos del cliente!","Afiliación",true);
				}
				else
					if(mtxtTelefono1.Text.Trim()=="-" || mtxtTelefono1.Text.Length < 9)
				{
					// From here the passport path repeats the cedula path step for step, so any
					// change to the phone or e-mail rules must be made in both.
					DialogResult pre=CApp.ShowMessage("¿Desea almacenar el cliente sin número de telefono?","Afiliación",true, true);
                    if (pre == DialogResult.OK)
                    {
                        if (CApp.ValidateAccess("AFI_TEL", "AFILIACION SIN TELEFONO"))
                        {
                            if(txtemail.Text.Trim() == "")
                            {
                                DialogResult aux =  CApp.ShowMessage("¿Desea almacenar el cliente sin correo?", "Afiliación", true, true);
                                if (aux == DialogResult.OK)
                                {
                                    if (CApp.ValidateAccess("AFI_CORREO", "AFILIACION SIN CORREO"))
                                    {
                                        Afilicion();
                                    }
                                    else
                                    {
                                        CApp.ShowMessage("¡No tiene permiso para afiliar sin correo!", "Afiliación", true);
                                    }
                                }
                            }
                            else
                            {
                                if(!correo.IsMatch(txtemail.Text))
                                {
                                    txtemail.Focus();
                                    CApp.ShowMessage("¡Digite/complete el correo con un correo válido!","Afiliación",true);
                                }
                                else
                                    Afilicion();
                            }
				    }
                    else
                    {
                        CApp.ShowMessage("¡No tiene permiso para afiliar sin teléfono!", "Afiliación", true);
                    }
                }
				}
					else
                {
                    if (txtemail.Text.Trim() == "")
                    {
                        DialogResult aux = CApp.ShowMessage("¿Desea almacenar el cliente sin correo?", "Afiliación", true, true);
                        if (aux == DialogResult.OK)
                        {
                            if (CApp.ValidateAccess("AFI_CORREO", "AFILIACION SIN CORREO"))
                            {
                                Afilicion();
                            }
                            else
                            {
                                CApp.ShowMessage("¡No tiene permiso para afiliar sin correo!", "Afiliación", true);
                            }
                        }
                    }
                    else
                    {
                        if (!correo.IsMatch(txtemail.Text))
                        {
                            txtemail.Focus();
                            CApp.ShowMessage("¡Digite/complete el correo con un correo válido!", "Afiliación", true);
                        }
                        else
                            Afilicion();
                    }
                }
			}
		}

        /// <summary>
        /// Returns the text that the exit check looks up. It tries these fields in a fixed order
        /// and the first one that is not empty wins: data card, data ID, txttarjeta, replacement
        /// card, txttarjPelroTra. It returns an empty string when all are blank.
        /// </summary>
        private string mBuscarQueHaceFormAfiliacion()
        {
            string tBuscarQueHace = "";
            // Split always returns at least one element, even for empty text, so reading element 0
            // cannot go out of range.
            string[] separadaced = txtMCed.Text.Split('-');
            
            if (!txtMTarjet.Text.Equals(string.Empty))
            {
                tBuscarQueHace = txtMTarjet.Text;
                return tBuscarQueHace;

            }else if (!separadaced[0].Equals(" "))
            {
                tBuscarQueHace = txtMCed.Text;
                return tBuscarQueHace;

            }else if (!txttarjeta.Text.Equals(string.Empty))
            {

                tBuscarQueHace = txttarjeta.Text;
                return tBuscarQueHace;

            }else if (!txtRTarjet.Text.Equals(string.Empty))
            {

                tBuscarQueHace = txtRTarjet.Text;
                return tBuscarQueHace;

            }else if (!txttarjPelroTra.Text.Equals(string.Empty))
            {
                tBuscarQueHace = txttarjPelroTra.Text;
                return tBuscarQueHace;
            }
             else
                return tBuscarQueHace;




        }

        /// <summary>
        /// Decides whether the form may close. The only false result comes from the level-up panel
        /// when its card box is empty and ACT_CORREOS is refused. Every other path returns true,
        /// sometimes after closing the form itself or after showing another frmAfiliacion modally.
        /// No check runs at all unless GET_ACTUALIZA_VALUE returns "S".
        /// </summary>
        private bool mVerificaSalir()
        {
            bool OputVerificador = true;
            string ctxtMCed = txtMCed.Text;
            string ctxtMTarjet = txtMTarjet.Text;
            string ctxttarjeta = txttarjeta.Text;
            string ctxtRTarjet = txtRTarjet.Text;
            string ctxttarjPelroTra = txttarjPelroTra.Text;
            Regex correo = new Regex(@"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,3})$");
          

            

            // Picks the card to check with the same priority that the comparisons further down use
            // to choose which box to copy into txtMTarjet.
            string auxComprobar = mBuscarQueHaceFormAfiliacion();

            QueryParams pxvariSql = new QueryParams();


            // ToString throws if the lookup yields null; btnSalir_Click catches that, shows the
            // message and leaves the form open.
            string verificaact = CApp.bll.GetSingleValue("GET_ACTUALIZA_VALUE", "PDV").ToString();

            if (verificaact.Equals("S"))
            {
                // The level-up check applies only while pnlSubirNivel is visible and pnlAfiliacion
                // is hidden; every other panel combination goes to the e-mail check.
                if ((this.pnlSubirNivel.Visible ==true)&&(this.pnlAfiliacion.Visible==false))
                {
                    string auxverificaSubirNivel = txttarjsubnvl.Text;
                    if (auxverificaSubirNivel.Equals(""))
                    {
                        // With ACT_CORREOS the form closes even though no level-up card was
                        // entered.
                        if (CApp.ValidateAccess("ACT_CORREOS", "VALIDACION CORREO"))
                        {
                            this.Close();
                            OputVerificador = true;
                        }
                        else
                        {
                            // Without the permission, the panels are reset so that only the
                            // level-up panel shows, and the method reports that the form must stay
                            // open.
                            this.pnlAfiliacion.Visible = false;
                            this.pnlModAfiliac.Visible = false;
                            this.pnlAsociac.Visible = false;
                            this.pnlSubirNivel.Visible = true;
                            
                            if (this.DialogResult == DialogResult.Cancel)
                            {
                                mVerificaSalir();
                            }
                            OputVerificador = false;
                        }
                        
                    }
                    else
                    {
                        QueryParams pp = new QueryParams();
                        pp.AddReplaceParam("TarjetaActual", txttarjsubnvl.Text);

                        string vExs1 = CApp.bll.GetSingleValue("EXISTENCIATAJ", pp, "PDV").ToString();

                        // When EXISTENCIATAJ returns "0" for the card, every further check is
                        // skipped and the method returns true.
                        if (vExs1.Equals("0"))
                        {
                        }
                        else
                        {
                            QueryParams pp1 = new QueryParams();
                            pp1.AddReplaceParam("TARJETA", txttarjsubnvl.Text.Trim());
                            string vTiposiguiente = CApp.bll.GetSingleValue("TipoSiguienteTarjeta", pp1, "PDV").ToString();

                            string vActual = CApp.bll.GetSingleValue("TarjetaActual2", pp, "PDV").ToString();

                            // Equal values from TipoSiguienteTarjeta and TarjetaActual2 for the
                            // same card let the form close. Otherwise the operator is told to
                            // change the card.
                            if (vTiposiguiente == vActual)
                            {
                                this.Close();
                                OputVerificador = true;
                            
                            }
                            else
                            {
                                CApp.ShowMessage("Debe cambiarle la tarjeta al cliente", "Mis Puntos", false);
                                // A second frmAfiliacion is switched to its level-up panel through
                                // its own sBtnSNivel_Click, given the same card and shown modally.
                                // This form waits behind it, and once that dialog closes the
                                // method still returns true.
                                frmAfiliacion aux = new frmAfiliacion();
                                this.pnlAfiliacion.Visible = false;
                                this.pnlModAfiliac.Visible = false;
                                this.pnlAsociac.Visible = false;
                                this.pnlSubirNivel.Visible = true;
                                txttarjsubnvl.Text = auxverificaSubirNivel;
                                aux.sBtnSNivel_Click(null, null);
                                aux.txttarjsubnvl.Text = txttarjsubnvl.Text;
                                aux.ShowDialog();
                            }
                        }
                    }
                }
                else
                {
                    if((!auxComprobar.Equals(string.Empty))||(!auxComprobar.Equals("")))
                    {
                        if (auxComprobar != txtMCed.Text)
                        {
                            QueryParams pa = new QueryParams();
                            pa.AddReplaceParam("TarjetaActual", auxComprobar);

                            string vExs = CApp.bll.GetSingleValue("EXISTENCIATAJ", pa, "PDV").ToString();

                            if (vExs.Equals("0"))
                            {
                            }
                            else
                            {
                                pxvariSql.AddReplaceParam("TARJETA", auxComprobar);
                                // The stored e-mail is tested against the same lower-case pattern
                                // used for enrollment, so a stored address containing capitals is
                                // also reported as incorrect.
                                string vCorreo = CApp.bll.GetSingleValue("ConsultaEmailxTarjeta", pxvariSql, "PDV").ToString();

                                string varActualizaCorreo = CApp.bll.GetSingleValue("GET_ACTUALIZA_VALUE", "PDV").ToString();

                                if (varActualizaCorreo.Equals("S"))
                                {
                                    if ((vCorreo == "") || (!correo.IsMatch(vCorreo)))
                                    {
                                        CApp.ShowMessage("Tiene el email nulo o incorrecto, verifique por favor", "Mis Puntos", false);
                                        // ACT_CORREOS lets the operator close despite a bad stored
                                        // e-mail. Without it, a data-modification dialog is opened
                                        // for the card instead.
                                        if (CApp.ValidateAccess("ACT_CORREOS", "VALIDACION CORREO"))
                                        {
                                            this.Close();
                                            OputVerificador = true;
                                        }
                                        else
                                        {
                                            // aux receives only the card number in txtMTarjet.
                                            // btnConsDatos_Click runs on this form with that same
                                            // number before aux is shown modally.
                                            frmAfiliacion aux = new frmAfiliacion();
                                            if (auxComprobar == txtMTarjet.Text)
                                            {
                                                aux.txtMTarjet.Text = txtMTarjet.Text;
                                                this.txtMTarjet.Text = txtMTarjet.Text;
                                                this.btnConsDatos_Click(null, null);
                                            }
                                            else if (auxComprobar == txttarjeta.Text)
                                            {
                                                aux.txtMTarjet.Text = txttarjeta.Text;
                                                this.txtMTarjet.Text = txttarjeta.Text;
                                                btnConsDatos_Click(null, null);
                                            }
                                            else if (auxComprobar == txtRTarjet.Text)
                                            {
                                                aux.txtMTarjet.Text = txtRTarjet.Text;
                                                this.txtMTarjet.Text = txtRTarjet.Text;
                                                btnConsDatos_Click(null, null);
                                            }
                                            else if (auxComprobar == txttarjPelroTra.Text)
                                            {
                                                aux.txtMTarjet.Text = txttarjPelroTra.Text;
                                                this.txtMTarjet.Text = txttarjPelroTra.Text;
                                                btnConsDatos_Click(null, null);
                                            }
                                            aux.ShowDialog();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }



            return OputVerificador; 
        }


		/// <summary>
		/// Closes the form when mVerificaSalir allows it. When it refuses, mVerificaSalir runs a
		/// second time and the form is not closed here, whatever that call returns. Exceptions from
		/// the checks or their database lookups are shown instead of ending the form.
		/// </summary>
		private void btnSalir_Click(object sender, System.EventArgs e)
		{
			try
			{
                bool verificador = mVerificaSalir();
                if (!verificador)
                {
                    mVerificaSalir();
                }
                else
                {
                    this.Close();
                }

			}
			catch(Exception er)
			{
				CApp.ShowMessage(er.Message,"Afiliación - Afiliación",true);
			}
		}

		/// <summary>
		/// Shows only the enrollment panel. mVerificaSalir reads these visibility flags to choose
		/// its exit check, so switching panels changes what closing requires.
		/// </summary>
		private void btnMAfiliac_Click(object sender, EventArgs e)
		{
			pnlAfiliacion.Visible = true;
			pnlModAfiliac.Visible = false;
			pnlAsociac.Visible =false;
            pnlSubirNivel.Visible = false;
			pnlAsociacCBB.Visible = false;
		}

		/// <summary>
		/// Shows only the data-modification panel, whose fields ModifDatos and btnConsDatos_Click
		/// use.
		/// </summary>
		private void btnMDatos_Click(object sender, EventArgs e)
		{
			pnlModAfiliac.Visible = true;
			pnlAfiliacion.Visible = false;
			pnlAsociac.Visible = false;
            pnlSubirNivel.Visible = false;
			pnlAsociacCBB.Visible = false;
		}

		/// <summary>
		/// ConsDatos runs before NitCliPelroTra. mVerificaSalir also calls this handler directly
		/// with null arguments after setting txtMTarjet, so it must not depend on sender or e.
		/// </summary>
		private void btnConsDatos_Click(object sender, EventArgs e)
		{
			ConsDatos();
            NitCliPelroTra();
		}
		#endregion Codigo
	}
}
