/*
 * Looks up a customer's available credit balance through a web service and records query outcomes
 * in the PDV database. mObtener_Saldo, the only public method, turns a card number into a customer
 * identifier with a database function. When one is found it calls mConsultar_Saldo, which takes a
 * reference number from a sequence, reads merchant, terminal and service URL from a parameter
 * query, calls ConsultaSaldo and parses the XML reply. Parsed replies are stored by one stored
 * procedure; a childless reply element or an exception is stored by a second one. Balances come
 * back as strings, with "0" when the query fails or is rejected.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using RallaTor;
using RallaTor.Utils;
using RallaTor.GUI;


namespace RallaTor.Tienda.MainForms.Forms.CreditIxsavio
{
    /// <summary>
    /// Has no fields, so each call starts fresh and the only shared inputs are the database
    /// connection behind CApp.bll and Program.Jornada.
    /// </summary>
    public class Pelrotra
    {

        /// <summary>
        /// Reads one value from SEC_CREDCONSEK on the PDV connection, with no parameters.
        /// mConsultar_Saldo uses it as the reference stored with every log record of a query. It is
        /// fetched outside that method's try block, so a failure here reaches the caller.
        /// </summary>
        private string mSec_CrediEk()
        { 
            string tSec="";

            QueryParams tParams = new QueryParams();
            tSec = Convert.ToString(RallaTor.GUI.CApp.bll.GetSingleValue("SEC_CREDCONSEK", tParams, "PDV"));

            return tSec;
        }

        /// <summary>
        /// Writes one balance-query result through WMS_P_CREDITOEK_ICONS. Every argument is text,
        /// and an empty string counts as absent. The status, description, identity and name fields
        /// are then sent as the text form of DBNull.Value. The balance, post balance, instalment,
        /// reference and amount fields are sent as "0" instead. For example, a reply with no
        /// per_cuota_tmp node reaches this method as "" and is stored with pPER_CUOTA_TMP = "0".
        /// </summary>
        private void mRegistroBDCONSULTA(string pERR_COD_ESTADO, string pERR_DESC, string pCOD_ESTADO, string pDESC_ESTADO, string pPER_CEDULA, string pPER_NOMBRE,
                       string pPER_SALDO_DISP, string pPER_SALDO_POST, string pPER_CUOTA_TMP, string pREFERENCIA, string pMONTO)
        {
            QueryParams tqParams = new QueryParams();
            if (pERR_COD_ESTADO == "")
            {
                tqParams.AddReplaceParam("pERR_COD_ESTADO", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pERR_COD_ESTADO", pERR_COD_ESTADO);
            }
            if (pERR_DESC == "")
            {
                tqParams.AddReplaceParam("pERR_DESC", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pERR_DESC", pERR_DESC);
            }
            if (pCOD_ESTADO == "")
            {
                tqParams.AddReplaceParam("pCOD_ESTADO", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pCOD_ESTADO", pCOD_ESTADO);
            }
            if (pDESC_ESTADO == "")
            {
                tqParams.AddReplaceParam("pDESC_ESTADO", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pDESC_ESTADO", pDESC_ESTADO);
            }
            if (pPER_CEDULA == "")
            {
                tqParams.AddReplaceParam("pPER_CEDULA", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pPER_CEDULA", pPER_CEDULA);
            }
            if (pPER_NOMBRE == "")
            {
                tqParams.AddReplaceParam("pPER_NOMBRE", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pPER_NOMBRE", pPER_NOMBRE);
            }
            if (pPER_SALDO_DISP == "")
            {
                tqParams.AddReplaceParam("pPER_SALDO_DISP", "0");
            }
            else
            {
                tqParams.AddReplaceParam("pPER_SALDO_DISP", pPER_SALDO_DISP);
            }
            if (pPER_SALDO_POST == "")
            {
                tqParams.AddReplaceParam("pPER_SALDO_POST", "0");
            }
            else
            {
                tqParams.AddReplaceParam("pPER_SALDO_POST", pPER_SALDO_POST);
            }
            if (pPER_CUOTA_TMP == "")
            {
                tqParams.AddReplaceParam("pPER_CUOTA_TMP", "0");
            }
            else
            {
                tqParams.AddReplaceParam("pPER_CUOTA_TMP", pPER_CUOTA_TMP);
            }
            if (pREFERENCIA == "")
            {
                tqParams.AddReplaceParam("pREFERENCIA", "0");
            }
            else
            {
                tqParams.AddReplaceParam("pREFERENCIA", pREFERENCIA);
            }
            if (pMONTO == "")
            {
                tqParams.AddReplaceParam("pMONTO", "0");
            }
            else
            {
                tqParams.AddReplaceParam("pMONTO", pMONTO);
            }
            // Every record is tagged with the current Program.Jornada value, so rows can be
            // grouped by working session.
            tqParams.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            RallaTor.GUI.CApp.bll.ExecuteSql("WMS_P_CREDITOEK_ICONS", tqParams, "PDV");           
        }

        /// <summary>
        /// Writes a failed query through WMS_P_CREDITOEK_ECONS. Empty arguments are sent as the
        /// text form of DBNull.Value, and the session value is added as in the success log.
        /// </summary>
        private void mRegistroBDERRORCONSULTA(string pREFERENCIA, string pCEDULA, string pMONTO, string pERROR)
        {
            // Error text longer than 255 characters is cut to its first 254. A 300-character
            // exception message is therefore stored as 254 characters, while a message of exactly
            // 255 is kept whole.
            if (pERROR.Length > 255)
                pERROR = pERROR.Substring(0, 254);

            QueryParams tqParams = new QueryParams();
            if (pCEDULA == "")
            {
                tqParams.AddReplaceParam("pCEDULA", (DBNull.Value.ToString()).ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pCEDULA", pCEDULA);
            }
            if (pMONTO == "")
            {
                tqParams.AddReplaceParam("pMONTO", (DBNull.Value.ToString()).ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pMONTO", pMONTO);
            }
            if (pERROR == "")
            {
                tqParams.AddReplaceParam("pERROR", (DBNull.Value.ToString()).ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pERROR", pERROR);
            }
            if (pREFERENCIA == "")
            {
                tqParams.AddReplaceParam("pREFERENCIA", DBNull.Value.ToString());
            }
            else
            {
                tqParams.AddReplaceParam("pREFERENCIA", pREFERENCIA);
            }
            tqParams.AddReplaceParam("pJORNADA", Program.Jornada.ToString());
            RallaTor.GUI.CApp.bll.ExecuteSql("WMS_P_CREDITOEK_ECONS", tqParams, "PDV");
        }

        /// <summary>
        /// Returns the available balance as text and reports problems through pMsg. pMsg is left
        /// untouched when the query succeeds. The balance starts at "0" and changes only when the
        /// reply has err_cod_est "1" and cod_estado "3". Any other outcome returns "0".
        /// </summary>
        private string mConsultar_Saldo(string pId_Cliente, string pValor_Compr, ref string pMsg)
        {
            string tSec = mSec_CrediEk();
            string tSaldo = "0";
            string tComercio = "";
            string tTerminal = "";
            string tUrl = "";
            //Se ejecuta el procedimiento para leer los datos del comercio
            try
            {
                QueryParams tqParams = new QueryParams();
                // Only the first row of C_PGEN's first table is read. Its first three columns are
                // taken, in order, as merchant code, terminal code and service URL.
                DataSet tds = CApp.bll.getDataSet("PDV", "C_PGEN", tqParams);

                Object[] dr_Row = new Object[2];
                dr_Row = tds.Tables[0].Rows[0].ItemArray;
                tComercio = dr_Row[0].ToString();
                tTerminal = dr_Row[1].ToString();
                tUrl = dr_Row[2].ToString();

                //Se instancia la clase del webservice
                RallaTor.Tienda.wsGenesis.Service tSin = new RallaTor.Tienda.wsGenesis.Service();
                // The service address comes from the database row, so the endpoint can be changed
                // without touching this code.
                tSin.Url = tUrl;
                
                //Se llama el método del WS
                XmlNode oXmlNode = tSin.ConsultaSaldo(pId_Cliente, pValor_Compr, tComercio, tTerminal);
                
                XmlNodeList llista;
                // The absolute path matches the document's root element only when it is named
                // datos. In that case the loop below runs at most once.
                llista = oXmlNode.SelectNodes("/datos");
                // With no match, only the message is set. Nothing is logged, the loop is skipped
                // and the method returns "0".
                if (llista.Count <= 0)
                {
                    pMsg = "No se encuentran datos";
                }

                foreach (XmlNode tXmlNode in llista)
                {
                    if (tXmlNode.HasChildNodes)
                    {
                        XmlNode cod_estado = tXmlNode.SelectSingleNode("cod_estado");
                        XmlNode desc_estado = tXmlNode.SelectSingleNode("desc_estado");
                        XmlNode per_cedula = tXmlNode.SelectSingleNode("per_cedula");
                        XmlNode per_nombre = tXmlNode.SelectSingleNode("per_nombre");
                        XmlNode per_saldo_disp = tXmlNode.SelectSingleNode("per_saldo_disp");
                        XmlNode per_saldo_post = tXmlNode.SelectSingleNode("per_saldo_post");
                        XmlNode per_cuota_tmp = tXmlNode.SelectSingleNode("per_cuota_tmp");
                        //errores
                        XmlNode err_cod_est = tXmlNode.SelectSingleNode("err_cod_est");
                        XmlNode err_descripcion = tXmlNode.SelectSingleNode("err_descripcion");

                        //Primero preguntamos si no salio error al llamar el webservice
                        if (err_cod_est != null && err_cod_est.InnerText == "1")
                        {
                            // Only this branch reads per_saldo_disp into the result. It also
                            // stores the customer identifier trimmed, while the other two branches
                            // store it as received.
                            if (cod_estado != null && cod_estado.InnerText == "3")  //SI LA CONSULTA ES EXITOSA
                            {
                                tSaldo = per_saldo_disp.InnerText;

                                //Registro de la consulta exitosa
                                mRegistroBDCONSULTA(err_cod_est == null ? "" : err_cod_est.InnerText, err_descripcion == null ? "" : err_descripcion.InnerText,
                                                    cod_estado == null ? "" : cod_estado.InnerText, desc_estado == null ? "" : desc_estado.InnerText, pId_Cliente.Trim(),
                                                    per_nombre == null ? "" : per_nombre.InnerText, per_saldo_disp == null ? "" : per_saldo_disp.InnerText,
                                                    per_saldo_post == null ? "" : per_saldo_post.InnerText, per_cuota_tmp == null ? "" : per_cuota_tmp.InnerText,
                                                    tSec, pValor_Compr);
                            }
                            else
                            {
                                // A rejected query returns the service's state description as the
                                // message. The balance stays "0".
                                pMsg = desc_estado.InnerText;
                                //Registro de la consulta con respuesta erronea
                                mRegistroBDCONSULTA(err_cod_est == null ? "" : err_cod_est.InnerText, err_descripcion == null ? "" : err_descripcion.InnerText,
                                                    cod_estado == null ? "" : cod_estado.InnerText, desc_estado == null ? "" : desc_estado.InnerText, pId_Cliente,
                                                    per_nombre == null ? "" : per_nombre.InnerText, per_saldo_disp == null ? "" : per_saldo_disp.InnerText,
                                                    per_saldo_post == null ? "" : per_saldo_post.InnerText, per_cuota_tmp == null ? "" : per_cuota_tmp.InnerText,
                                                    tSec, pValor_Compr);
                            }
                        }
                        else
                        {
                            // Reached when err_cod_est is missing or not "1". The service's error
                            // description becomes the message, and the full reply is still logged
                            // as a normal record.
                            pMsg = err_descripcion.InnerText;
                            //Registro de la consulta con respuesta erronea
                            mRegistroBDCONSULTA(err_cod_est == null ? "" : err_cod_est.InnerText, err_descripcion == null ? "" : err_descripcion.InnerText,
                                                cod_estado == null ? "" : cod_estado.InnerText, desc_estado == null ? "" : desc_estado.InnerText, pId_Cliente,
                                                per_nombre == null ? "" : per_nombre.InnerText, per_saldo_disp == null ? "" : per_saldo_disp.InnerText,
                                                per_saldo_post == null ? "" : per_saldo_post.InnerText, per_cuota_tmp == null ? "" : per_cuota_tmp.InnerText,
                                                tSec, pValor_Compr);
                        }
                    }
                    else
                    {
                        // A datos element with no children is logged as an error with a fixed text
                        // instead of a reply record.
                        pMsg = "No se obtiene datos";
                        //Registro de la consulta con respuesta erronea
                        mRegistroBDERRORCONSULTA(tSec, pId_Cliente, pValor_Compr, "No se obtiene datos en el XML");
                    }
                }

                return tSaldo;

            }
            catch (Exception e)
            {
                // Any exception in the parameter read, the service call or the parsing ends up
                // here. Its message is passed back and logged, and the result is forced to "0".
                pMsg = e.Message;
                //Registro de la consulta con respuesta erronea
                mRegistroBDERRORCONSULTA(tSec, pId_Cliente, pValor_Compr, e.Message);
                return tSaldo = "0";
            }
        }


        /// <summary>
        /// Sets pEs_Pelrotra and returns the balance as text. pEs_Pelrotra is only assigned after the
        /// card lookup succeeds.
        /// </summary>
        public string mObtener_Saldo(ref bool pEs_Pelrotra, string pTarjeta)
        {
            string tError = "";
            string tSaldo = "";
            try
            {
                //Averiguamos si la tarjeta es CrediEK
                QueryParams tqParams = new QueryParams();
                tqParams.AddReplaceParam("TARJETA", pTarjeta);
                // The card is treated as not belonging to this credit scheme when the lookup gives
                // "0". "0" is also passed to Nvl as the fallback value.
                string tPerCedula = Convert.ToString(Helpers.Nvl(RallaTor.GUI.CApp.bll.GetSingleValue("IXSAVIO_F_CLIENTE_PELROTRA", tqParams, "PDV"), "0"));
                // For a non-member card, no web service call is made, nothing is logged and the
                // result is "0".
                if (tPerCedula == "0")
                {
                    pEs_Pelrotra = false;
                    tSaldo = "0";
                }
                else
                {
                    pEs_Pelrotra = true;

                    // "1" is passed as the purchase amount, so this balance check never uses a
                    // real sale value.
                    tSaldo = mConsultar_Saldo(tPerCedula, "1", ref tError);
                    RallaTor.Controls.LLEventLog log = new RallaTor.Controls.LLEventLog(RallaTor.DAL.OracleDAL.ExeLogDir);
                    // The message from mConsultar_Saldo is written to the event log after every
                    // query, so a successful call leaves an entry with an empty message.
                    log.WriteLog("", "Pelrotra.cs: " + tError);
                }
                return tSaldo;
                
            }
            catch (Exception e)
            {
                // Exceptions from the card lookup or from mSec_CrediEk are returned as the balance
                // text itself. Callers therefore get either a number or an error message in the
                // same string.
                return e.Message;
            }
        }

    }
}
