/*
 * Builds a navigation bar group for a module's top menu item in one of two styles, both derived
 * from NavigatorBase. NavigatorBarList flattens the menu tree into one group of links.
 * NavigatorTreeView shows the same tree as a TreeView inside the group. In both styles each entry
 * keeps its menu item in Tag, and a click is passed back through PerformClick, so the menu item's
 * own Click handlers do the work.
 */
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 标准导航栏：每个模块一个分组，模块的菜单项是分组中的按钮
    /// </summary>
    public class NavigatorBarList : NavigatorBase
    {
        public NavigatorBarList(ModuleManager moduleManager) : base(moduleManager) { }

        protected override void CreateNavBarButton(NavBarControl navBar, ToolStripMenuItem moduleMenu, string moduleDisplayName)
        {
            NavBarGroup group = new NavBarGroup(moduleDisplayName);
            group.Name = moduleMenu.Name;
            group.Tag = moduleMenu;
            group.GroupStyle = NavBarGroupStyle.SmallIconsText;
            navBar.Groups.Add(group);
            AddItems(navBar, group, moduleMenu);
        }

        private void AddItems(NavBarControl navBar, NavBarGroup group, ToolStripMenuItem owner)
        {
            foreach (ToolStripItem item in owner.DropDownItems)
            {
                // Separators and disabled items are left out, so an item disabled when the bar is
                // built never appears, even if it is enabled later.
                if (item is ToolStripSeparator || !item.Enabled) continue;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                // Submenus are not shown as entries; their leaf items go straight into the same
                // group, so a three-level menu comes out as one flat list.
                if (menu != null && menu.DropDownItems.Count > 0)
                {
                    AddItems(navBar, group, menu);
                    continue;
                }
                NavBarItem navItem = new NavBarItem(item.Text);
                navItem.Name = item.Name;
                // Tag keeps the menu item so that OnLinkClicked can forward the click.
                navItem.Tag = item;
                navItem.SmallImage = item.Image;
                navItem.LinkClicked += OnLinkClicked;
                // Each item is registered with the control and then linked into the group.
                navBar.Items.Add(navItem);
                group.ItemLinks.Add(navItem);
            }
        }

        private void OnLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ToolStripItem item = e.Link.Item.Tag as ToolStripItem;
            // An item whose Tag is not a ToolStripItem is ignored.
            if (item != null) item.PerformClick();
        }
    }

    /// <summary>
    /// XP导航栏：每个模块一个分组，分组中用树显示模块的菜单
    /// </summary>
    public class NavigatorTreeView : NavigatorBase
    {
        public NavigatorTreeView(ModuleManager moduleManager) : base(moduleManager) { }

        protected override void CreateNavBarButton(NavBarControl navBar, ToolStripMenuItem moduleMenu, string moduleDisplayName)
        {
            TreeView tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            tree.BorderStyle = BorderStyle.None;
            tree.ShowLines = false;
            // The selected node stays highlighted when the tree loses focus.
            tree.HideSelection = false;
            tree.FullRowSelect = true;
            AddNodes(tree.Nodes, moduleMenu);
            // All nodes start expanded.
            tree.ExpandAll();
            tree.NodeMouseClick += OnNodeMouseClick;

            NavBarGroupControlContainer container = new NavBarGroupControlContainer();
            container.Controls.Add(tree);

            NavBarGroup group = new NavBarGroup(moduleDisplayName);
            group.Name = moduleMenu.Name;
            group.Tag = moduleMenu;
            // The group shows the container's tree instead of a list of links.
            group.ControlContainer = container;
            navBar.Groups.Add(group);
        }

        private void AddNodes(TreeNodeCollection nodes, ToolStripMenuItem owner)
        {
            foreach (ToolStripItem item in owner.DropDownItems)
            {
                if (item is ToolStripSeparator || !item.Enabled) continue;
                // Unlike the flat list, submenus become child nodes here, and the node's key is
                // the menu item's Name.
                TreeNode node = nodes.Add(item.Name, item.Text);
                node.Tag = item;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu != null && menu.DropDownItems.Count > 0) AddNodes(node.Nodes, menu);
            }
        }

        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ToolStripMenuItem item = e.Node.Tag as ToolStripMenuItem;
            // Only left clicks on leaf menu items run; a click on a submenu node, or on a node
            // whose Tag is not a ToolStripMenuItem, does nothing.
            if (e.Button == MouseButtons.Left && item != null && item.DropDownItems.Count == 0)
                item.PerformClick();
        }
    }
}
