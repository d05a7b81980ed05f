/*
 * Pages query results into a DevExpress grid and caches every page it fetches. InitializeSearch
 * stores the search conditions, loads page 1 through ISupportPageSearch.QueryByPage and takes the
 * page count from the business object's TotalPages. Four custom buttons on the grid's embedded
 * navigator then move the current page. GetPageData returns a cached table or fetches and caches a
 * new one. The cache is keyed by page number and holds only for the current conditions, so each
 * new search clears it. The paging buttons start disabled until SetPageButtonEnable turns them on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DRAROVIO.Interfaces;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 只用于展示的拉线表
    /// 采用分页获取数据，优化了系统资源占用情况，支持排序，用于数据量较大的情况
    /// </summary>
    public class QueryByPageCache:IMyPageDataCache
    {
        /// <summary>
        /// Rows per page. The constructor overwrites this with defaultPageSize, and changing it
        /// later does not clear pages already cached at the old size.
        /// </summary>
        private int _PageSize = 30;
        /// <summary>
        /// Total pages reported by the business object after the last search; 0 before any search
        /// or when nothing matched.
        /// </summary>
        private int _PageCount = 0;
        /// <summary>
        /// 1-based number of the page currently shown.
        /// </summary>
        private int _CurrentPageNo = 1;
        /// <summary>
        /// 提供分页查询功能的业务逻辑处理类
        /// </summary>
        private ISupportPageSearch _BusinessBLL;
        /// <summary>
        /// 查询条件
        /// </summary>
        private object[] _SearchConditions;
        /// <summary>
        /// 每一个分页数据都被缓存起来
        /// </summary>
        private Hashtable _PageDataMapping;

        /// <summary>
        /// The GridControl of this view receives each page as its DataSource, and its embedded
        /// navigator hosts the paging buttons.
        /// </summary>
        private GridView _DataView;

        /// <summary>
        /// 初始化页面管理器
        /// </summary>
        /// <param name="dataView"></param>
        /// <param name="BLL"></param>
        public QueryByPageCache(GridView dataView, ISupportPageSearch BLL, int defaultPageSize)
        {
            _PageSize = defaultPageSize;

            _PageDataMapping = new Hashtable();
            _DataView = dataView;
            _BusinessBLL = BLL;

            // The click handler dispatches by each button's Tag, so it can be attached before the
            // custom buttons are created.
            dataView.GridControl.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(navigator_ButtonClick);
            AddNavigatorButton(dataView.GridControl.EmbeddedNavigator);
            SetPageButtonEnable(false);
        }

        /// <summary>
        /// 在表格的【导航条】控件上增加几个按钮：第一页、上一页、下一页和尾页
        /// </summary>
        /// <param name="navigator"></param>
        private void AddNavigatorButton(ControlNavigator navigator)
        {
            System.Windows.Forms.ImageList imgList = new System.Windows.Forms.ImageList();
            // The custom buttons below refer to these images by index 0 to 3, in the order they
            // are added.
            imgList.ImageSize = new System.Drawing.Size(40, 16);
            imgList.Images.Add(Common.Globals.LoadImage("NAV_FIRST_PAGE.ico"));
            imgList.Images.Add(Common.Globals.LoadImage("NAV_PRIOR_PAGE.ico"));
            imgList.Images.Add(Common.Globals.LoadImage("NAV_NEXT_PAGE.ico"));
            imgList.Images.Add(Common.Globals.LoadImage("NAV_LAST_PAGE.ico"));
            navigator.Buttons.ImageList = imgList;

            // Clearing first replaces any custom buttons already on the navigator. The Tags set
            // below are what navigator_ButtonClick switches on.
            navigator.CustomButtons.Clear();
            NavigatorCustomButton front = new NavigatorCustomButton(0, "移动到最前一页");
            NavigatorCustomButton prior = new NavigatorCustomButton(1, "移动到上一页");
            NavigatorCustomButton next = new NavigatorCustomButton(2, "移动到下一页");
            NavigatorCustomButton end = new NavigatorCustomButton(3, "移动到最后一页");

            front.Tag = "FIRST_PAGE";
            prior.Tag = "PRIOR_PAGE";
            next.Tag = "NEXT_PAGE";
            end.Tag = "LAST_PAGE";

            navigator.CustomButtons.AddRange(new NavigatorCustomButton[] { front, prior, next, end });
        }

        /// <summary>
        /// 设置分页相关按钮是否可用
        /// </summary>
        /// <param name="enable"></param>
        public void SetPageButtonEnable(bool enable)
        {
            // Covers every custom button on the navigator, not only the four paging buttons added
            // here.
            foreach (NavigatorCustomButton btn in _DataView.GridControl.EmbeddedNavigator.Buttons.CustomButtons)
            {
                btn.Enabled = enable;
            }
        }

        private void navigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Navigation is refused until InitializeSearch has stored conditions.
            if (_SearchConditions == null)
            {
                Common.Msg.Warning("搜索器没有初始化，请先输入查询条件并查询数据！");
                return;
            }
            if (e.Button.Tag != null)
            {
                // Tags are upper-cased before matching. Buttons whose tags match no case, and
                // built-in buttons with no tag, do nothing.
                string btnTag = e.Button.Tag.ToString().ToUpper();
                switch (btnTag)
                {
                    case "FIRST_PAGE":  //第一页
                        GotoFirstPage();
                        break;
                    case "PRIOR_PAGE":  //上一页
                        GotoPriorPage();
                        break;
                    case "NEXT_PAGE":  //下一页
                        GotoNextPage();
                        break;
                    case "LAST_PAGE":   //最后一页
                        GotoLastPage();
                        break;
                }
            }
        }

        /// <summary>
        /// 下一页，此函数在点击表格中的【下一页按钮】时被调用
        /// </summary>
        private void GotoNextPage()
        {
            // The page number is increased and then rolled back past the last page, leaving the
            // grid unchanged. With 5 pages while on page 5, it becomes 6, exceeds 5, and returns
            // to 5.
            _CurrentPageNo++;
            if (_CurrentPageNo > _PageCount)
            {
                _CurrentPageNo--;
                return;
            }

            DataTable dtbl = GetPageData(_CurrentPageNo);
            _DataView.GridControl.DataSource = dtbl;
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void GotoPriorPage()
        {
            // The same rollback applies at the lower bound: from page 1 the number would reach 0
            // and is restored to 1.
            _CurrentPageNo--;
            if (_CurrentPageNo <= 0)
            {
                _CurrentPageNo++;
                return;
            }

            DataTable dtbl = GetPageData(_CurrentPageNo);
            _DataView.GridControl.DataSource = dtbl;
        }

        /// <summary>
        /// 首页（第一页）
        /// </summary>
        private void GotoFirstPage()
        {
            _CurrentPageNo = 1;
            DataTable dtbl = GetPageData(_CurrentPageNo);
            _DataView.GridControl.DataSource = dtbl;
        }

        /// <summary>
        /// 尾页（最后一页）
        /// </summary>
        private void GotoLastPage()
        {
            // Jumps to the page count recorded by the last search.
            _CurrentPageNo = _PageCount;

            DataTable dtbl = GetPageData(_CurrentPageNo);
            _DataView.GridControl.DataSource = dtbl;
        }

        #region IPageCache 成员

        /// <summary>
        /// 获取或者设置每页数据的行数
        /// </summary>
        public int PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }
        /// <summary>
        /// 返回总的分页页数
        /// </summary>
        public int PageCount
        {
            get { return _PageCount; }
        }

        /// <summary>
        /// 返回当前页码数
        /// </summary>
        public int CurrentPage
        {
            get { return _CurrentPageNo; }
        }

        /// <summary>
        /// 返回已加载的页数
        /// </summary>
        public int CachedPage
        {
            get
            {
                // Counts the pages fetched since the last search or clear, which need not match
                // the highest page number seen.
                return _PageDataMapping.Keys.Count;
            }
        }

        /// <summary>
        /// 返回指定页数的数据
        /// </summary>
        /// <param name="pageNo"></param>
        /// <returns></returns>
        public DataTable GetPageData(int pageNo)
        {
            // A page number of 0 or less is treated as page 1.
            if (pageNo <= 0) pageNo = 1;
            if (_PageDataMapping.ContainsKey(pageNo))
            {
                return _PageDataMapping[pageNo] as DataTable;
            }
            try
            {
                // The wait cursor shows only while the business object is queried. The finally
                // restores the default cursor even if QueryByPage throws, and in that case nothing
                // is cached.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                DataTable pageDataTableSource = _BusinessBLL.QueryByPage(_SearchConditions, pageNo, _PageSize);
                // Hashtable.Add throws on a duplicate key; the ContainsKey check above rules that
                // out on the UI thread.
                _PageDataMapping.Add(pageNo, pageDataTableSource);
                return pageDataTableSource;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 根据条件检索内容
        /// </summary>
        /// <param name="searchConditions"></param>
        public void InitializeSearch(object[] searchConditions)
        {
            // Pages cached for earlier conditions would be wrong for the new ones, so the cache is
            // emptied before the first query.
            _PageDataMapping.Clear();
            _SearchConditions = searchConditions;

            //清空原先查询数据
            DataTable dtbl = _BusinessBLL.QueryByPage(searchConditions, 1, _PageSize);

            // Page 1 is cached, and the page count taken, only when the query reports at least one
            // page; otherwise the page count is reset to 0. The result is shown either way.
            if (_BusinessBLL.TotalPages > 0)
            {
                _CurrentPageNo = 1;
                _PageDataMapping.Add(1, dtbl);

                _PageCount = _BusinessBLL.TotalPages;
            }
            else
            {
                _CurrentPageNo = 1;
                _PageCount = 0;
            }

            _DataView.GridControl.DataSource = dtbl;
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        public void ClearCache()
        {
            // Leaves the page number at 0 until the next InitializeSearch. The search conditions
            // stay set, so the navigator buttons still pass their check and fetch pages again on
            // demand.
            _CurrentPageNo = 0;
            _PageCount = 0;
            _PageDataMapping.Clear();
        }


        #endregion
    }
}
