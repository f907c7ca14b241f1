using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RallaTor.Utils
{
    /// <summary>
    /// The values of a named query. A value named NAME takes the place of "&NAME&" in the SQL text, as
    /// it is (the caller quotes strings, e.g. with Helpers.scm). The toolbar tags (PredefinedTags) hold
    /// conditions and ordering that the filter toolbars add at "&&ToolbarFilter&&".
    /// </summary>
    public class QueryParams : IEnumerable
    {
        public static class PredefinedTags
        {
            /// <summary>Stands for every toolbar tag below, in this order, the ordering last.</summary>
            public const string AllToolbarsTag = "&&ToolbarFilter&&";
            public const string ToolbarTag = "&&SimpleFilter&&";
            public const string AdvancedToolbarTag = "&&AdvancedFilter&&";
            public const string PosToolbarTag = "&&PosFilter&&";
            public const string RepToolbarTag = "&&RepFilter&&";
            public const string OrderByToolbarTag = "&&OrderBy&&";

            internal static readonly string[] InAllToolbars = { ToolbarTag, AdvancedToolbarTag, PosToolbarTag, RepToolbarTag, OrderByToolbarTag };
        }

        private static readonly Regex placeholder = new Regex("&&\\w+&&|&\\w+&");
        private List<ParamBase> list = new List<ParamBase>();

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        public void Clear()
        {
            list.Clear();
        }

        public QueryParams Clone()
        {
            QueryParams copy = new QueryParams();
            foreach (ParamBase p in list)
                copy.list.Add(new ParamBase(p.Name, p.Value, p.Recursive));
            return copy;
        }

        private ParamBase Find(string name)
        {
            return list.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void AddReplaceParam(string name, string value)
        {
            ParamBase p = Find(name);
            if (p == null)
                list.Add(new ParamBase(name, value, false));
            else
            {
                p.Value = value;
                p.Recursive = false;
            }
        }

        /// <summary>Adds " AND FIELD = VALUE" (the given operators) to the conditions of a tag.</summary>
        public void AddRecursiveConditionParam(string tag, string logicOperator, string field, string operation, string value)
        {
            string condition = " " + logicOperator + " " + field + " " + operation + " " + value;
            ParamBase p = Find(tag);
            if (p == null)
                list.Add(new ParamBase(tag, condition, true));
            else
            {
                p.Value = p.Recursive ? p.Value + condition : condition;
                p.Recursive = true;
            }
        }

        /// <summary>Replaces the conditions of a tag with one condition (none when it is empty).</summary>
        public void ReplaceConditionParam(string tag, string condition)
        {
            AddReplaceParam(tag, Helpers.ObjToStr(condition).Trim() == "" ? "" : " AND (" + condition + ")");
        }

        public void AddOrderByParam(string tag, string text)
        {
            AddReplaceParam(tag, text);
        }

        /// <summary>Adds a parameter of another list; conditions of a tag that both lists hold are joined.</summary>
        public void AddParamBase(ParamBase param)
        {
            ParamBase p = Find(param.Name);
            if (p == null)
                list.Add(new ParamBase(param.Name, param.Value, param.Recursive));
            else if (p.Recursive && param.Recursive)
                p.Value += param.Value;
            else
            {
                p.Value = param.Value;
                p.Recursive = param.Recursive;
            }
        }

        private string ValueOf(string name)
        {
            ParamBase p = Find(name);
            return p == null ? "" : Helpers.ObjToStr(p.Value);
        }

        /// <summary>
        /// Puts the values in the place of their placeholders; toolbar tags without a value go away.
        /// Returns null (the query is not to be run) when the text still asks for a value that is not
        /// in the list, or when there is no text.
        /// </summary>
        public string ReplaceParams(string sql)
        {
            if (sql == null)
                return null;
            bool missing = false;
            string result = placeholder.Replace(sql, m =>
            {
                string tag = m.Value;
                if (string.Equals(tag, PredefinedTags.AllToolbarsTag, StringComparison.OrdinalIgnoreCase))
                {
                    string all = ValueOf(tag);
                    foreach (string t in PredefinedTags.InAllToolbars)
                        if (sql.IndexOf(t, StringComparison.OrdinalIgnoreCase) < 0)
                            all += (t == PredefinedTags.OrderByToolbarTag ? " " : "") + ValueOf(t);
                    return all;
                }
                if (Array.Exists(PredefinedTags.InAllToolbars, t => string.Equals(t, tag, StringComparison.OrdinalIgnoreCase)))
                    return ValueOf(tag);
                ParamBase p = Find(tag.Trim('&'));
                if (p == null)
                {
                    missing = true;
                    return tag;
                }
                return Helpers.ObjToStr(p.Value);
            });
            return missing ? null : result;
        }
    }
}
