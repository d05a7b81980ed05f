// Stand-in for FastReport .NET (not served by the NuGet registry): the report objects a layout
// (.frx) holds. A renderer is not rebuilt: pages, bands and text objects keep only their name,
// place, size, text, alignment and font, which is what the plain preview and the PDF export use.
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml;
using FastReport.Data;

namespace FastReport
{
    /// <summary>Root of every report object: a named component with child objects.</summary>
    public class Base : Component
    {
        public string Name { get; set; }

        public Base Parent { get; internal set; }

        internal List<Base> ChildObjects { get; } = new List<Base>();

        internal void AddChild(Base child)
        {
            child.Parent = this;
            ChildObjects.Add(child);
        }

        internal IEnumerable<Base> AllObjects()
        {
            foreach (Base child in ChildObjects)
            {
                yield return child;
                foreach (Base inner in child.AllObjects())
                    yield return inner;
            }
        }

        /// <summary>Reads the attributes this stand-in keeps from the layout element.</summary>
        internal virtual void Deserialize(XmlElement element)
        {
            Name = element.GetAttribute("Name");
        }

        internal static float ReadFloat(XmlElement element, string name, float defaultValue)
        {
            string text = element.GetAttribute(name);
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }
    }

    /// <summary>An object placed on a page or band; sizes are in FastReport units (1/96 inch).</summary>
    public class ReportComponentBase : Base
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        internal override void Deserialize(XmlElement element)
        {
            base.Deserialize(element);
            Left = ReadFloat(element, "Left", 0);
            Top = ReadFloat(element, "Top", 0);
            Width = ReadFloat(element, "Width", 0);
            Height = ReadFloat(element, "Height", 0);
        }
    }

    /// <summary>Any band: report title, page header/footer, data header/footer, summary.</summary>
    public class BandBase : ReportComponentBase
    {
        /// <summary>The layout element name, e.g. ReportTitleBand or PageHeaderBand.</summary>
        internal string BandKind { get; set; }
    }

    /// <summary>A band printed once for each row of its data source; nested data bands are details.</summary>
    public class DataBand : BandBase
    {
        /// <summary>Data source name written in the layout, resolved when the report is loaded.</summary>
        internal string DataSourceName { get; set; }

        public DataSourceBase DataSource { get; set; }

        /// <summary>Master-detail link: only child rows whose columns equal the parent row's print.</summary>
        public Relation Relation { get; set; }

        internal override void Deserialize(XmlElement element)
        {
            base.Deserialize(element);
            DataSourceName = element.GetAttribute("DataSource");
        }
    }

    /// <summary>Text with [DataSource.Column] expressions.</summary>
    public class TextObject : ReportComponentBase
    {
        public string Text { get; set; }

        internal string HorzAlign { get; set; }
        internal float FontSize { get; set; } = 10;
        internal bool Bold { get; set; }
        internal string Format { get; set; }
        internal string FormatString { get; set; }
        internal int DecimalDigits { get; set; } = 2;

        internal override void Deserialize(XmlElement element)
        {
            base.Deserialize(element);
            Text = element.GetAttribute("Text");
            HorzAlign = element.GetAttribute("HorzAlign");
            Format = element.GetAttribute("Format");
            FormatString = element.GetAttribute("Format.Format");
            DecimalDigits = (int)ReadFloat(element, "Format.DecimalDigits", 2);
            // Font is written as "Name, 10pt" or "Name, 10pt, style=Bold".
            foreach (string part in element.GetAttribute("Font").Split(','))
            {
                string p = part.Trim();
                if (p.EndsWith("pt") && float.TryParse(p.Substring(0, p.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out float size))
                    FontSize = size;
                else if (p.StartsWith("style=") && p.Contains("Bold"))
                    Bold = true;
            }
        }
    }

    /// <summary>A page; paper size and margins are in millimetres as in the layout.</summary>
    public class ReportPage : Base
    {
        internal float PaperWidth { get; set; } = 210;
        internal float PaperHeight { get; set; } = 297;
        internal float LeftMargin { get; set; } = 10;
        internal float TopMargin { get; set; } = 10;
        internal float RightMargin { get; set; } = 10;
        internal float BottomMargin { get; set; } = 10;

        internal override void Deserialize(XmlElement element)
        {
            base.Deserialize(element);
            PaperWidth = ReadFloat(element, "PaperWidth", 210);
            PaperHeight = ReadFloat(element, "PaperHeight", 297);
            LeftMargin = ReadFloat(element, "LeftMargin", 10);
            TopMargin = ReadFloat(element, "TopMargin", 10);
            RightMargin = ReadFloat(element, "RightMargin", 10);
            BottomMargin = ReadFloat(element, "BottomMargin", 10);
        }
    }
}
