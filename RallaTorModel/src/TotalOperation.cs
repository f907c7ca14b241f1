namespace RallaTor.Model
{
    /// <summary>The aggregate that getTotals applies to each field.</summary>
    public enum TotalOperation
    {
        Sum,
        Abs,
        Avg,
        Min,
        Max
    }
}
