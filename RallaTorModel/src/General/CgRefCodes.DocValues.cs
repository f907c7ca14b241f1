namespace RallaTor.Model.General
{
    public partial class CgRefCodes
    {
        /// <summary>
        /// How a store document prints, as RV_MPNC03 of its row in the domain "DOCUMENTOS TIENDA" says:
        /// on a pre-printed form through its report (RV_MPCC03), through the default report, or as the
        /// corporate text file (format RV_MPCC02). Any other value prints a ticket.
        /// </summary>
        public enum DocValues : short
        {
            PREIMPRESA = 1,
            DEFAULT_REPOT = 2,
            CORPORATIVO = 3
        }
    }
}
