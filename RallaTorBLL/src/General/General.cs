/*
 * Reserves the next value of an internal code sequence, keyed by an application code read from the
 * first column of the first row of the dataset, inside one DAL transaction. The current value is
 * read, the sequence is advanced with the same parameters, and the read value is appended as a new
 * row of that table. On any failure the transaction is rolled back and only the message is
 * rethrown.
 */
using RallaTor.Utils;
using RallaTor.DAL;
using System;
using System.Data;

namespace RallaTor.BLL.General
{
    public class General
    {
        public General()
        {
        }

        #region Internal Control Asignación
        public static void GetNextCodeControlValue(BLLServer bllInstance, IDAL moduleInstance, ref System.Data.DataSet param)
        {
            try
            {
                RallaTor.Utils.QueryParams pars = new RallaTor.Utils.QueryParams();
                moduleInstance.BeginTransaction();
                System.Data.DataTable dt = param.Tables[0];
                System.Data.DataRow drHelper = dt.Rows[0];
                string AppCode = drHelper[0].ToString();
                pars.AddReplaceParam("CODIGO", Helpers.scm(AppCode));
                int isequence = Convert.ToInt32(Helpers.Nvl(bllInstance.GetSingleValue("internal_sequence", pars, "General"), -1));
                bllInstance.ExecuteSql("upd_internal_sequence", pars, "General");
                // The value goes into the first column of a new row, so the caller finds it after
                // the input row, usually in the second row.
                dt.Rows.Add(isequence.ToString());
                dt.AcceptChanges();
                moduleInstance.Commit();
            }
            catch (Exception e)
            {
                moduleInstance.Rollback();
                throw new Exception(e.Message);
            }
        }
        #endregion Internal Control Asignación
    }
}
