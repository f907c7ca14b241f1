/*
 * Fills the caller's warranty print dataset for one document. "ExecImpresionGarantias" is run with
 * DOCUMENTO and SKU, then TDA_V_IMPRESION_GARANTIAS is read back with the same parameters, all
 * inside one transaction. Failure rolls back and rethrows only the message.
 */
using System;
using RallaTor.Utils;
using RallaTor.DAL;

namespace RallaTor.BLL.Reports
{
    public class Reports
    {
        public Reports() 
        {
        }

        #region ImpresionGarantias
        public static void ImpresionGarantias(BLLServer bllInstance, IDAL moduleInstance, ref object[] pArgs)
        {
            try
            {
                moduleInstance.BeginTransaction();
                RallaTor.Model.Reports.DsRepGarantia ds = (RallaTor.Model.Reports.DsRepGarantia)pArgs[0];
                QueryParams pars = new QueryParams();
                pars.Clear();
                pars.AddReplaceParam("DOCUMENTO", pArgs[1].ToString());
                pars.AddReplaceParam("SKU", Helpers.Nvl(pArgs[2],"SKU").ToString());
                bllInstance.ExecuteSql("ExecImpresionGarantias", pars, "Reports");
                // The table is emptied first, so rows from an earlier print do not mix with this
                // document's rows.
                ds.TDA_V_IMPRESION_GARANTIAS.Clear();
                ds.Merge(bllInstance.getTypedDataSet(pArgs[0].GetType(), ds.TDA_V_IMPRESION_GARANTIAS.TableName, pars, "dsGarantias.TDA_V_IMPRESION_GARANTIAS"));
                // Marks the merged rows unchanged, so a later dataset update sends nothing for
                // them.
                ds.AcceptChanges();
                moduleInstance.Commit();
            }
            catch (Exception e)
            {
                moduleInstance.Rollback();
                throw new Exception(e.Message);
            }
        }
        #endregion ImpresionGarantias
    }
}
