// Stand-in for DevExpress WinForms, built on System.Windows.Forms: appearance, menu, drawing and
// look-and-feel helpers (DevExpress.Utils*, DevExpress.Data, DevExpress.LookAndFeel, DevExpress.Skins).
// Only the members the program calls; appearance and skins are plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Filtering
{
    public class FilteringMarker { }
}

namespace DevExpress.Data.Helpers
{
    public static class DataHelperMarker { }
}

namespace DevExpress.Drawing
{
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum ToolTipAnchor { Default, Object, Cursor }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        readonly AppearanceOptions _options = new AppearanceOptions();
        readonly TextOptions _textOptions = new TextOptions();
        Font _font;
        public AppearanceOptions Options { get { return _options; } }
        public TextOptions TextOptions { get { return _textOptions; } }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get { return _font ?? Control.DefaultFont; } set { _font = value; } }
        public Brush GetBackBrush(DevExpress.Utils.Drawing.GraphicsCache cache)
        {
            return new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor);
        }
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            BackColor = source.BackColor; BackColor2 = source.BackColor2; ForeColor = source.ForeColor;
            BorderColor = source.BorderColor; _font = source._font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

}

namespace DevExpress.Utils.Svg
{
    /// <summary>Vector image placeholder; designers cast resource objects to it.</summary>
    public class SvgImage
    {
    }
}

namespace DevExpress.Utils.Paint
{
    public class XPaint
    {
        public virtual void FillRectangle(Graphics g, Brush brush, Rectangle r) { if (g != null && brush != null) g.FillRectangle(brush, r); }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; private set; }
    }

    public class DrawElementInfoCollection : CollectionBase { }

    public class ObjectInfoArgs
    {
        static readonly DevExpress.Utils.Paint.XPaint _paint = new DevExpress.Utils.Paint.XPaint();
        public Rectangle Bounds { get; set; }
        public DevExpress.Utils.Paint.XPaint Paint { get { return _paint; } }
        public GraphicsCache Cache { get; set; }
    }

    /// <summary>Draws an element plainly: its background and, where it has one, its caption.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            if (e == null || e.Cache == null || e.Cache.Graphics == null) return;
            e.Cache.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            string text = (e as IObjectText)?.Text;
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(e.Cache.Graphics, text, Control.DefaultFont, e.Bounds, SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public interface IObjectText { string Text { get; } }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

        /// <summary>Builds the WinForms menu item that shows this item.</summary>
        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image);
            item.Enabled = Enabled;
            item.Visible = Visible;
            item.Click += (s, e) => PerformClick();
            return item;
        }
    }

    public class DXMenuItemCollection : IEnumerable
    {
        readonly List<DXMenuItem> _items = new List<DXMenuItem>();
        public void Add(DXMenuItem item) { _items.Add(item); }
        public void Insert(int index, DXMenuItem item) { _items.Insert(index, item); }
        public void Remove(DXMenuItem item) { _items.Remove(item); }
        public void Clear() { _items.Clear(); }
        public int Count { get { return _items.Count; } }
        public DXMenuItem this[int index] { get { return _items[index]; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        readonly DXMenuItemCollection _items = new DXMenuItemCollection();
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get { return _items; } }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            foreach (DXMenuItem child in _items)
            {
                if (child.BeginGroup && item.DropDownItems.Count > 0) item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDownItems.Add(child.CreateToolStripItem());
            }
            return item;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }

        /// <summary>Shows the items as a context menu at a point of a control.</summary>
        public void ShowPopup(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            foreach (DXMenuItem child in Items)
            {
                if (!child.Visible) continue;
                if (child.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(child.CreateToolStripItem());
            }
            if (strip.Items.Count > 0) strip.Show(control, point);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel _default = new UserLookAndFeel();
        public static UserLookAndFeel Default { get { return _default; } }
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }

    public class DXSkinColors
    {
        public class ForeColors
        {
            public static Color Hyperlink { get { return Color.Blue; } }
            public static Color Critical { get { return Color.Red; } }
            public static Color Warning { get { return Color.DarkOrange; } }
            public static Color Information { get { return Color.SteelBlue; } }
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string name) { SkinName = name; }
        public string SkinName { get; private set; }
    }

    public class SkinContainerCollection : CollectionBase
    {
        internal void Add(SkinContainer skin) { List.Add(skin); }
        public SkinContainer this[int index] { get { return (SkinContainer)List[index]; } }
    }

    /// <summary>The skins on offer: one plain look, as there is no skin engine here.</summary>
    public class SkinManager
    {
        static readonly SkinManager _default = new SkinManager();
        readonly SkinContainerCollection _skins = new SkinContainerCollection();
        SkinManager() { _skins.Add(new SkinContainer("DevExpress Style")); }
        public static SkinManager Default { get { return _default; } }
        public SkinContainerCollection Skins { get { return _skins; } }
    }
}
