/*
 * Data-dictionary object whose overrides touch no data: CheckNoExists reports no match, Delete and
 * Update report success, data queries return new empty tables and CreateDataBinder does nothing.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class bllNullObjectDataDict : bllBaseDataDict
    {

        public override bool CheckNoExists(string keyValue)
        {
            return false;
        }

        public override void CreateDataBinder(DataRow sourceRow)
        {
        }

        public override bool Delete(string keyValue)
        {
            return true;
        }

        public override DataTable GetDataByKey(string keyValue)
        {
            return new DataTable();
        }

        public override DataTable GetSummaryData(bool resetCurrent)
        {
            return new DataTable();
        }

        public override bool Update()
        {
            return true;
        }
    }
}
