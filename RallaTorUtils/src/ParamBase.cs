namespace RallaTor.Utils
{
    /// <summary>
    /// One value of a QueryParams list: the text put in the place of its placeholder. A recursive
    /// parameter (a toolbar condition) gathers the conditions added under its tag.
    /// </summary>
    public class ParamBase
    {
        public string Name;
        public string Value;
        public bool Recursive;

        public ParamBase(string name, string value, bool recursive)
        {
            Name = name;
            Value = value;
            Recursive = recursive;
        }
    }
}
