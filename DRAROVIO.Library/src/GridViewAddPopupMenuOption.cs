/*
 * Adds caller-defined entries to a GridView's row context menu and reports clicks through
 * OnMenuItemClick. addMenu registers an item with a status mask. Each time a row menu opens, new
 * DXMenuItems are built for the registered items whose mask bits are all set in Status. Each item
 * stores the clicked row handle and column in a MenuModelArgs kept in its Tag. The click handler
 * reads that back and raises the event with the view as sender.
 */
using DevExpress.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Drawing;

namespace DRAROVIO.Library
{
    public class GridViewAddPopupMenuOption
    {
        public delegate void OnMenuItemClickHandle(object sender, MenuModelArgs args);

        public class MenuModelArgs : System.EventArgs
        {
            public string MenuID { get; set; }
            public string MenuItemName { get; set; }
            public int RowHandle { get; set; }
            public GridColumn gridColumn { get; set; }
        }

        public class MenuItem
        {
            public string Name { get; set; }
            public string Caption { get; set; }
            public int Status { get; set; }

            public MenuItem(int status, string name, string caption)
            {
                Status = status;
                Name = name;
                Caption = caption;
            }
        }
        protected GridView _View;

        List<MenuItem> menus = new List<MenuItem>();
        public event OnMenuItemClickHandle OnMenuItemClick;
        public GridViewAddPopupMenuOption(GridView View)
        {
            _View = View;
            View.PopupMenuShowing += Create_NewCellItem;
        }

        void Create_NewCellItem(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Only row menus get the items; column-header and other menus are left as they are.
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                foreach (MenuItem m in menus)
                {
                    // An item shows only if all of its bits are set in Status: mask 3 shows when
                    // Status is 7 and is hidden when Status is 1; mask 0 always shows.
                    if ((m.Status & this.Status) == m.Status)
                        e.Menu.Items.Add(CreateNewMenuItem((GridView)sender, m.Name, m.Caption, null, e.HitInfo.RowHandle, e.HitInfo.Column));
                }
            }
        }
        /// <summary>
        /// 判断的状态，如果
        /// </summary>
        public int Status { get; set; }

        public void addMenu(int Status, string name, string caption)
        {
            // Items appear in the order added; adding a name twice gives two entries.
            menus.Add(new MenuItem(Status, name, caption));
        }

        private DevExpress.Utils.Menu.DXMenuItem CreateNewMenuItem(DevExpress.XtraGrid.Views.Grid.GridView view
            , string menuID, string menuItemName, Image Img
            , int rowHandle, GridColumn column)
        {
            DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(menuItemName);
            item.Image = Img;
            MenuModelArgs arg = new MenuModelArgs()
            {
                MenuID = menuID,
                MenuItemName = menuItemName,
                RowHandle = rowHandle,
                gridColumn = column
            };
            item.Tag = arg;
            item.Click += Copyitem_Click;
            return item;
        }
        void Copyitem_Click(object sender, System.EventArgs e)
        {
            MenuModelArgs arg = (MenuModelArgs)(sender as DevExpress.Utils.Menu.DXMenuItem).Tag;
            // With no subscribers the click does nothing.
            OnMenuItemClick?.Invoke(_View, arg);
        }
    }
}
