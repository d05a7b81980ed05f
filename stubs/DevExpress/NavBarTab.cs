// Stand-in for DevExpress WinForms, built on System.Windows.Forms: the nav bar (DevExpress.XtraNavBar),
// tab control (DevExpress.XtraTab, .ViewInfo), tabbed MDI manager (DevExpress.XtraTabbedMdi) and the
// layout controls (DevExpress.XtraLayout, DevExpress.XtraDataLayout). The nav bar draws its group
// captions and shows the active group's items or control container; tabs are drawn as a header strip
// over the selected page. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Provides a nav bar, a tab control and a tabbed MDI manager built on plain WinForms controls.
    /// The collections report inserts and removals to their owner, which recomputes placement in
    /// its Relayout. The nav bar stacks the group captions and puts the active group's container or
    /// link labels under the active caption. The tab control and the MDI manager share one
    /// TabHeaderStrip, which measures headers from its Source callback and reports clicks through
    /// Select and Close.
    /// </summary>
    public enum LinkSelectionModeType { None, OneInGroup, OneInControl, OneInGroupAndAllowAutoSelect }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public class OptionsNavPane
    {
        public bool ShowOverflowButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
        public int ExpandedWidth { get; set; }
    }


    public class NavElement : Component
    {
        string _caption = "";
        internal event EventHandler Changed;
        public string Caption { get { return _caption; } set { _caption = value ?? ""; OnChanged(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public Image SmallImage { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class NavBarItem : NavElement
    {
        bool _enabled = true, _visible = true;
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public NavBarItemLinkCollection Links { get; } = new NavBarItemLinkCollection(null);
        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseClicked(NavBarItemLink link)
        {
            var e = new NavBarLinkEventArgs(link);
            LinkClicked?.Invoke(this, e);
        }
    }

    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item, NavBarGroup group) { Item = item; Group = group; }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.Visible; } }
        public bool Enabled { get { return Item.Enabled; } }
        public void PerformClick() { if (Enabled) { Item.RaiseClicked(this); if (Group != null && Group.NavBar != null) Group.NavBar.RaiseLinkClicked(this); } }
    }

    public class NavBarItemLinkCollection : CollectionBase
    {
        readonly NavBarGroup _group;
        internal NavBarItemLinkCollection(NavBarGroup group) { _group = group; }
        public NavBarItemLink this[int index] { get { return (NavBarItemLink)List[index]; } }
        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item, _group);
            List.Add(link);
            if (_group != null) item.Links.List.Add(link);
            return link;
        }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) List.Add(l); }
        protected override void OnInsertComplete(int index, object value) { if (_group != null) _group.OnChangedInternal(); }
        protected override void OnRemoveComplete(int index, object value) { if (_group != null) _group.OnChangedInternal(); }
        protected override void OnClearComplete() { if (_group != null) _group.OnChangedInternal(); }
        internal new IList List { get { return base.List; } }
    }

    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer() { Dock = DockStyle.Fill; }
        public NavBarControl OwnerBar { get; internal set; }
    }

    public class NavBarGroup : NavElement
    {
        NavBarGroupControlContainer _container;
        bool _expanded, _visible = true;
        internal NavBarControl NavBar;

        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); Changed += (s, e) => OnChangedInternal(); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public NavBarItemLinkCollection ItemLinks { get; private set; }
        /// <summary>
        /// GroupStyle does not change how links are shown: every group without a container lists
        /// its links as LinkLabels with small images. DevExpress lays them out as large or small
        /// icons according to this style.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public bool Expanded { get { return _expanded; } set { _expanded = value; OnChangedInternal(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChangedInternal(); } }
        public NavBarGroupControlContainer ControlContainer
        {
            get { return _container; }
            set
            {
                _container = value;
                if (value != null) GroupStyle = NavBarGroupStyle.ControlContainer;
                OnChangedInternal();
            }
        }
        internal void OnChangedInternal() { if (NavBar != null) NavBar.Relayout(); }
    }

    public class NavBarGroupCollection : CollectionBase, IEnumerable<NavBarGroup>
    {
        readonly NavBarControl _bar;
        internal NavBarGroupCollection(NavBarControl bar) { _bar = bar; }
        public NavBarGroup this[int index] { get { return (NavBarGroup)List[index]; } }
        public NavBarGroup this[string caption] { get { foreach (NavBarGroup g in List) if (g.Caption == caption) return g; return null; } }
        public void Add(NavBarGroup group) { List.Add(group); }
        public NavBarGroup Add() { var g = new NavBarGroup(); List.Add(g); return g; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) List.Add(g); }
        public void Remove(NavBarGroup group) { List.Remove(group); }
        public int IndexOf(NavBarGroup group) { return List.IndexOf(group); }
        protected override void OnInsertComplete(int index, object value) { ((NavBarGroup)value).NavBar = _bar; _bar.OnGroupsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { _bar.Detach((NavBarGroup)value); _bar.OnGroupsChanged(); }
        protected override void OnClear() { foreach (NavBarGroup g in List) _bar.Detach(g); }
        protected override void OnClearComplete() { _bar.OnGroupsChanged(); }
        IEnumerator<NavBarGroup> IEnumerable<NavBarGroup>.GetEnumerator() { foreach (NavBarGroup g in List) yield return g; }
    }

    public class NavItemCollection : CollectionBase
    {
        public NavBarItem this[int index] { get { return (NavBarItem)List[index]; } }
        public NavBarItem Add() { var i = new NavBarItem(); List.Add(i); return i; }
        public void Add(NavBarItem item) { List.Add(item); }
        public void AddRange(NavBarItem[] items) { foreach (var i in items) List.Add(i); }
    }

    public class NavBarHitInfo
    {
        public NavBarGroup Group { get; internal set; }
        public NavBarItemLink Link { get; internal set; }
        public bool InGroup { get; internal set; }
        public bool InGroupCaption { get; internal set; }
        public Point HitPoint { get; internal set; }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>
    /// Nav bar: every group has a caption bar; the active group's control container, or its item
    /// links, fill the space under its caption.
    /// </summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        const int CaptionHeight = 26;
        readonly NavBarGroupCollection _groups;
        readonly NavItemCollection _items = new NavItemCollection();
        readonly Dictionary<NavBarGroup, Rectangle> _captions = new Dictionary<NavBarGroup, Rectangle>();
        readonly FlowLayoutPanel _linksPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Visible = false };
        NavBarGroup _active;
        Rectangle _clientRect;
        int _updates;

        public NavBarControl()
        {
            _groups = new NavBarGroupCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Controls.Add(_linksPanel);
            Size = new Size(180, 300);
        }

        public NavBarGroupCollection Groups { get { return _groups; } }
        public NavItemCollection Items { get { return _items; } }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        /// <summary>
        /// This value is stored but never used. The active group's area always takes all the height
        /// left after the captions. For example, 300 px with three visible groups gives 300 - 3 ×
        /// 26 = 222 px.
        /// </summary>
        public int NavigationPaneGroupClientHeight { get; set; } = 100;
        public object ContentButtonHint { get; set; }
        public ImageList LargeImages { get; set; }
        public ImageList SmallImages { get; set; }
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        /// <summary>
        /// PaintStyleKind, LinkSelectionMode and the OptionsNavPane settings are only stored, and
        /// the bar is always drawn as stacked captions. DevExpress switches between its Explorer
        /// Bar, Side Bar and Navigation Pane views by PaintStyleKind.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Every control here hands out the shared UserLookAndFeel.Default, so a change made
        /// through one reaches all of them. DevExpress gives each control its own LookAndFeel
        /// object.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public event NavBarLinkEventHandler LinkClicked;

        public NavBarGroup ActiveGroup
        {
            get { return _active; }
            set
            {
                if (_active == value) return;
                _active = value;
                if (value != null) value.Expanded = true;
                Relayout();
            }
        }

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            var e = new NavBarLinkEventArgs(link);
            LinkClicked?.Invoke(this, e);
        }

        public void BeginInit() { _updates++; }
        public void EndInit() { if (_updates > 0) _updates--; Relayout(); }
        public void BeginUpdate() { _updates++; }
        public void EndUpdate() { if (_updates > 0) _updates--; Relayout(); }

        internal void OnGroupsChanged()
        {
            if (_active != null && _groups.IndexOf(_active) < 0) _active = null;
            if (_active == null && _groups.Count > 0) _active = _groups[0];
            Relayout();
        }

        /// <summary>A group taken off the bar takes its control container with it.</summary>
        internal void Detach(NavBarGroup group)
        {
            group.NavBar = null;
            if (group.ControlContainer != null && group.ControlContainer.Parent == this) Controls.Remove(group.ControlContainer);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

        /// <summary>Places the captions and shows the active group's content.</summary>
        internal void Relayout()
        {
            if (_updates > 0 || IsDisposed) return;
            _captions.Clear();
            var visible = new List<NavBarGroup>();
            foreach (NavBarGroup g in _groups) if (g.Visible) visible.Add(g);
            int y = 0;
            int contentHeight = Math.Max(0, Height - visible.Count * CaptionHeight);
            _clientRect = Rectangle.Empty;
            foreach (NavBarGroup g in visible)
            {
                _captions[g] = new Rectangle(0, y, Width, CaptionHeight);
                y += CaptionHeight;
                if (g == _active) { _clientRect = new Rectangle(0, y, Width, contentHeight); y += contentHeight; }
            }
            foreach (NavBarGroup g in _groups)
            {
                var c = g.ControlContainer;
                if (c == null) continue;
                if (c.Parent != this) { Controls.Add(c); c.OwnerBar = this; }
                c.Dock = DockStyle.None;
                c.Visible = g == _active && g.Visible;
                if (c.Visible) c.Bounds = _clientRect;
            }
            _linksPanel.Visible = false;
            if (_active != null && _active.ControlContainer == null)
            {
                foreach (Control old in new ArrayList(_linksPanel.Controls)) old.Dispose();
                _linksPanel.Controls.Clear();
                foreach (NavBarItemLink link in _active.ItemLinks)
                {
                    if (!link.Visible) continue;
                    NavBarItemLink l = link;
                    var ll = new LinkLabel { Text = link.Caption, AutoSize = true, Enabled = link.Enabled, Margin = new Padding(8, 4, 4, 4) };
                    Image img = link.Item.SmallImage;
                    if (img == null && SmallImages != null && link.Item.SmallImageIndex >= 0 && link.Item.SmallImageIndex < SmallImages.Images.Count) img = SmallImages.Images[link.Item.SmallImageIndex];
                    if (img != null) { ll.Image = img; ll.ImageAlign = ContentAlignment.MiddleLeft; ll.Padding = new Padding(img.Width + 2, 0, 0, 0); }
                    ll.LinkClicked += (s, e) => l.PerformClick();
                    _linksPanel.Controls.Add(ll);
                }
                _linksPanel.Bounds = _clientRect;
                _linksPanel.Visible = true;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            foreach (var kv in _captions)
            {
                Rectangle r = kv.Value;
                e.Graphics.FillRectangle(kv.Key == _active ? SystemBrushes.ControlDark : SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                int x = 6;
                Image img = kv.Key.SmallImage;
                if (img == null && SmallImages != null && kv.Key.SmallImageIndex >= 0 && kv.Key.SmallImageIndex < SmallImages.Images.Count) img = SmallImages.Images[kv.Key.SmallImageIndex];
                if (img != null) { e.Graphics.DrawImage(img, x, r.Y + (r.Height - 16) / 2, 16, 16); x += 20; }
                TextRenderer.DrawText(e.Graphics, kv.Key.Caption, Font, new Rectangle(x, r.Y, r.Width - x - 4, r.Height),
                    kv.Key == _active ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>What is at a point: a group caption, a group's client area or a link.</summary>
        public NavBarHitInfo CalcHitInfo(Point pt)
        {
            var info = new NavBarHitInfo { HitPoint = pt };
            foreach (var kv in _captions)
                if (kv.Value.Contains(pt)) { info.Group = kv.Key; info.InGroup = true; info.InGroupCaption = true; return info; }
            // Link is never filled in, and only the active group's client area is tested. A point
            // over a link therefore reports just the group, unlike DevExpress, whose hit info
            // names the link under the point.
            if (_active != null && _clientRect.Contains(pt)) { info.Group = _active; info.InGroup = true; }
            return info;
        }

        /// <summary>
        /// Clicking a group caption does nothing in this stub, whereas the DevExpress nav bar makes
        /// the clicked group active. Here only the item LinkLabels respond to clicks, and
        /// ActiveGroup changes only when it is set in code.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader, InTabControlHeader, InActiveTabPageAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : Panel
    {
        bool _enabled = true, _visible = true;
        internal XtraTabControl Owner;
        public XtraTabPage() { Dock = DockStyle.Fill; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageEnabled { get { return _enabled; } set { _enabled = value; if (Owner != null) Owner.Relayout(); } }
        public bool PageVisible { get { return _visible; } set { _visible = value; if (Owner != null) Owner.Relayout(); } }
        /// <summary>
        /// Image, ImageIndex and ShowCloseButton are stored but never read. Headers show text only,
        /// and close buttons follow the control's ClosePageButtonShowMode. DevExpress draws page
        /// images and honours a page's own close-button setting.
        /// </summary>
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public DefaultBoolean ShowCloseButton { get; set; }
        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; if (Owner != null) Owner.Relayout(); } }
    }

    public class XtraTabPageCollection : CollectionBase, IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl _owner;
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }
        public XtraTabPage this[int index] { get { return (XtraTabPage)List[index]; } }
        public XtraTabPage Add() { var p = new XtraTabPage(); List.Add(p); return p; }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; List.Add(p); return p; }
        public void Add(XtraTabPage page) { List.Add(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) List.Add(p); }
        public void Insert(int index, XtraTabPage page) { List.Insert(index, page); }
        public void Remove(XtraTabPage page) { List.Remove(page); }
        public int IndexOf(XtraTabPage page) { return List.IndexOf(page); }
        public bool Contains(XtraTabPage page) { return List.Contains(page); }
        protected override void OnInsertComplete(int index, object value) { _owner.OnPageAdded((XtraTabPage)value); }
        protected override void OnRemoveComplete(int index, object value) { _owner.OnPageRemoved((XtraTabPage)value); }
        protected override void OnClear() { foreach (XtraTabPage p in new ArrayList(List)) _owner.Controls.Remove(p); }
        protected override void OnClearComplete() { _owner.OnPageRemoved(null); }
        IEnumerator<XtraTabPage> IEnumerable<XtraTabPage>.GetEnumerator() { foreach (XtraTabPage p in List) yield return p; }
    }

    /// <summary>Draws page headers in a strip and shows the selected page under it.</summary>
    internal class TabHeaderStrip : Control
    {
        internal readonly List<KeyValuePair<object, Rectangle>> Tabs = new List<KeyValuePair<object, Rectangle>>();
        internal Func<IEnumerable<KeyValuePair<object, string>>> Source;
        internal Func<object> Selected;
        internal Action<object> Select;
        internal bool CloseButtons;
        internal Action<object> Close;
        public TabHeaderStrip()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Height = 24;
        }
        internal void Measure()
        {
            Tabs.Clear();
            if (Source == null) return;
            int x = 2;
            foreach (var kv in Source())
            {
                int w = TextRenderer.MeasureText(kv.Value ?? "", Font).Width + 16 + (CloseButtons ? 14 : 0);
                Tabs.Add(new KeyValuePair<object, Rectangle>(kv.Key, new Rectangle(x, 2, w, Height - 2)));
                x += w + 1;
            }
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            if (Source == null) return;
            var texts = new Dictionary<object, string>();
            foreach (var kv in Source()) texts[kv.Key] = kv.Value;
            object sel = Selected == null ? null : Selected();
            foreach (var t in Tabs)
            {
                Rectangle r = t.Value;
                e.Graphics.FillRectangle(t.Key == sel ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                string text; texts.TryGetValue(t.Key, out text);
                TextRenderer.DrawText(e.Graphics, text ?? "", Font, new Rectangle(r.X + 6, r.Y, r.Width - 12 - (CloseButtons ? 14 : 0), r.Height), SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                if (CloseButtons) TextRenderer.DrawText(e.Graphics, "x", Font, new Rectangle(r.Right - 16, r.Y, 14, r.Height), SystemColors.ControlDarkDark, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }
        internal object PageAt(Point p) { foreach (var t in Tabs) if (t.Value.Contains(p)) return t.Key; return null; }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            object page = PageAt(e.Location);
            if (page == null) return;
            if (e.Button == MouseButtons.Left && CloseButtons && Close != null)
                foreach (var t in Tabs)
                    if (t.Key == page && e.X >= t.Value.Right - 16) { Close(page); return; }
            if (Select != null) Select(page);
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        readonly XtraTabPageCollection _pages;
        readonly TabHeaderStrip _strip = new TabHeaderStrip { Dock = DockStyle.Top };
        XtraTabPage _selected;
        DefaultBoolean _showHeader = DefaultBoolean.Default;
        TabHeaderLocation _location;

        public XtraTabControl()
        {
            _pages = new XtraTabPageCollection(this);
            _strip.Source = Headers;
            _strip.Selected = () => _selected;
            _strip.Select = p => SelectedTabPage = (XtraTabPage)p;
            _strip.Close = p => CloseButtonClick?.Invoke(this, new DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs(p));
            _strip.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(_strip);
            Size = new Size(300, 200);
        }

        IEnumerable<KeyValuePair<object, string>> Headers()
        {
            foreach (XtraTabPage p in _pages) if (p.PageVisible) yield return new KeyValuePair<object, string>(p, p.Text);
        }

        public XtraTabPageCollection TabPages { get { return _pages; } }
        /// <summary>
        /// Any mode other than Default puts a close button on every header and reads back as
        /// InAllTabPageHeaders. DevExpress keeps the value that was set and shows buttons only
        /// where that mode says.
        /// </summary>
        public ClosePageButtonShowMode ClosePageButtonShowMode { get { return _strip.CloseButtons ? ClosePageButtonShowMode.InAllTabPageHeaders : ClosePageButtonShowMode.Default; } set { _strip.CloseButtons = value != ClosePageButtonShowMode.Default; _strip.Measure(); } }
        /// <summary>
        /// Left and Right dock the strip at the top, the same as Top. DevExpress places the headers
        /// along the left or right edge.
        /// </summary>
        public TabHeaderLocation HeaderLocation { get { return _location; } set { _location = value; _strip.Dock = value == TabHeaderLocation.Bottom ? DockStyle.Bottom : DockStyle.Top; } }
        public DefaultBoolean ShowTabHeader { get { return _showHeader; } set { _showHeader = value; _strip.Visible = value != DefaultBoolean.False; } }
        public object Images { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public event EventHandler CloseButtonClick;

        public XtraTabPage SelectedTabPage
        {
            get { return _selected; }
            set
            {
                if (value == _selected || (value != null && !_pages.Contains(value))) return;
                _selected = value;
                Relayout();
            }
        }

        public int SelectedTabPageIndex
        {
            get { return _selected == null ? -1 : _pages.IndexOf(_selected); }
            set { if (value >= 0 && value < _pages.Count) SelectedTabPage = _pages[value]; }
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.Owner = this;
            if (page.Parent != this) Controls.Add(page);
            if (_selected == null) { _selected = page; }
            Relayout();
        }

        internal void OnPageRemoved(XtraTabPage page)
        {
            if (page != null) { page.Owner = null; Controls.Remove(page); }
            if (_selected != null && !_pages.Contains(_selected)) _selected = _pages.Count > 0 ? _pages[0] : null;
            Relayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as XtraTabPage;
            if (p != null && !_pages.Contains(p)) _pages.Add(p);
        }

        internal void Relayout()
        {
            foreach (XtraTabPage p in _pages)
            {
                p.Visible = p == _selected && p.PageVisible;
                p.Enabled = p.PageEnabled;
            }
            if (_selected != null) _selected.BringToFront();
            _strip.Measure();
        }

        public XtraTabHitInfo CalcHitInfo(Point pt)
        {
            Point p = _strip.PointToClient(PointToScreen(pt));
            return new XtraTabHitInfo { Page = _strip.PageAt(p) as XtraTabPage };
        }

        public void BeginInit() { }
        public void EndInit() { Relayout(); }
    }

    public class XtraTabHitInfo : BaseTabHitInfo
    {
        public new XtraTabPage Page { get { return base.Page as XtraTabPage; } set { base.Page = value; } }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabHitInfo
    {
        public object Page { get; set; }
        public bool IsValid { get { return Page != null; } }
        /// <summary>
        /// Only PageHeader or None comes back. A point in the page area gives None, and a point on
        /// a close button gives PageHeader, whereas DevExpress reports PageClient and
        /// PageCloseButton for these.
        /// </summary>
        public XtraTabHitTest HitTest { get { return Page != null ? XtraTabHitTest.PageHeader : XtraTabHitTest.None; } }
    }

    public enum XtraTabHitTest { None, PageHeader, PageClient, PageHeaderButtons, PageCloseButton }

    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(object page) { Page = page; PrevPage = page; }
        public object Page { get; private set; }
        public object PrevPage { get; private set; }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form child) { MdiChild = child; }
        public Form MdiChild { get; private set; }
        public string Text { get { return MdiChild.Text; } }
        public Image Image { get; set; }
        public bool ShowCloseButton { get; set; } = true;
    }

    public class XtraMdiTabPageCollection : CollectionBase, IEnumerable<XtraMdiTabPage>
    {
        public XtraMdiTabPage this[int index] { get { return index >= 0 && index < List.Count ? (XtraMdiTabPage)List[index] : null; } }
        public XtraMdiTabPage this[Form child] { get { foreach (XtraMdiTabPage p in List) if (p.MdiChild == child) return p; return null; } }
        public int IndexOf(object page) { return List.IndexOf(page); }
        internal void Add(XtraMdiTabPage page) { List.Add(page); }
        internal void Remove(XtraMdiTabPage page) { List.Remove(page); }
        IEnumerator<XtraMdiTabPage> IEnumerable<XtraMdiTabPage>.GetEnumerator() { foreach (XtraMdiTabPage p in List) yield return p; }
    }

    /// <summary>Shows the MDI children of a form as tab pages: a header strip above the MDI area, the selected child maximised.</summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        readonly XtraMdiTabPageCollection _pages = new XtraMdiTabPageCollection();
        readonly TabHeaderStrip _strip = new TabHeaderStrip { Dock = DockStyle.Top };
        Form _parent, _activated;
        TabHeaderLocation _location;

        public XtraTabbedMdiManager() { Init(); }
        public XtraTabbedMdiManager(IContainer container) { if (container != null) container.Add(this); Init(); }

        void Init()
        {
            _strip.Source = Headers;
            _strip.Selected = () => SelectedPage;
            _strip.Select = p => SelectedPage = (XtraMdiTabPage)p;
            _strip.Close = p => ((XtraMdiTabPage)p).MdiChild.Close();
            _strip.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
        }

        IEnumerable<KeyValuePair<object, string>> Headers()
        {
            foreach (XtraMdiTabPage p in _pages) yield return new KeyValuePair<object, string>(p, p.MdiChild.Text);
        }

        public XtraMdiTabPageCollection Pages { get { return _pages; } }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get { return _strip.CloseButtons ? ClosePageButtonShowMode.InAllTabPageHeaders : ClosePageButtonShowMode.Default; } set { _strip.CloseButtons = value != ClosePageButtonShowMode.Default; } }
        public TabHeaderLocation HeaderLocation { get { return _location; } set { _location = value; _strip.Dock = value == TabHeaderLocation.Bottom ? DockStyle.Bottom : DockStyle.Top; } }
        public DevExpress.XtraBars.BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public event MouseEventHandler MouseUp;

        public Form MdiParent
        {
            get { return _parent; }
            set
            {
                if (_parent != null) { _parent.MdiChildActivate -= Parent_MdiChildActivate; _parent.ControlAdded -= Parent_ControlAdded; _parent.Controls.Remove(_strip); }
                _parent = value;
                if (value == null) return;
                value.MdiChildActivate += Parent_MdiChildActivate;
                value.Controls.Add(_strip);
                PlaceStrip();
                value.ControlAdded += Parent_ControlAdded;
            }
        }

        void Parent_ControlAdded(object sender, ControlEventArgs e) { if (e.Control != _strip) PlaceStrip(); }

        /// <summary>Keeps the strip right above (or below) the MDI area.</summary>
        void PlaceStrip()
        {
            if (_parent == null) return;
            _strip.BringToFront();
            foreach (Control c in _parent.Controls) if (c is MdiClient) c.BringToFront();
        }

        public XtraMdiTabPage SelectedPage
        {
            get { return _parent == null || _parent.ActiveMdiChild == null ? null : _pages[_parent.ActiveMdiChild]; }
            set { if (value != null && value.MdiChild != null && !value.MdiChild.IsDisposed) { value.MdiChild.Activate(); TellFront(); } }
        }

        /// <summary>
        /// The tabbed MDI raises Activated on the child it brings to the front: the one whose tab is clicked,
        /// or the one left in front when the active child closes. Mono's MdiClient raises it only when the
        /// main window's ActiveControl is not the child yet, and focusing the child on the way there already
        /// makes it so; on a close it raised none. The child in front is told here when it was not.
        /// </summary>
        void TellFront()
        {
            Form child = _parent == null ? null : _parent.ActiveMdiChild;
            if (child != null && child != _activated && _pages[child] != null)
                typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(child, new object[] { EventArgs.Empty });
        }

        void Parent_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = _parent.ActiveMdiChild;
            if (child != null && _pages[child] == null)
            {
                var page = new XtraMdiTabPage(child);
                _pages.Add(page);
                child.FormClosed += (s, a) => RemovePage(page);
                child.Activated += (s, a) => _activated = child;
                child.TextChanged += (s, a) => _strip.Measure();
            }
            if (child != null && child.WindowState != FormWindowState.Maximized) child.WindowState = FormWindowState.Maximized;
            _strip.Measure();
        }

        void RemovePage(XtraMdiTabPage page)
        {
            _pages.Remove(page);
            _strip.Measure();
            TellFront();
        }

        /// <summary>Which page header is at a point of the header strip.</summary>
        public BaseTabHitInfo CalcHitInfo(Point pt) { return new BaseTabHitInfo { Page = _strip.PageAt(pt) }; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraLayout
{
    public class LayoutMarker { }
}

namespace DevExpress.XtraLayout.Customization
{
    public class CustomizationModes { }
}

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutMarker { }
}
