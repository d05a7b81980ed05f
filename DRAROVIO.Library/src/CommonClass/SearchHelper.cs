/*
 * Declares the callback shapes a search hands its result to: a whole DataSet, a single DataTable,
 * or one chosen DataRow.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;

namespace DRAROVIO.Library.CommonClass
{
    public delegate void SearchCallBackDataSet(DataSet resultDataSet);
    public delegate void SearchCallBackTable(DataTable resultTable);
    public delegate void SearchCallBack(DataRow resultRow);


}
