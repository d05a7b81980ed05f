// Stand-in for DevExpress WinForms, built on System.Windows.Forms: bars, menus, the ribbon and docking
// (DevExpress.XtraBars, .Ribbon, .Docking, .Helpers). Bar items are shown through ToolStrip items
// (a bar becomes a ToolStrip, MenuStrip or StatusStrip in its dock control, a ribbon page a row of
// tool strips, a popup menu a ContextMenuStrip); a click raises ItemClick with the item.
// Appearance and layout chrome are plain properties. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class BarItemImageOptions
    {
        internal event EventHandler Changed;
        Image _image;
        int _imageIndex = -1;
        public Image Image { get { return _image; } set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    /// <summary>A command shown by its links; a click raises ItemClick.</summary>
    public class BarItem : Component
    {
        string _caption = "";
        bool _enabled = true;
        BarItemVisibility _visibility;
        Image _glyph, _largeGlyph;
        readonly BarItemImageOptions _imageOptions = new BarItemImageOptions();
        readonly List<ToolStripItem> _views = new List<ToolStripItem>();
        BarManager _manager;

        public BarItem() { _imageOptions.Changed += (s, e) => UpdateViews(); }

        public BarManager Manager
        {
            get { return _manager; }
            set
            {
                if (_manager == value) return;
                _manager = value;
                if (value != null && !value.Items.Contains(this)) value.Items.Add(this);
            }
        }
        internal void SetManagerSilently(BarManager m) { _manager = m; }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemImageOptions ImageOptions { get { return _imageOptions; } }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int ImageIndex { get { return _imageOptions.ImageIndex; } set { _imageOptions.ImageIndex = value; } }
        public string Caption { get { return _caption; } set { _caption = value ?? ""; UpdateViews(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return _visibility; } set { _visibility = value; UpdateViews(); } }
        public Image Glyph { get { return _glyph; } set { _glyph = value; UpdateViews(); } }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Acts as a click on the item.</summary>
        public virtual void PerformClick() { OnClick(null); }
        public void PerformClick(BarItemLink link) { OnClick(link); }

        internal virtual void OnClick(BarItemLink link)
        {
            if (!_enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            if (_manager != null) _manager.RaiseItemClick(e);
        }

        internal Image ShownImage
        {
            get
            {
                if (_glyph != null) return _glyph;
                if (_imageOptions.Image != null) return _imageOptions.Image;
                ImageList list = _manager == null ? null : _manager.Images as ImageList;
                if (list != null && _imageOptions.ImageIndex >= 0 && _imageOptions.ImageIndex < list.Images.Count) return list.Images[_imageOptions.ImageIndex];
                return null;
            }
        }

        internal bool ShownVisible { get { return _visibility != BarItemVisibility.Never && _visibility != BarItemVisibility.OnlyInCustomizing; } }

        /// <summary>Makes a ToolStrip item that shows this item (in a menu or on a strip).</summary>
        internal virtual ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => OnClick(link);
            Track(v);
            return v;
        }

        internal void Track(ToolStripItem v)
        {
            _views.Add(v);
            v.Disposed += (s, e) => _views.Remove((ToolStripItem)s);
            UpdateView(v);
        }

        protected void UpdateViews() { foreach (var v in _views.ToArray()) UpdateView(v); }

        internal virtual void UpdateView(ToolStripItem v)
        {
            v.Text = _caption;
            v.Enabled = _enabled;
            v.Visible = ShownVisible;
            v.Image = ShownImage;
            v.ToolTipText = Hint;
            v.DisplayStyle = v.Image != null && PaintStyle != BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            if (RibbonStyle == RibbonItemStyles.Large && !(v is ToolStripMenuItem)) v.TextImageRelation = TextImageRelation.ImageAboveText;
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        bool _checked;
        public BarButtonStyle ButtonStyle { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        public virtual bool Down
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var b = v as ToolStripButton; if (b != null) b.Checked = _checked;
            var m = v as ToolStripMenuItem; if (m != null) m.Checked = _checked;
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) { Manager = manager; }
        public BarCheckItem(BarManager manager, bool isChecked) { Manager = manager; Checked = isChecked; }
        public bool Checked { get { return Down; } set { Down = value; } }

        /// <summary>A click turns the check over first, then raises ItemClick.</summary>
        internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.OnClick(link);
        }
    }


    public class BarStaticItem : BarItem
    {
        public BarStaticItem() { }
        public bool AutoSize { get; set; } = true;
        public int Width { get; set; }

        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem { Enabled = false } : new ToolStripStatusLabel();
            v.Click += (s, e) => OnClick(link);
            Track(v);
            return v;
        }
    }

    /// <summary>An item holding links of its own, shown as a drop-down.</summary>
    public class BarCustomContainerItem : BarItem
    {
        readonly BarItemLinkCollection _links;
        readonly LinksInfo _persist;
        public BarCustomContainerItem()
        {
            _links = new BarItemLinkCollection(this);
            _persist = new LinksInfo(_links);
        }
        public BarItemLinkCollection ItemLinks { get { return _links; } }
        public LinksInfo LinksPersistInfo { get { return _persist; } }

        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripMenuItem("..."));
            v.DropDownOpening += (s, e) =>
            {
                FillDropDown(v);
                OnClick(link);
            };
            Track(v);
            return v;
        }

        internal virtual void FillDropDown(ToolStripDropDownItem v)
        {
            v.DropDownItems.Clear();
            BarItemLinkCollection.Fill(v.DropDownItems, _links, true);
        }
    }

    public class BarSubItem : BarCustomContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarSubItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
    }

    public class BarLinkContainerItem : BarCustomContainerItem
    {
        public BarLinkContainerItem() { }
        public BarLinkContainerItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
    }

    public class BarListItem : BarItem
    {
        public StringCollection Strings { get; } = new StringCollection();
    }

    public class StringCollection : System.Collections.Specialized.StringCollection { }

    /// <summary>Lists the MDI children of the manager's form; choosing one activates it.</summary>
    public class BarMdiChildrenListItem : BarListItem
    {
        public bool ShowCheckBoxes { get; set; } = true;
        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripMenuItem("..."));
            v.DropDownOpening += (s, e) =>
            {
                v.DropDownItems.Clear();
                Form f = Manager == null ? null : Manager.Form as Form;
                if (f == null) return;
                foreach (Form child in f.MdiChildren)
                {
                    Form c = child;
                    var mi = new ToolStripMenuItem(c.Text) { Checked = ShowCheckBoxes && f.ActiveMdiChild == c };
                    mi.Click += (o, a) => c.Activate();
                    v.DropDownItems.Add(mi);
                }
            };
            Track(v);
            return v;
        }
    }

    public class RibbonGalleryBarItem : BarItem
    {
        readonly GalleryControlGallery _gallery = new GalleryControlGallery();
        public GalleryControlGallery Gallery { get { return _gallery; } }
        public event GalleryItemClickEventHandler GalleryItemClick;

        internal void RaiseGalleryItemClick(GalleryItem item) { GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(item)); }

        internal override ToolStripItem CreateView(bool inMenu, BarItemLink link)
        {
            ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripMenuItem("..."));
            v.DropDownOpening += (s, e) =>
            {
                v.DropDownItems.Clear();
                foreach (GalleryItemGroup g in _gallery.Groups)
                    foreach (GalleryItem gi in g.Items)
                    {
                        GalleryItem item = gi;
                        var mi = new ToolStripMenuItem(gi.Caption, gi.Image) { Checked = gi.Checked };
                        mi.Click += (o, a) => RaiseGalleryItemClick(item);
                        v.DropDownItems.Add(mi);
                    }
            };
            Track(v);
            return v;
        }
    }


    public class BarItemLink
    {
        bool _beginGroup, _visible = true;
        internal BarItemLinkCollection Owner;
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get { return _beginGroup; } set { _beginGroup = value; if (Owner != null) Owner.OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; if (Owner != null) Owner.OnChanged(); } }
        public string Caption { get { return Item.Caption; } }
        /// <summary>
        /// Stored only: views take their style from the item's PaintStyle, so a paint style set on
        /// a link has no effect in this stub, while DevExpress draws the link with it.
        /// </summary>
        public BarItemPaintStyle UserPaintStyle { get; set; }
        public bool IsLinkInMenu { get; internal set; }
        public object Data { get; set; }
        /// <summary>
        /// Does nothing in this stub; in DevExpress it moves keyboard focus to the link.
        /// </summary>
        public void Focus() { }
    }

    public class BarItemLinkCollection : CollectionBase, IEnumerable<BarItemLink>
    {
        readonly object _owner;
        internal event EventHandler Changed;
        internal BarItemLinkCollection(object owner) { _owner = owner; }
        public object Owner { get { return _owner; } }
        public BarItemLink this[int index] { get { return (BarItemLink)List[index]; } }
        public BarItemLink Add(BarItem item) { return Insert(List.Count, item); }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public BarItemLink Insert(int index, BarItem item)
        {
            var link = new BarItemLink(item) { Owner = this };
            List.Insert(Math.Max(0, Math.Min(index, List.Count)), link);
            return link;
        }
        public BarItemLink Insert(BarItemLink before, BarItem item) { return Insert(before == null ? List.Count : List.IndexOf(before), item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItemLink link) { List.Remove(link); }
        public void Remove(BarItem item) { foreach (BarItemLink l in List) if (l.Item == item) { List.Remove(l); return; } }
        public bool Contains(BarItem item) { foreach (BarItemLink l in List) if (l.Item == item) return true; return false; }
        public int IndexOf(BarItemLink link) { return List.IndexOf(link); }
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
        IEnumerator<BarItemLink> IEnumerable<BarItemLink>.GetEnumerator() { foreach (BarItemLink l in List) yield return l; }

        /// <summary>Adds the ToolStrip items showing the links.</summary>
        internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, bool inMenu)
        {
            foreach (BarItemLink link in links)
            {
                if (!link.Visible) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                link.IsLinkInMenu = inMenu;
                target.Add(link.Item.CreateView(inMenu, link));
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) { Item = item; UserPaintStyle = paintStyle; }
        /// <summary>
        /// Only item, beginGroup, visible and paintStyle are kept. Caption, width and glyph are
        /// dropped, so the link always shows its item's own caption and image, whereas DevExpress
        /// applies them when userDefine names them.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, object glyph, BarItemPaintStyle paintStyle)
        {
            Item = item; BeginGroup = beginGroup; Visible = visible; UserPaintStyle = paintStyle;
        }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemPaintStyle UserPaintStyle { get; set; }
    }

    /// <summary>Designer link records; each record adds a link to the owner's ItemLinks.</summary>
    public class LinksInfo : CollectionBase
    {
        readonly BarItemLinkCollection _links;
        internal LinksInfo(BarItemLinkCollection links) { _links = links; }
        public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)List[index]; } }
        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var i in infos)
            {
                List.Add(i);
                if (i.Item == null) continue;
                var link = _links.Add(i.Item);
                link.BeginGroup = i.BeginGroup;
                link.Visible = i.Visible;
            }
        }
    }

    public class BarItems : CollectionBase, IEnumerable<BarItem>
    {
        internal BarManager Manager;
        public BarItem this[int index] { get { return (BarItem)List[index]; } }
        public BarItem this[string name] { get { foreach (BarItem i in List) if (i.Name == name) return i; return null; } }
        public int Add(BarItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { List.Remove(item); }
        public bool Contains(BarItem item) { return List.Contains(item); }
        public int IndexOf(BarItem item) { return List.IndexOf(item); }
        protected override void OnInsertComplete(int index, object value) { if (Manager != null) ((BarItem)value).SetManagerSilently(Manager); }
        IEnumerator<BarItem> IEnumerable<BarItem>.GetEnumerator() { foreach (BarItem i in List) yield return i; }
    }

    public class RibbonBarItems : BarItems { }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar (or the main menu / status bar) of a BarManager.</summary>
    public class Bar
    {
        readonly BarItemLinkCollection _links;
        readonly LinksInfo _persist;
        bool _visible = true;
        string _text = "";
        internal ToolStrip View;

        public Bar()
        {
            _links = new BarItemLinkCollection(this);
            _persist = new LinksInfo(_links);
            _links.Changed += (s, e) => { if (Manager != null) Manager.RequestBuild(); };
        }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }

        public BarManager Manager { get; internal set; }
        public BarItemLinkCollection ItemLinks { get { return _links; } }
        public LinksInfo LinksPersistInfo { get { return _persist; } }
        public string BarName { get; set; }
        public string Text { get { return _text; } set { _text = value ?? ""; } }
        public BarCanDockStyle CanDockStyle { get; set; }
        /// <summary>
        /// Stored only: bars on one side are stacked in the order of the Bars collection, not by
        /// DockCol and DockRow as in DevExpress.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (View != null) { View.Visible = value; if (Manager != null) Manager.FitDockControls(); }
            }
        }
        /// <summary>
        /// Empty in this stub, so link changes still request rebuilds, though only one is queued at
        /// a time. DevExpress holds off updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { if (Manager != null) Manager.RequestBuild(); }
    }

    public class Bars : CollectionBase
    {
        readonly BarManager _manager;
        internal Bars(BarManager manager) { _manager = manager; }
        public Bar this[int index] { get { return (Bar)List[index]; } }
        public Bar this[string name] { get { foreach (Bar b in List) if (b.BarName == name) return b; return null; } }
        public void Add(Bar bar) { List.Add(bar); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) { ((Bar)value).Manager = _manager; _manager.RequestBuild(); }
    }

    /// <summary>Holds a bar on a side of the form.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
        public BarDockControl() { Height = 0; }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    public class BarDockControls : CollectionBase
    {
        public BarDockControl this[int index] { get { return (BarDockControl)List[index]; } }
        public void Add(BarDockControl control) { List.Add(control); }
    }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; }
        public bool AllowQuickCustomization { get; set; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { if (container != null) container.Add(this); }
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        /// <summary>
        /// Returns the shared default, so changing the skin through a controller changes it
        /// everywhere; in DevExpress each controller has its own LookAndFeel.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Owns the bars and items of a form and shows the bars as tool strips in its dock controls.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        readonly BarItems _items;
        readonly Bars _bars;
        readonly BarDockControls _dockControls = new BarDockControls();
        Control _form;
        bool _pending, _init;

        public BarManager() : this((BarItems)null) { }
        public BarManager(IContainer container) : this((BarItems)null) { if (container != null) container.Add(this); }
        internal BarManager(BarItems items)
        {
            _items = items ?? new BarItems();
            _items.Manager = this;
            _bars = new Bars(this);
        }

        public BarItems Items { get { return _items; } }
        public Bars Bars { get { return _bars; } }
        public BarDockControls DockControls { get { return _dockControls; } }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        /// <summary>
        /// Stored only: item pictures come from Images alone, so large items never show LargeImages
        /// here, unlike DevExpress.
        /// </summary>
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public BarAndDockingController Controller { get; set; }
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }
        public RibbonControl Ribbon { get; internal set; }
        public event ItemClickEventHandler ItemClick;

        public Control Form
        {
            get { return _form; }
            set
            {
                _form = value;
                if (value == null) return;
                if (value.IsHandleCreated) RequestBuild();
                else value.HandleCreated += (s, e) => Build();
            }
        }

        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        public void BeginInit() { _init = true; }
        public void EndInit() { _init = false; RequestBuild(); }
        public void BeginUpdate() { _init = true; }
        public void EndUpdate() { _init = false; RequestBuild(); }

        internal void RequestBuild()
        {
            if (_init || _form == null || _pending || !_form.IsHandleCreated) return;
            _pending = true;
            _form.BeginInvoke((Action)Build);
        }

        /// <summary>Rebuilds the strips of every bar in the dock controls.</summary>
        internal void Build()
        {
            _pending = false;
            if (_form == null || _form.IsDisposed) return;
            foreach (Bar bar in _bars)
            {
                Control host = DockHost(bar.DockStyle);
                if (bar.View == null || bar.View.IsDisposed)
                {
                    bar.View = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? (ToolStrip)new StatusStrip() : new ToolStrip();
                    // None and Standalone dock at the top just like Top, so a
                    // StandaloneBarDockControl never receives a bar. DevExpress hosts Standalone
                    // bars in that control.
                    bar.View.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                        : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                    // With the grip hidden, bars cannot be dragged, floated or redocked, as
                    // DevExpress bars can be by default.
                    bar.View.GripStyle = ToolStripGripStyle.Hidden;
                    bar.View.Text = bar.Text;
                    host.Controls.Add(bar.View);
                }
                bar.View.SuspendLayout();
                foreach (ToolStripItem old in new ArrayList(bar.View.Items)) old.Dispose();
                bar.View.Items.Clear();
                BarItemLinkCollection.Fill(bar.View.Items, bar.ItemLinks, bar == MainMenu);
                bar.View.Visible = bar.Visible;
                bar.View.ResumeLayout();
            }
            FitDockControls();
        }

        Control DockHost(BarDockStyle style)
        {
            DockStyle want = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            foreach (BarDockControl c in _dockControls) if (c.Dock == want) return c;
            return _form;
        }

        internal void FitDockControls()
        {
            foreach (BarDockControl c in _dockControls)
            {
                int size = 0;
                foreach (Control strip in c.Controls)
                    if (strip.Visible) size += c.Dock == DockStyle.Left || c.Dock == DockStyle.Right ? strip.Width : strip.PreferredSize.Height;
                if (c.Dock == DockStyle.Left || c.Dock == DockStyle.Right) c.Width = size; else c.Height = size;
            }
        }
    }

    /// <summary>A popup menu of bar items, shown as a ContextMenuStrip.</summary>
    public class PopupMenuBase : Component, ISupportInitialize
    {
        readonly BarItemLinkCollection _links;
        readonly LinksInfo _persist;
        BarManager _manager;
        ContextMenuStrip _strip;
        public PopupMenuBase() { _links = new BarItemLinkCollection(this); _persist = new LinksInfo(_links); }
        public BarItemLinkCollection ItemLinks { get { return _links; } }
        public LinksInfo LinksPersistInfo { get { return _persist; } }
        public string Name { get; set; }
        public BarManager Manager { get { return _manager; } set { _manager = value; } }
        public RibbonControl Ribbon { get { return _manager == null ? null : _manager.Ribbon; } set { if (value != null) _manager = value.Manager; } }
        public bool Visible { get { return _strip != null && _strip.Visible; } }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            _strip = new ContextMenuStrip();
            BarItemLinkCollection.Fill(_strip.Items, _links, true);
            _strip.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { if (manager != null) _manager = manager; ShowPopup(screenPoint); }
        public void HidePopup() { if (_strip != null) { _strip.Close(); _strip.Dispose(); _strip = null; } }
    }

    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { if (container != null) container.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, MacOffice, OfficeUniversal, TabletOffice }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonPageGroupState { Auto, Expanded, Collapsed }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Checked { get; set; }
    }

    public class GalleryItemCollection : CollectionBase
    {
        public GalleryItem this[int index] { get { return (GalleryItem)List[index]; } }
        public void Add(GalleryItem item) { List.Add(item); }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) List.Add(i); }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryItemGroupCollection : CollectionBase
    {
        public GalleryItemGroup this[int index] { get { return (GalleryItemGroup)List[index]; } }
        public void Add(GalleryItemGroup group) { List.Add(group); }
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) List.Add(g); }
    }

    public class GalleryControlGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; private set; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class RibbonOptionsPageCategories
    {
        public bool ShowCaptions { get; set; } = true;
    }

    public class RibbonQuickAccessToolbar
    {
        readonly BarItemLinkCollection _links;
        internal RibbonQuickAccessToolbar() { _links = new BarItemLinkCollection(this); }
        public bool ShowCustomizeItem { get; set; } = true;
        /// <summary>
        /// Links added here are never shown in this stub; DevExpress shows them in the Quick Access
        /// Toolbar.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get { return _links; } }
    }

    public class RibbonPageGroup : Component
    {
        readonly BarItemLinkCollection _links;
        string _text = "";
        bool _visible = true;
        internal RibbonPage Page;

        public RibbonPageGroup() { _links = new BarItemLinkCollection(this); _links.Changed += (s, e) => Changed(); }
        public RibbonPageGroup(string text) : this() { _text = text ?? ""; }
        public BarItemLinkCollection ItemLinks { get { return _links; } }
        public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowMinimize { get; set; } = true;
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public RibbonPageGroupState State { get; set; }
        public Image Glyph { get; set; }
        void Changed() { if (Page != null && Page.Ribbon != null) Page.Ribbon.RequestBuild(); }
    }

    public class RibbonPageGroupCollection : CollectionBase, IEnumerable<RibbonPageGroup>
    {
        readonly RibbonPage _page;
        internal RibbonPageGroupCollection(RibbonPage page) { _page = page; }
        public RibbonPageGroup this[int index] { get { return (RibbonPageGroup)List[index]; } }
        public RibbonPageGroup this[string name] { get { foreach (RibbonPageGroup g in List) if (g.Name == name || g.Text == name) return g; return null; } }
        public void Add(RibbonPageGroup group) { List.Add(group); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) List.Add(g); }
        public void Insert(int index, RibbonPageGroup group) { List.Insert(Math.Max(0, Math.Min(index, List.Count)), group); }
        public void Remove(RibbonPageGroup group) { List.Remove(group); }
        public bool Contains(RibbonPageGroup group) { return List.Contains(group); }
        public int IndexOf(RibbonPageGroup group) { return List.IndexOf(group); }
        protected override void OnInsertComplete(int index, object value) { ((RibbonPageGroup)value).Page = _page; Changed(); }
        protected override void OnRemoveComplete(int index, object value) { ((RibbonPageGroup)value).Page = null; Changed(); }
        protected override void OnClearComplete() { Changed(); }
        void Changed() { if (_page.Ribbon != null) _page.Ribbon.RequestBuild(); }
        IEnumerator<RibbonPageGroup> IEnumerable<RibbonPageGroup>.GetEnumerator() { foreach (RibbonPageGroup g in List) yield return g; }
    }

    public class RibbonPage : Component
    {
        string _text = "";
        bool _visible = true;
        internal RibbonControl Ribbon;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { _text = text ?? ""; }
        public RibbonPageGroupCollection Groups { get; private set; }
        public string Name { get; set; }
        public string Text { get { return _text; } set { _text = value ?? ""; if (Ribbon != null) Ribbon.RequestBuild(); } }
        public object Tag { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; if (Ribbon != null) Ribbon.RequestBuild(); } }
        public Image Image { get; set; }
    }

    public class RibbonPageCollection : CollectionBase
    {
        readonly RibbonControl _ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { _ribbon = ribbon; }
        public RibbonPage this[int index] { get { return (RibbonPage)List[index]; } }
        public RibbonPage this[string text] { get { foreach (RibbonPage p in List) if (p.Text == text || p.Name == text) return p; return null; } }
        public void Add(RibbonPage page) { List.Add(page); }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) List.Add(p); }
        public void Insert(int index, RibbonPage page) { List.Insert(index, page); }
        public void Remove(RibbonPage page) { List.Remove(page); }
        public int IndexOf(RibbonPage page) { return List.IndexOf(page); }
        protected override void OnInsertComplete(int index, object value) { ((RibbonPage)value).Ribbon = _ribbon; _ribbon.RequestBuild(); }
        protected override void OnRemoveComplete(int index, object value) { ((RibbonPage)value).Ribbon = null; _ribbon.RequestBuild(); }
    }

    /// <summary>The ribbon: page headers on top, the selected page's groups as tool strips below.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly BarManager _manager;
        readonly RibbonPageCollection _pages;
        readonly ToolStrip _headers = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
        readonly FlowLayoutPanel _body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = false };
        RibbonPage _selected;
        ShowPageHeadersMode _headersMode;
        bool _init, _pending;

        public RibbonControl()
        {
            _manager = new BarManager(new RibbonBarItems()) { Ribbon = null };
            _manager.Ribbon = this;
            _pages = new RibbonPageCollection(this);
            Dock = DockStyle.Top;
            Height = 110;
            Controls.Add(_body);
            Controls.Add(_headers);
            _body.MouseUp += (s, e) => OnMouseUp(e);
            _headers.MouseUp += (s, e) => OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y + _headers.Top, e.Delta));
            // This item is not in Items and is never shown; in DevExpress it backs the ribbon's
            // own expand/collapse button.
            ExpandCollapseItem = new BarButtonItem();
        }

        public BarManager Manager { get { return _manager; } }
        public RibbonBarItems Items { get { return (RibbonBarItems)_manager.Items; } }
        public RibbonPageCollection Pages { get { return _pages; } }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonOptionsPageCategories OptionsPageCategories { get; } = new RibbonOptionsPageCategories();
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get { return _manager.Images; } set { _manager.Images = value; } }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowKeyTips { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool AllowTrimPageText { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        /// <summary>
        /// Build ignores this, so groups stay visible when it is true, whereas a minimized
        /// DevExpress ribbon shows only the page headers.
        /// </summary>
        public bool Minimized { get; set; }
        public DefaultBoolean DrawGroupsBorderMode { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public VertAlignment ItemsVertAlign { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public event ItemClickEventHandler ItemClick { add { _manager.ItemClick += value; } remove { _manager.ItemClick -= value; } }

        public ShowPageHeadersMode ShowPageHeadersMode
        {
            get { return _headersMode; }
            // Every mode except Hide shows the headers, so ShowOnMultiplePages shows them even
            // with a single page; DevExpress hides them in that case.
            set { _headersMode = value; _headers.Visible = value != ShowPageHeadersMode.Hide; }
        }

        public RibbonPage SelectedPage
        {
            get { return _selected ?? (_pages.Count > 0 ? _pages[0] : null); }
            set
            {
                if (_selected == value) return;
                _selected = value;
                RequestBuild();
            }
        }

        /// <summary>The group with this name on any page, or null.</summary>
        public RibbonPageGroup GetGroupByName(string groupName)
        {
            foreach (RibbonPage p in _pages)
                foreach (RibbonPageGroup g in p.Groups)
                    if (g.Name == groupName) return g;
            return null;
        }

        public void BeginInit() { _init = true; }
        public void EndInit() { _init = false; RequestBuild(); }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Build(); }

        internal void RequestBuild()
        {
            if (_init || _pending || !IsHandleCreated) return;
            _pending = true;
            BeginInvoke((Action)Build);
        }

        /// <summary>Rebuilds the page headers and the selected page's groups.</summary>
        internal void Build()
        {
            _pending = false;
            if (IsDisposed) return;
            SuspendLayout();
            foreach (ToolStripItem i in new ArrayList(_headers.Items)) i.Dispose();
            _headers.Items.Clear();
            RibbonPage selected = SelectedPage;
            foreach (RibbonPage p in _pages)
            {
                if (!p.Visible) continue;
                RibbonPage page = p;
                var h = new ToolStripButton(p.Text) { Checked = p == selected, CheckOnClick = false };
                h.Click += (s, e) => SelectedPage = page;
                _headers.Items.Add(h);
            }
            _headers.Visible = _headersMode != ShowPageHeadersMode.Hide;
            foreach (Control c in new ArrayList(_body.Controls)) c.Dispose();
            _body.Controls.Clear();
            if (selected != null)
                foreach (RibbonPageGroup g in selected.Groups)
                {
                    if (!g.Visible) continue;
                    var box = new Panel { Height = Math.Max(40, _body.ClientSize.Height - 6), Margin = new Padding(2), BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                    var strip = new ToolStrip { Dock = DockStyle.None, Location = new Point(0, 2), GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow, AutoSize = true, CanOverflow = false, RenderMode = ToolStripRenderMode.System };
                    BarItemLinkCollection.Fill(strip.Items, g.ItemLinks, false);
                    var caption = new Label { Text = g.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter };
                    box.Controls.Add(strip);
                    box.Controls.Add(caption);
                    box.Width = Math.Max(strip.PreferredSize.Width + 6, TextRenderer.MeasureText(g.Text, Font).Width + 12);
                    strip.MouseUp += (s, e) => OnMouseUp(e);
                    _body.Controls.Add(box);
                }
            ResumeLayout();
        }
    }

    public class RibbonStatusBar : Control
    {
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Links here are never shown, since this control draws no items; the DevExpress status bar
        /// shows them.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(null);
    }

}

namespace DevExpress.XtraBars.Helpers
{
    public static class SkinHelper
    {
        /// <summary>Fills a gallery with the skins on offer.</summary>
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem, bool useDefaultCustomization)
        {
            // useDefaultCustomization is ignored, and choosing an item only raises
            // GalleryItemClick, so nothing in this stub applies the skin; the DevExpress helper
            // sets the chosen skin itself.
            if (galleryItem == null) return;
            galleryItem.Gallery.Groups.Clear();
            var group = new GalleryItemGroup { Caption = "Skins" };
            foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
                group.Items.Add(new GalleryItem(null, skin.SkinName, skin.SkinName) { Checked = skin.SkinName == DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName });
            galleryItem.Gallery.Groups.Add(group);
        }
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem) { InitSkinGallery(galleryItem, false); }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>A panel docked to a side of the form, with a caption bar.</summary>
    public class DockPanel : Control
    {
        const int CaptionHeight = 20;
        DockingStyle _dock;
        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
            Width = 200;
        }
        public new DockingStyle Dock
        {
            get { return _dock; }
            set
            {
                _dock = value;
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        /// <summary>
        /// AutoHide counts as visible, and the getter never returns AutoHide; DevExpress slides
        /// such a panel out of a side tab instead.
        /// </summary>
        public DockVisibility Visibility { get { return Visible ? DockVisibility.Visible : DockVisibility.Hidden; } set { Visible = value != DockVisibility.Hidden; } }
        public ControlContainer ControlContainer { get { foreach (Control c in Controls) if (c is ControlContainer) return (ControlContainer)c; return null; } }
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
            var r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, CaptionHeight), SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer) e.Control.Dock = DockStyle.Fill;
        }
        public void Show() { Visible = true; }
        public void Hide() { Visible = false; }
        public void Close() { Visible = false; }
    }

    public class DockPanelCollection : CollectionBase
    {
        public DockPanel this[int index] { get { return (DockPanel)List[index]; } }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) List.Add(p); }
        public void Add(DockPanel panel) { List.Add(panel); }
    }

    public class TopZIndexControlCollection : CollectionBase
    {
        public void AddRange(string[] names) { foreach (var n in names) List.Add(n); }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { if (container != null) container.Add(this); }
        public BarAndDockingController Controller { get; set; }
        public ContainerControl Form { get; set; }
        public BarManager MenuManager { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public TopZIndexControlCollection TopZIndexControls { get; } = new TopZIndexControlCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
