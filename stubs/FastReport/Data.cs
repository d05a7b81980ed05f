// Stand-in for FastReport .NET (not served by the NuGet registry): data sources and relations.
// A registered DataTable is kept as is; rows are read from it when the report is prepared.
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace FastReport.Data
{
    public class DataComponentBase : Base
    {
        /// <summary>The name the data was registered under (RegisterData's name).</summary>
        internal string ReferenceName { get; set; }

        internal override void Deserialize(XmlElement element)
        {
            base.Deserialize(element);
            ReferenceName = element.HasAttribute("ReferenceName") ? element.GetAttribute("ReferenceName") : Name;
        }
    }

    public class DataSourceBase : DataComponentBase
    {
        /// <summary>Only an enabled data source gives rows to its bands.</summary>
        public bool Enabled { get; set; }

        internal override void Deserialize(XmlElement element)
        {
            base.Deserialize(element);
            Enabled = !element.HasAttribute("Enabled") || element.GetAttribute("Enabled") == "true";
        }

        internal virtual IEnumerable<DataRow> GetRows()
        {
            yield break;
        }
    }

    /// <summary>A data source over a registered DataTable.</summary>
    public class TableDataSource : DataSourceBase
    {
        public DataTable Table { get; set; }

        internal override IEnumerable<DataRow> GetRows()
        {
            if (Table == null)
                yield break;
            foreach (DataRow row in Table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    yield return row;
            }
        }
    }

    /// <summary>Links a detail data source to its master by equal column values.</summary>
    public class Relation : DataComponentBase
    {
        public DataSourceBase ParentDataSource { get; set; }
        public DataSourceBase ChildDataSource { get; set; }
        public string[] ParentColumns { get; set; }
        public string[] ChildColumns { get; set; }
    }
}
