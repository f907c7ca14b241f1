// Stand-in for DevExpress: the style scheme files (DevExpress.XtraGrid.Appearances.xml and the like) that the
// XAppearances classes of DevExpress.XtraGrid.Design, DevExpress.XtraVerticalGrid.Design and
// DevExpress.XtraTreeList.Design read. The three derive from this one class, kept in the global namespace: code
// that imports all three namespaces and names a field of the simple type XAppearances then binds to this
// class (members of an enclosing namespace come before imported ones) instead of getting an ambiguous name.
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class XAppearances
{
    public XAppearances(string xmlFile)
    {
        FileName = xmlFile;
        if (!File.Exists(xmlFile)) return;
        Document = new XmlDocument();
        Document.Load(xmlFile);
        foreach (XmlNode node in Document.DocumentElement.ChildNodes)
            if (node is XmlElement e) SchemeNames.Add(e.GetAttribute("name").Length > 0 ? e.GetAttribute("name") : e.Name);
    }

    public string FileName { get; }

    /// <summary>The loaded file, or null when there was none.</summary>
    public XmlDocument Document { get; }

    /// <summary>The names of the style schemes in the file.</summary>
    public List<string> SchemeNames { get; } = new List<string>();
}
