using System.Xml.Linq;

namespace Brarovo.Framework.Common.Print.Tags.Xml
{
    // The print markup: each tag is an element the print agent lays out on the printer.

    /// <summary>The document root.</summary>
    public sealed class Doc : XElement
    {
        public Doc(params object[] content) : base("doc", content)
        {
        }
    }

    /// <summary>A left-aligned line.</summary>
    public sealed class Left : XElement
    {
        public Left(params object[] content) : base("left", content)
        {
        }
    }

    /// <summary>A line break.</summary>
    public sealed class Np : XElement
    {
        public Np() : base("np")
        {
        }
    }

    public sealed class Table : XElement
    {
        public Table(params object[] content) : base("table", content)
        {
        }
    }

    public sealed class Columns : XElement
    {
        public Columns(params object[] content) : base("columns", content)
        {
        }
    }

    public sealed class Column : XElement
    {
        public Column(params object[] content) : base("column", content)
        {
        }
    }

    public sealed class AlignAttr : XAttribute
    {
        private AlignAttr(string value) : base("align", value)
        {
        }

        public static AlignAttr Left => new AlignAttr("left");
        public static AlignAttr Right => new AlignAttr("right");
    }

    /// <summary>The table's cells, filled row by row across its columns.</summary>
    public sealed class Cells : XElement
    {
        public Cells(params object[] content) : base("cells", content)
        {
        }
    }

    public sealed class Cell : XElement
    {
        public Cell(params object[] content) : base("c", content)
        {
        }
    }
}
