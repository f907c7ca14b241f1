/*
 * Transaction rows and their log rows are written through named statements on the "PDV" connection
 * of CApp.bll. Add_DaviviendaTran first asks that connection for a new id, then binds the row's
 * values and inserts it. If the insert fails, it writes a log row under the same id before passing
 * the error on.
 */
using System;
using RallaTor.Utils;
using RallaTor.GUI;
using DomainModel.Entities;


namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.Davivienda
{
    class DaviviendaUtils
    {

        /// <summary>
        /// Stores one transaction row and returns the id taken for it. A failed insert is logged
        /// under that id and its error passed on to the caller.
        /// </summary>
        public String Add_DaviviendaTran(String cedula, String tipo_transaccion,
            String monto, String tarjeta, String cuenta, String prestamo,
            String moneda, String reporte, String comentario)
        {

            QueryParams par = new QueryParams();
            // The id is fetched before any values are bound, using the still-empty parameter set.
            // The same id then becomes p_N_ID, so the returned value and any failure log name the
            // same row.
            String id = CApp.bll.GetSingleValue("GetId_DAV_TRAN", par, "PDV").ToString();

            par.AddReplaceParam("p_N_ID", id);
            par.AddReplaceParam("p_C_CEDULA", cedula);
            par.AddReplaceParam("p_C_TIPO_TRANS", tipo_transaccion);
            par.AddReplaceParam("p_N_MONTO", monto);
            par.AddReplaceParam("p_C_TARJETA", tarjeta);
            par.AddReplaceParam("p_C_CUENTA", cuenta);
            par.AddReplaceParam("p_C_PRESTAMO", prestamo);
            par.AddReplaceParam("p_C_MONEDA", moneda);
            // The state is always "TS" on insert, whatever the caller passes.
            par.AddReplaceParam("p_C_ESTADO", "TS");
            par.AddReplaceParam("p_N_REPORTE", reporte);
            par.AddReplaceParam("p_C_COMENTARIO", comentario);

            try
            {
                CApp.bll.ExecuteSql("Add_DAV_TRAN", par, "PDV");
                return id;
            }
            catch (Exception exp)
            {
                // If this log write throws, its exception replaces the insert error. Otherwise the
                // bare throw below rethrows the original exception with its stack trace.
                this.Add_DaviviendaLog(id, "Erro en " + id, "TS");
                throw;
            }
        }

        /// <summary>
        /// Writes one log row for a transaction id and stamps it with CApp.usuario and
        /// Program.Jornada, the latter as text. Any error from the statement goes to the caller.
        /// </summary>
        public void Add_DaviviendaLog(String id_davavivienda_tran, String req_res, String estado)
        {

            QueryParams par = new QueryParams();

            par.AddReplaceParam("p_N_ID_DAVIVIENDA_TRAN", id_davavivienda_tran);
            par.AddReplaceParam("p_C_REQ_RES", req_res);
            par.AddReplaceParam("p_C_ESTADO", estado);
            par.AddReplaceParam("p_C_USUARIO", CApp.usuario);
            par.AddReplaceParam("p_C_JORNADA", Program.Jornada.ToString());

            CApp.bll.ExecuteSql("Add_DAV_LOG", par, "PDV");
            
        }


        public void Update_DaviviendaTran(String id, String estado, String comentario, String reporte)
        {
        }

    }
}
