// Stand-in for Crystal Reports' engine, namespace CrystalDecisions.CrystalReports.Engine: the report document
// (and ReportClass, the base of the generated report classes), its tables and its sections. A report keeps the
// path of its layout and the data handed to it; no .rpt file is read (a missing file is fine) and nothing is
// rendered: CrystalReportViewer shows the data table by table.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        public ReportDocument()
        {
            Database = new Database();
            ReportDefinition = new ReportDefinition();
        }

        /// <summary>The layout path given to Load (null until then).</summary>
        public string FileName { get; private set; }

        public Database Database { get; }

        public ReportDefinition ReportDefinition { get; }

        /// <summary>Keeps the path; the layout itself is not read, so the file need not exist.</summary>
        public virtual void Load(string filename)
        {
            FileName = filename;
        }

        /// <summary>Each table of the data set becomes the data of the report table of the same name.</summary>
        public virtual void SetDataSource(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
                Database.Tables[table.TableName].SetDataSource(table);
        }

        /// <summary>The data is the tables handed in, read live by the viewer: there is nothing to read again.</summary>
        public virtual void Refresh()
        {
        }
    }

    /// <summary>Base of the report classes generated from a .rpt embedded in the program.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class Database
    {
        internal Database()
        {
            Tables = new Tables();
        }

        public Tables Tables { get; }
    }

    /// <summary>The report's tables, in the order they were first named. A name not seen yet adds a table
    /// (there is no layout to say which tables exist).</summary>
    public class Tables : IEnumerable<Table>
    {
        readonly List<Table> tables = new List<Table>();

        internal Tables()
        {
        }

        public int Count => tables.Count;

        public Table this[int index] => tables[index];

        public Table this[string name]
        {
            get
            {
                foreach (Table t in tables)
                    if (string.Equals(t.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return t;
                Table added = new Table(name);
                tables.Add(added);
                return added;
            }
        }

        public IEnumerator<Table> GetEnumerator() => tables.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Table
    {
        internal Table(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>The data given by SetDataSource (null until then).</summary>
        internal DataTable Data { get; private set; }

        public void SetDataSource(DataTable table)
        {
            Data = table;
        }
    }

    /// <summary>A report's layout: the five sections a new Crystal report has, Section1 to Section5
    /// (report header, page header, details, report footer, page footer).</summary>
    public class ReportDefinition
    {
        internal ReportDefinition()
        {
            Sections = new Sections(new[] { "ReportHeader", "PageHeader", "Details", "ReportFooter", "PageFooter" });
        }

        public Sections Sections { get; }
    }

    public class Sections : IEnumerable<Section>
    {
        readonly List<Section> sections = new List<Section>();

        internal Sections(string[] kinds)
        {
            for (int i = 0; i < kinds.Length; i++)
                sections.Add(new Section("Section" + (i + 1), kinds[i]));
        }

        public int Count => sections.Count;

        public Section this[int index] => sections[index];

        public IEnumerator<Section> GetEnumerator() => sections.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Section
    {
        internal Section(string name, string kind)
        {
            Name = name;
            Kind = kind;
        }

        public string Name { get; }

        /// <summary>Which area of the page the section is (ReportHeader, PageHeader, Details, ...).</summary>
        public string Kind { get; }
    }
}
