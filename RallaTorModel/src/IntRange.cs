namespace RallaTor.Model
{
    /// <summary>A range of records, first and last, both counted; End = -1 means no record.</summary>
    public class IntRange
    {
        public long Start;
        public long End;

        public IntRange(long start, long end)
        {
            Start = start;
            End = end;
        }

        public IntRange(IntRange range)
            : this(range.Start, range.End)
        {
        }
    }
}
