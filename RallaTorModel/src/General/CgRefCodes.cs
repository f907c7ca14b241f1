namespace RallaTor.Model.General
{
    public partial class CgRefCodes
    {
        /// <summary>How a document of domain DOCUMENTOS TIENDA prints (its RV_MPNC03).</summary>
        public enum DocValues
        {
            PREIMPRESA = 1,
            DEFAULT_REPOT = 2,
            CORPORATIVO = 3
        }
    }
}
