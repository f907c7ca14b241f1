namespace SolveRo
{
    /// <summary>
    /// OPOS POS printer constants (UPOS values) used with the late-bound printer object: states, the
    /// receipt station, the metric map mode and the bitmap width and alignment codes.
    /// </summary>
    public enum OPOSPOSPrinter
    {
        OPOS_SUCCESS = 0,
        OPOS_S_CLOSED = 1,
        OPOS_S_BUSY = 3,
        OPOS_MM_MM = 4,
        OPOS_FPTR_SJ_RECEIPT = 2,
        OPOS_FPTR_BM_ASIS = -11,
        OPOS_FPTR_BM_CENTER = -2
    }
}
