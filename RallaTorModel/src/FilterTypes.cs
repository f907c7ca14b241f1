namespace RallaTor.Model
{
    /// <summary>
    /// How a ranked query picks its records: the top ones in ascending or descending order of the rank
    /// field, or a percentage range of them (Percent descending, Porciento ascending).
    /// </summary>
    public enum FilterTypes
    {
        Top,
        TopDesc,
        Percent,
        Porciento
    }
}
