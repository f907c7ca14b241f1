/*
 * Handles the bank service payments of the FrmRapibac form. It fills the form's combo boxes from
 * PDV queries run through CApp.bll, reads a card on the pinpad, and sends terminal opening, card
 * query and card payment requests to vTerminalService. All three request headers are built from
 * form state that the methods share: vDetTransaccion, vNumTerminal and vBacCredenciales. So
 * mValidarCredenciales has to fill the credentials before any transaction, and mVerificarTarjeta
 * fills vTrack2 and vNombreCliente for the query and the payment. Opening and payment are logged
 * by mRegistrarTransaccion as request "P", response "R" and error "E" records sharing one
 * consecutive number, and mImprimeTiquete picks the receipt document from the agreement code.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using PELNODEX.Authorizer.Framework.Impresion;
using PELNODEX.Authorizer.Framework.Pinpad;
using RallaTor.Tienda.Reportes.OtrosServ;
using RallaTor.Model.Security;
using System.Data.SqlClient;
using System.Data;
using RallaTor.Model.Tienda;
using RallaTor.Model.General;
using RallaTor.Tienda.Facturacion.CompraProducto;
using RallaTor.Utils;
using RallaTor.GUI;
using RallaTor.Tienda.RapiBac2;
using PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN;
using PELNODEX.Authorizer.Framework.StreamFormats;
using PELNODEX.Authorizer.Framework.XmlOperator;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    public partial class FrmRapibac : Form
    {
        /// <summary>
        /// Fills cboConvBac with the agreements of company pCodEmpresa. Each row of C_CONV_BACSERV
        /// becomes an item whose Value is column 0 and whose Description is column 2. The
        /// lConvenios list and the combo items are cleared first, so a failing query leaves the
        /// combo empty and only the error message is shown.
        /// </summary>
        private void mCargarConvenios(String pCodEmpresa)
        {
            try
            {
                lConvenios.Clear();
                cboConvBac.Properties.Items.Clear();
                QueryParams parametros = new QueryParams();
                parametros.AddReplaceParam("pEmpresa", pCodEmpresa);
                DataSet llaveBac = CApp.bll.getDataSet("PDV", "C_CONV_BACSERV", parametros);
                foreach (DataRow dr in llaveBac.Tables[0].Rows)
                {
                    ComboBoxItem item = new ImageComboBoxItem()
                    {
                        Description = dr[2].ToString(),
                        Value = dr[0].ToString()
                    };
                    cboConvBac.Properties.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private void mCargarTipoIdentificacion()
        {
            // Dropping the old binding and refreshing before the query means a failed query leaves
            // the combo empty instead of showing the previous table.
            cboTipoIdentificacion.DataSource = null;
            cboTipoIdentificacion.Refresh();

            try
            {
                QueryParams parametros = new QueryParams();
                DataSet consecutivos = CApp.bll.getDataSet("PDV", "C_TIDENTIF_BAC");
                // DataSource is set first and the members after it, so SelectedValue yields the ID
                // column while the list shows TIPOID. mPagarTarjetaCredito sends that ID as
                // request field 9.
                cboTipoIdentificacion.DataSource = consecutivos.Tables[0];
                cboTipoIdentificacion.ValueMember = "ID";
                cboTipoIdentificacion.DisplayMember = "TIPOID";
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private void mCargarMonedasPago()
        {
            cboMonedaPago.DataSource = null;
            cboMonedaPago.Refresh();

            try
            {
                QueryParams parametros = new QueryParams();
                DataSet consecutivos = CApp.bll.getDataSet("PDV", "C_MONEDA_CAMBIO");
                // Same binding for the pay currency. Its ID becomes request field 12 of the
                // payment and is passed to mRegistrarPago.
                cboMonedaPago.DataSource = consecutivos.Tables[0];
                cboMonedaPago.ValueMember = "ID";
                cboMonedaPago.DisplayMember = "TIPOID";
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        private void mCargarMonedasSaldo()
        {
            cboMonedaSaldo.DataSource = null;
            cboMonedaSaldo.Refresh();

            try
            {
                QueryParams parametros = new QueryParams();
                // The query is run again so this combo binds to its own DataTable. Two combos
                // bound to one table in the same BindingContext would share a position and always
                // show the same currency. The ID here becomes request field 13 of the payment.
                DataSet consecutivos = CApp.bll.getDataSet("PDV", "C_MONEDA_CAMBIO");
                cboMonedaSaldo.DataSource = consecutivos.Tables[0];
                cboMonedaSaldo.ValueMember = "ID";
                cboMonedaSaldo.DisplayMember = "TIPOID";
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        //Carga las llaves parametrizadas para la empresa y su convenio.
        private void mCargarLlaves(String pCodEmpresa, String pCodConvenio)
        {
            try
            {
                // This local list hides the form's lConvenios field, so the field is left as it
                // was.
                ArrayList lConvenios = new ArrayList();
                QueryParams parametros = new QueryParams();
                parametros.AddReplaceParam("pEmpresa", pCodEmpresa);
                parametros.AddReplaceParam("pConvenio", pCodConvenio);
                DataSet llaveBac = CApp.bll.getDataSet("PDV", "C_LLAVE_BACSERV", parametros);
                lConvenios.Clear();
                // Keys of the chosen company and agreement: NTIPOLLAVE is the value and
                // CDESCRIPCION the text. varLlave takes the combo's Text right after binding, so
                // it holds the description of the item the binding selected, not the NTIPOLLAVE
                // key.
                cboConsultaBac.DataSource = llaveBac.Tables[0];
                cboConsultaBac.ValueMember = "NTIPOLLAVE";
                cboConsultaBac.DisplayMember = "CDESCRIPCION";
                varLlave = cboConsultaBac.Text;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        //Carga la grilla del reporte de la jornada
        private void mReporteJornada()
        {
            // Lists the records of the current jornada and caja. Columns 2, 3, 5, 6 and 10 are
            // hidden by position, so the query must return at least eleven columns in a fixed
            // order, or these lines throw. There is no try block here, so any error reaches the
            // caller.
            QueryParams parametros = new QueryParams();
            parametros.AddReplaceParam("pJornada", Program.Jornada.ToString());
            parametros.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet reportejornada = CApp.bll.getDataSet("PDV", "C_REPORTE_BACSERV_ARQ",parametros);
            gridCRepJornG.DataSource = reportejornada.Tables[0];
            gridCRepJornS.Columns[2].Visible = false;
            gridCRepJornS.Columns[3].Visible = false;
            gridCRepJornS.Columns[5].Visible = false;
            gridCRepJornS.Columns[6].Visible = false;
            gridCRepJornS.Columns[10].Visible = false;
            gridCRepJornG.Refresh();
        }

        //valida y consulta los parámetros del rapibac
        private void mValidarCredenciales()
        {
            // Reads the first row that C_BAC returns for the current caja, taking column 1 as the
            // user name and column 2 as the password of vBacCredenciales. With no row, Rows[0]
            // throws and the error reaches the caller. The array ends up as long as the row's
            // column count, not the 4 it is created with.
            QueryParams parametros = new QueryParams();
            parametros.AddReplaceParam("pCaja", Program.Caja.ToString());
            DataSet valRapifastBac = CApp.bll.getDataSet("PDV", "C_BAC", parametros);
            object[] vParametros = new object[4];
            vParametros = valRapifastBac.Tables[0].Rows[0].ItemArray;
            vBacCredenciales.Username = vParametros[1].ToString();
            vBacCredenciales.Password = vParametros[2].ToString();
        }

        //registra la terminal en el arqueo, con el usuario que realizo la transacción de apertura
        private void mRegistroTerminal()
        {
            // Runs insertaRegTermBac with the current jornada and CApp.usuario. mAperturaTerminal
            // calls it only after the service answers Success.
            QueryParams parametros = new QueryParams();
            parametros.AddReplaceParam("pJornada", Program.Jornada.ToString());
            parametros.AddReplaceParam("pUsuario", CApp.usuario.ToString());
            CApp.bll.ExecuteSql("insertaRegTermBac", parametros,"PDV");
        }

        //apertura la terminal de la caja
        private void mAperturaTerminal()
        {
            try
            {
                // TRANSAC_BAC with code APTE returns one string whose parts are split by '+': part
                // 0 is the numeric Id, part 1 the name and part 2 the Integrated value. A value
                // like "1+X+Y" gives Id 1, Name "X" and Integrated "Y". Fewer than three parts or
                // a non-numeric Id throws, and the general catch shows it.
                QueryParams parametros = new QueryParams();
                String[] vTransaccion = new String[2];
                parametros.AddReplaceParam("pParam1", "APTE");
                vTransaccion = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", parametros, "PDV")).Split('+');
                mLimpiarBac();

                // A new Detalle is created for the opening and is sent with Sequence 0 and an
                // empty Invoice. The payment uses Sequence 1 and sec_BacInvoice instead.
                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(vTransaccion[0]);
                vDetTransaccion.Name = vTransaccion[1];
                vDetTransaccion.Integrated = vTransaccion[2];
                vDetTransaccion.Sequence = 0;
                vDetTransaccion.Invoice = "";

                ClientTerminalServiceClient.ExecuteTransactionsRequest vExcecuteTransactionsRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                {
                    Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                    {
                        Transaction = vDetTransaccion,
                        TerminalNumber = vNumTerminal,
                        Credentials = vBacCredenciales
                    }
                };

                // One number from SEC_BACCOMPR ties the request, response and error records of
                // this opening together. The request record is written before the service call, so
                // a call that throws leaves a "P" record with no "R".
                int sec = Convert.ToInt32(CApp.bll.GetSingleValue("SEC_BACCOMPR", "PDV"));
                mRegistrarTransaccion("P", vExcecuteTransactionsRequest, null, null, sec, "");
                ClientTerminalServiceClient.ExecuteTransactionsResponse vExcecuteTransactionsResponse = vTerminalService.ExcecuteTransaction(vExcecuteTransactionsRequest);
                mRegistrarTransaccion("R", null, vExcecuteTransactionsResponse, null, sec, "");

                // On any status other than Success the terminal is not registered, and the error
                // record is written from the response's Message field.
                if (vExcecuteTransactionsResponse.Header.Status != ClientTerminalServiceClient.ResponseType.Success)
                {
                    CApp.ShowMessage("Error de apertura de caja, favor verifique los datos", "ERROR", true);
                    mRegistrarTransaccion("E", null, vExcecuteTransactionsResponse, null, sec, "");
                    mLimpiar2();
                }
                else
                {
                    mRegistroTerminal();
                }
            }
            catch (SoapException ex)
            {
                // For a SOAP fault, the value of the first child of its Detail node is shown. This
                // catch writes no error record.
                CApp.ShowMessage(Convert.ToString(ex.Detail.FirstChild.Value), "ERROR", true);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        //Imprime los comprobantes
        private void mImprimeTiquete(long pDocumento, String pConvenio, String pComprobateTC)
        {
            // Picks the receipt document by agreement: "13" uses the RDBAC reference code, "12"
            // RTBAC and "14" RRBAC, and any other code prints nothing. In each case the RV_DOMAIN
            // value also narrows the lookup by RV_LOW_VALUE. RV_MPCC02 of the first DOMAINS row is
            // converted to a long and passed with pDocumento to imprimirDocumentoDOS. No row or a
            // non-numeric RV_MPCC02 throws, and this method has no try block.
            switch (pConvenio)
            {
                case "13":
                    object documentoBAC = null;
                    QueryParams parametrosc = new QueryParams();
                    parametrosc = new QueryParams();
                    parametrosc.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND " + "RV_LOW_VALUE = 'RDBAC");
                    CgRefCodes refCodesdBAC = new CgRefCodes();
                    Helpers.Merge(CApp.bll.getTypedDataSet(refCodesdBAC.GetType(), refCodesdBAC.DOMAINS.TableName, parametrosc), refCodesdBAC);
                    String idescDetBAC = Helpers.Nvl(documentoBAC, refCodesdBAC.DOMAINS[0].RV_MPCC02).ToString();
                    imprimirDocumentoDOS(pDocumento, "", Convert.ToInt64(idescDetBAC));
                    QueryParams parametros = new QueryParams();
                    // Only agreement "13" also prints the exchange rate voucher, and only when
                    // pComprobateTC is not "0".
                    if (!pComprobateTC.ToString().Equals("0"))
                    {
                        CargaDatosTipoCambio(pComprobateTC.ToString());
                    }
                    break;
                case "12":
                    object documentoCarro = null;
                    QueryParams parametros2 = new QueryParams();
                    parametros2 = new QueryParams();
                    parametros2.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND " + "RV_LOW_VALUE = 'RTBAC");
                    CgRefCodes refCodes20 = new CgRefCodes();
                    Helpers.Merge(CApp.bll.getTypedDataSet(refCodes20.GetType(), refCodes20.DOMAINS.TableName, parametros2), refCodes20);
                    String idescDet2 = Helpers.Nvl(documentoCarro, refCodes20.DOMAINS[0].RV_MPCC02).ToString();
                    imprimirDocumentoDOS(pDocumento, "", Convert.ToInt64(idescDet2));
                    break;
                case "14":
                    object documentoGiro = null;
                    QueryParams parametrosGR = new QueryParams();
                    parametrosGR = new QueryParams();
                    parametrosGR.AddReplaceParam("RV_DOMAIN", "DOCUMENTOS TIENDA' AND " + "RV_LOW_VALUE = 'RRBAC");
                    CgRefCodes refCodesGR = new CgRefCodes();
                    Helpers.Merge(CApp.bll.getTypedDataSet(refCodesGR.GetType(), refCodesGR.DOMAINS.TableName, parametrosGR), refCodesGR);
                    String idescDetGR = Helpers.Nvl(documentoGiro, refCodesGR.DOMAINS[0].RV_MPCC02).ToString();
                    imprimirDocumentoDOS(pDocumento, "", Convert.ToInt64(idescDetGR));
                    break;
                default:
                    break;
            }
            
        }

        //registra las transacciones en la base de datos del Rapibac
        private void mRegistrarTransaccion(string pTipo, ClientTerminalServiceClient.ExecuteTransactionsRequest pPregunta, ClientTerminalServiceClient.ExecuteTransactionsResponse pRespuesta, string pMensaje, long pNumConsecutivo, string pInvoice)
        {
            // Writes one log record by type: "P" stores the request, "R" the response and "E" an
            // error, and any other type writes nothing. pNumConsecutivo links the records of one
            // transaction.
            QueryParams parametros = new QueryParams();
            String xml = "";

            // Both fields fall back to the search box text when empty. The assignment stays on the
            // form, so later records of the same flow reuse that text.
            if (string.IsNullOrEmpty(this.vNombreCliente))
            {
                this.vNombreCliente = txtValorDeBusqueda.Text;
            }

            if (string.IsNullOrEmpty(this.vTrack2))
            {
                this.vTrack2 = txtValorDeBusqueda.Text;
            }

            if (pTipo.Equals("P"))
            {
                parametros.AddReplaceParam("pConsecutivo", pNumConsecutivo.ToString());
                parametros.AddReplaceParam("pCliente", vNombreCliente);
                parametros.AddReplaceParam("pTarjeta", vTrack2);
                parametros.AddReplaceParam("pEmpresa", varCEmpresa);
                parametros.AddReplaceParam("pConvenio", varCConvenio);
                parametros.AddReplaceParam("pTipoLlave", varCLlave);
                // The request is stored as XML with each '&' replaced by '_'.
                xml = clsXmlSerializer.SerializeObject(pPregunta);
                xml = xml.Replace('&', '_');
                parametros.AddReplaceParam("pXML", xml);
                parametros.AddReplaceParam("pJornada", Program.Jornada.ToString());
                parametros.AddReplaceParam("pUsuario", CApp.usuario.ToString());
                parametros.AddReplaceParam("pInvoice", pInvoice);
                CApp.bll.ExecuteSql("insertaReqRapiBac", parametros, "PDV");
            }
            // pRespuesta must be non-null on this path because its Header is read. An empty
            // SystemTraceNumber is stored as "0".
            if (pTipo.Equals("R"))
            { 
                parametros.AddReplaceParam("pConsecutivo", pNumConsecutivo.ToString());
                parametros.AddReplaceParam("pCliente", vNombreCliente);
                parametros.AddReplaceParam("pTarjeta", vTrack2);
                parametros.AddReplaceParam("pEstatus", pRespuesta.Header.Status.ToString());
                parametros.AddReplaceParam("pDescripcion", pRespuesta.Header.Description);
                if (String.IsNullOrEmpty(pRespuesta.Header.SystemTraceNumber)) parametros.AddReplaceParam("pSystemTraceNumber", "0"); else parametros.AddReplaceParam("pSystemTraceNumber", pRespuesta.Header.SystemTraceNumber);
                xml = clsXmlSerializer.SerializeObject(pRespuesta);
                xml = xml.Replace('&', '_');
                parametros.AddReplaceParam("pXML", xml);
                parametros.AddReplaceParam("pJornada", Program.Jornada.ToString());
                parametros.AddReplaceParam("pUsuario", CApp.usuario.ToString());
                CApp.bll.ExecuteSql("insertaResRapiBac", parametros, "PDV");
            }
            //valida errores
            if (pTipo.Equals("E") && pRespuesta != null)
            {
                foreach (ClientTerminalServiceClient.Field vField in pRespuesta.Content.ResponseFields)
                {
                    if (vField.Name.Equals("Message"))
                    {
                        xml = vField.Value;
                    }
                }
                parametros.AddReplaceParam("pConsecutivo", pNumConsecutivo.ToString());
                parametros.AddReplaceParam("pXML", xml + "1");
                CApp.bll.ExecuteSql("insertaResERapiBac", parametros, "PDV");
            }
            else if(pTipo.Equals("E") && pRespuesta == null)
            {
                parametros.AddReplaceParam("pConsecutivo", pNumConsecutivo.ToString());
                parametros.AddReplaceParam("pXML", pMensaje + "2");
                CApp.bll.ExecuteSql("insertaResERapiBac", parametros, "PDV");
            }
        }

        //Realiza la transacción para consultar los documentos pendientes a pagar en la tarjeta
        private void mDocumPendientesTarjeta()
        {
            // Queries the card with transaction COTA and takes the client name from the bank's
            // printed text. It does not call mRegistrarTransaccion and does not create a new
            // Detalle. Instead it sets Id, Name and Sequence on whatever object vDetTransaccion
            // holds after mLimpiarBac.
            try
            {
                QueryParams parametros = new QueryParams();
                String[] vTransaccion = new String[2];
                parametros.AddReplaceParam("pParam1", "COTA");
                vTransaccion = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", parametros, "PDV")).Split('+');
                mLimpiarBac();

                vDetTransaccion.Id = int.Parse(vTransaccion[0]);
                vDetTransaccion.Name = vTransaccion[1];
                vDetTransaccion.Sequence = 0;

                // The card track and client name are sent as the request fields.
                List<ClientTerminalServiceClient.Field> vFields = new List<ClientTerminalServiceClient.Field>();
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 2,
                    Value = vTrack2
                });
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 4,
                    Value = vNombreCliente
                });

                ClientTerminalServiceClient.ExecuteTransactionsRequest vExcecuteTransactionsRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                {
                    Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                    {
                        Transaction = vDetTransaccion,
                        TerminalNumber = vNumTerminal,
                        Credentials = vBacCredenciales
                    },
                    Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                    {
                        RequestFields = vFields.ToArray()
                    }
                };

                string result = clsXmlSerializer.SerializeObject(vExcecuteTransactionsRequest);
                ClientTerminalServiceClient.ExecuteTransactionsResponse vExcecuteTransactionsResponse = vTerminalService.ExcecuteTransaction(vExcecuteTransactionsRequest);
                if (vExcecuteTransactionsResponse.Header.Status == ClientTerminalServiceClient.ResponseType.Success)
                {
                    //cuando la consulta fue exitosa  
                    foreach (ClientTerminalServiceClient.Field vField in vExcecuteTransactionsResponse.Content.ResponseFields)
                    {
                        // The name is the text between "Cliente:" and "Pago m" in the Print field,
                        // and it replaces the name read from the pinpad. A blank result stores a
                        // fixed error text as the name and calls mLimpiar2, with no message box on
                        // this path.
                        if (vField.Name.Equals("Print"))
                        {
                            string x = vField.Value;
                            vNombreCliente = mRetornaValorEspecífico(x, "Cliente:", "Pago m");
                            if (vNombreCliente.Trim().Equals(""))
                            {
                                vNombreCliente = "Error del banco en el recibo, No retorno nombre";
                                mLimpiar2();
                            }
                        }
                    }
                }
                else
                {
                    // Any status other than Success is reported to the cashier as a card data
                    // error.
                    CApp.ShowMessage("Error de datos de la tarjeta, favor verifique la misma", "ERROR", true);
                    mLimpiar2();
                }
            }
            catch (SoapException ex)
            {
                CApp.ShowMessage(Convert.ToString(ex.Detail.FirstChild.Value), "ERROR", true);
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        //Activa el Pinpad para la lectura de la tarjeta
        private bool mVerificarTarjeta(string pllave)
        {
            // Returns false without reading anything when the pinpad port cannot be opened.
            if (!vPinpad.openPort())
            {
                CApp.ShowMessage("Error, el puerto no se encuentra abierto", "ERROR", true);
                return false;
            }
            
            // Key type "15" changes only the fifth flag of execCARD to true; all other key types
            // use false. The tracks are enciphered under the terminal's working key, parameter BLLV.
            string vLlave = Helpers.ObjToStr(CApp.GetParam("BLLV"));
            switch (pllave)
            {
                case "15":
                    vPinpad.execCARD("Deslice Tarjeta", "por favor", true, false, true, true, 0, 0, vLlave);
                    break;
                default:
                    vPinpad.execCARD("Deslice Tarjeta", "por favor", true, false, false, true, 0, 0, vLlave);
                    break;
            }
            // On success, the pin block is stored with the key serial number appended, and the
            // holder name, both tracks and the masked PAN are copied to the form fields before the
            // port is closed. On a card error, false is returned and no message is shown.
            if (vPinpad.rCardResult == TrxError.NO_ERROR)
            {
                vPinBlock = vPinpad.rPinBlock + vPinpad.rKeySerialNumber;
                vNombreCliente = vPinpad.rCardHolderName;
                vKsn = vPinpad.rKeySerialNumber;
                vTrack1 = vPinpad.rTrack1;
                vTrack2 = vPinpad.rTrack2;
                vNumTarjeta = vPinpad.rMaskPAN;
                vPinpad.closePort();
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The amount is rounded to two decimals and the point removed, giving cents as digits:
        /// "1234.5" becomes "1234.50" and then "123450". Parsing uses the current culture, and the
        /// rounded text is always written with a point before it is removed.
        /// </summary>
        private string mConvertirMonto(String pMonto)
        {
            String result = "";
            // double.Parse uses the current culture, so an empty or non-numeric amount throws
            // FormatException. In mPagarTarjetaCredito this happens while the fields are built, so
            // the general catch writes an "E" record with no "P" record before it.
            result = double.Parse(pMonto).ToString("0.00", CultureInfo.InvariantCulture);
            result = result.Replace(".", "");
            return result;
        }

        /// <summary>
        /// Parses pMonto as a decimal in the current culture and returns an empty string for any
        /// parseable value. A non-numeric value throws FormatException.
        /// </summary>
        private string mMontoConfirma(String pMonto)
        {
            String result = "";
            decimal vMonto = Decimal.Parse(pMonto);
            return result;
        }

        /// <summary>
        /// Takes text from pDondeBusco after the first occurrence of pElemento, skipping the
        /// element and pCantEspacios more characters. The result starts one character into that
        /// remainder and is Index2 characters long, where Index2 is the position of the remainder's
        /// first space, so it ends on that space. If the remainder has no space, Index2 is -1 and
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string mBuscarElemento(string pElemento, int pCantEspacios, string pDondeBusco)
        {
            String result;
            
            int Index = pDondeBusco.IndexOf(pElemento); //posición de inicio respecto a todo el texto

            int longElemento = pElemento.Length;

            String result1 = pDondeBusco.Substring(Index + pCantEspacios + longElemento); // texto a partir del elemento buscado

            int Index2 = result1.IndexOf(" "); //posición de finalización respecto al texto restante

            result = result1.Substring(1, Index2);
            return result;
        }

        /// <summary>
        /// Pays a card with transaction PATA. pConsecutivo links the log records and the payment
        /// records, and sec_BacInvoice is sent as the invoice and stored with them.
        /// </summary>
        private void mPagarTarjetaCredito(int pConsecutivo)
        {
            try
            {
                QueryParams parametros = new QueryParams();

                String[] vTransaccion = new String[3];
                parametros.AddReplaceParam("pParam1", "PATA");
                vTransaccion = Convert.ToString(CApp.bll.GetSingleValue("TRANSAC_BAC", parametros, "PDV")).Split('+');
                mLimpiarBac();

                vDetTransaccion = new ClientTerminalServiceClient.Detalle();
                vDetTransaccion.Id = int.Parse(vTransaccion[0]);
                vDetTransaccion.Name = vTransaccion[1];
                vDetTransaccion.Integrated = vTransaccion[2];
                vDetTransaccion.Sequence = 1;
                vDetTransaccion.Invoice = sec_BacInvoice;

                // Request fields by Id: 12 pay currency, 6 amount in cents, 13 balance currency, 2
                // card track, 9 identification type and 10 identification number. A combo with no
                // selection gives a null SelectedValue, so ToString throws and the general catch
                // handles it.
                List<ClientTerminalServiceClient.Field> vFields = new List<ClientTerminalServiceClient.Field>();
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 12,
                    Value = cboMonedaPago.SelectedValue.ToString()
                });
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 6,
                    Value = mConvertirMonto(txtMontoPago.Text.Trim())
                });
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 13,
                    Value = cboMonedaSaldo.SelectedValue.ToString()
                });
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 2,
                    Value = vTrack2
                });
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 9,
                    Value = cboTipoIdentificacion.SelectedValue.ToString()
                });
                vFields.Add(new ClientTerminalServiceClient.Field()
                {
                    Id = 10,
                    Value = txtIdentificacion.Text.Trim()
                });

                ClientTerminalServiceClient.ExecuteTransactionsRequest vExcecuteTransactionsRequest = new ClientTerminalServiceClient.ExecuteTransactionsRequest()
                {
                    Header = new ClientTerminalServiceClient.ExecuteTransactionsRequestHeader()
                    {
                        Transaction = vDetTransaccion,
                        TerminalNumber = vNumTerminal,
                        Credentials = vBacCredenciales
                    },
                    Content = new ClientTerminalServiceClient.ExecuteTransactionsRequestContent()
                    {
                        RequestFields = vFields.ToArray()
                    }
                };
                // Because the request is logged before the call, a timeout or fault still leaves
                // the request on record next to its error record.
                mRegistrarTransaccion("P", vExcecuteTransactionsRequest, null, null, pConsecutivo, sec_BacInvoice);
                string preguntaBAC = clsXmlSerializer.SerializeObject(vExcecuteTransactionsRequest);

                ClientTerminalServiceClient.ExecuteTransactionsResponse vExcecuteTransactionsResponse = vTerminalService.ExcecuteTransaction(vExcecuteTransactionsRequest);
                string respuestaBAC = clsXmlSerializer.SerializeObject(vExcecuteTransactionsResponse);

                mRegistrarTransaccion("R", null, vExcecuteTransactionsResponse, null, pConsecutivo, sec_BacInvoice);
                // For each Print field in a successful response, the receipt text is stored
                // through mRegistrarPago as request and response, and RegistroBDBACServicios
                // records the service with the entered amount. The success message and mLimpiar2
                // follow even if no Print field came back.
                if (vExcecuteTransactionsResponse.Header.Status == ClientTerminalServiceClient.ResponseType.Success)
                {
                    //si la transacción es exitosa, registra el pago con el recibo impreso
                    foreach (ClientTerminalServiceClient.Field vField in vExcecuteTransactionsResponse.Content.ResponseFields)
                    {
                        if (vField.Name.Equals("Print"))
                        {
                            string varResponsePrint = vField.Value;
                            mRegistrarPago("P", varResponsePrint, vExcecuteTransactionsRequest, null, pConsecutivo.ToString(), cboMonedaPago.SelectedValue.ToString(), cboMonedaSaldo.SelectedValue.ToString(), "", "", pConsecutivo.ToString(), sec_BacInvoice, "0");
                            mRegistrarPago("R", varResponsePrint, null, vExcecuteTransactionsResponse, pConsecutivo.ToString(), cboMonedaPago.SelectedValue.ToString(), cboMonedaSaldo.SelectedValue.ToString(), txtMontoPago.Text.Trim(), txtMontoPagado.Text.Trim(), "", sec_BacInvoice, "0");
                            RegistroBDBACServicios(vExcecuteTransactionsResponse, txtMontoPago.Text.Trim(), varCEmpresa, varCConvenio, pConsecutivo.ToString());                            
                        }
                    }
                    CApp.ShowMessage("Pago realizado con éxito", "ATENCION", true);
                    mLimpiar2();
                }
                else
                {
                    // A non-success status writes an error record from the response's Message
                    // field. mLimpiar2 is not called, so the entered data stays on the form.
                    mRegistrarTransaccion("E", null, vExcecuteTransactionsResponse, null, pConsecutivo, "");
                    CApp.ShowMessage("Error de transacción con el proveedor, favor comuníquese con soporte", "ERROR", true);
                }
            }
            catch (SoapException ex)
            {
                CApp.ShowMessage(Convert.ToString(ex.Detail.FirstChild.Value), "ERROR", true);
                // The fault detail text is shown and stored as the error record, ending in "2"
                // because no response is passed.
                mRegistrarTransaccion("E", null, null, ex.Detail.FirstChild.Value, pConsecutivo, "");
            }            
            catch (System.TimeoutException ex)
            {
                //si el servicio web no confirma la transacción se realiza la reversa del componente
                mReversarRapiBac2TimeOut(sec_BacInvoice, cboMonedaPago.SelectedValue.ToString(), txtMontoPago.Text.Trim(), cboMonedaSaldo.SelectedValue.ToString(), vTrack2, cboTipoIdentificacion.SelectedValue.ToString(), txtIdentificacion.Text.Trim(), "", Convert.ToString(pConsecutivo), "", varCConvenio, "", "", sec_BcSequence, "");
                // The reversal above resends the same currencies, amount, track, identification,
                // agreement and sec_BcSequence. Then the timeout text is logged, and no message is
                // shown on this path.
                mRegistrarTransaccion("E", null, null, ex.Message, pConsecutivo, "");
            }
            catch (Exception ex)
            {
                // Any other failure, including a bad amount or an empty combo, is shown and logged
                // with its message.
                CApp.ShowMessage(Convert.ToString(ex.Message), "ERROR", true);
                mRegistrarTransaccion("E", null, null, ex.Message, pConsecutivo, "");
            }

        }

        //obtiene el vuelto según tipo de cambio en caso de que los tipos de moneda pago sean diferentes a los de saldo
        private String[] mRetornaVuelto(String pMonedaPago, String pMonedaSaldo, String pTipoCambio, string pMontoPago, String pMontoPagado)
        {
            // CONV_TIPO_CAMBIO converts between the pay and balance currencies and returns one
            // '+'-separated string. The returned array has as many items as that string has parts,
            // not the 3 it is created with. A null result becomes an empty string, which gives a
            // single empty item.
            QueryParams parametros = new QueryParams();
            String[] vuelto = new String[3];
            parametros.AddReplaceParam("pTipoPago", pMonedaPago);
            parametros.AddReplaceParam("pTipoSaldo", pMonedaSaldo);
            parametros.AddReplaceParam("pTipoCambio", pTipoCambio);
            parametros.AddReplaceParam("pMonto", pMontoPago);
            parametros.AddReplaceParam("pMontoPagado", pMontoPagado);
            vuelto = Convert.ToString(CApp.bll.GetSingleValue("CONV_TIPO_CAMBIO", parametros, "PDV")).Split('+');
            return vuelto;
        }
    }
}
