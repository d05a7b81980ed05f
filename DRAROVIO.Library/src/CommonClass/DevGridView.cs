/*
 * Adapts a DevExpress GridView to ISummaryView, so form code can navigate, read and refresh a list
 * without the grid type. Each member forwards to the view, except DataSource and
 * RefreshDataSource, which go to its GridControl. The wrapper keeps no state beyond the view
 * reference.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 表格（GridView）作为窗体的数据列表
    /// </summary>
    public class DevGridView : ISummaryView
    {
        /// <summary>
        /// Must not be null, because every member dereferences it without a check.
        /// </summary>
        private GridView _GridView;

        public DevGridView(GridView gridView)
        {
            _GridView = gridView;
        }

        public int RowCount
        {
            get { return _GridView.RowCount; }
        }

        public int FocusedRowHandle
        {
            get { return _GridView.FocusedRowHandle; }
            set { _GridView.FocusedRowHandle = value; }
        }

        public object DataSource
        {
            get { return _GridView.GridControl.DataSource; }
            // The data source belongs to the whole GridControl, so setting it affects every view
            // on that control.
            set { _GridView.GridControl.DataSource = value; }
        }

        public object View
        {
            get { return _GridView; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            // A handle with no DataRow behind it, such as a group row, yields null.
            return _GridView.GetDataRow(rowHandle);
        }

        public void RefreshDataSource()
        {
            _GridView.GridControl.RefreshDataSource();
        }

        public void BindingDoubleClick(EventHandler eventHandler)
        {
            _GridView.DoubleClick += eventHandler;
        }

        public void SetFocus()
        {
            _GridView.Focus();
        }

        public void MoveFirst()
        {
            _GridView.MoveFirst();
        }

        public void MovePrior()
        {
            // MovePrior maps to the grid's MovePrev.
            _GridView.MovePrev();
        }

        public void MoveNext()
        {
            _GridView.MoveNext();
        }

        public void MoveLast()
        {
            _GridView.MoveLast();
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            return _GridView.IsValidRowHandle(rowHandle);
        }

        public void RefreshRow(int rowHandle)
        {
            _GridView.RefreshRow(rowHandle);
        }

        public void RemoveRow(int rowHandle)
        {
            // RemoveRow calls DeleteRow, which removes the row from the underlying data through
            // the view.
            _GridView.DeleteRow(rowHandle);
        }
    }
}
