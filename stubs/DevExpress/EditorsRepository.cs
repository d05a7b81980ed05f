// Stand-in for DevExpress WinForms, built on System.Windows.Forms: repository items (the editor
// settings shared by stand-alone editors and grid columns), editor buttons, look-up columns, masks
// and the error provider (DevExpress.XtraEditors.Repository, .Controls, .Mask, .DXErrorProvider,
// .Container). Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        /// <summary>Formats a value with FormatString, which may be "n2" or "{0:n2}".</summary>
        public string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(FormatString)) return null;
            string fmt = FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}";
            try { return string.Format(CultureInfo.CurrentCulture, fmt, value); }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>True when the text passes the mask (numeric masks want a number, regex masks a full match).</summary>
        public bool IsValid(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            switch (MaskType)
            {
                case MaskType.Numeric:
                    decimal d; return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    DateTime t; return DateTime.TryParse(text, out t);
                case MaskType.RegEx:
                case MaskType.Regular:
                    if (string.IsNullOrEmpty(EditMask)) return true;
                    try { return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + EditMask + ")$"); }
                    catch (ArgumentException) { return true; }
                default:
                    return true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }

    /// <summary>Error provider shown through the WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider _provider = new ErrorProvider();
        readonly Dictionary<Control, string> _errors = new Dictionary<Control, string>();
        public DXErrorProvider() { _provider.BlinkStyle = ErrorBlinkStyle.NeverBlink; }
        public DXErrorProvider(IContainer container) : this() { if (container != null) container.Add(this); }
        public ContainerControl ContainerControl { get { return _provider.ContainerControl; } set { _provider.ContainerControl = value; } }
        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        /// <summary>
        /// The errorType argument is ignored in this stub, so every error shows the one WinForms
        /// ErrorProvider icon. The DevExpress DXErrorProvider shows a different icon for each
        /// ErrorType.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(errorText)) _errors.Remove(control); else _errors[control] = errorText;
            _provider.SetError(control, errorText ?? "");
        }
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) { _provider.SetIconAlignment(control, alignment); }
        protected override void Dispose(bool disposing) { if (disposing) _provider.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Separator, DropDown, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Glyph }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum StyleIndeterminate { Unchecked, Inactive, Grayed }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public DevExpress.XtraEditors.ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        bool _enabled = true, _visible = true;
        string _caption = "";
        internal event EventHandler Changed;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; ImageOptions = new EditorButtonImageOptions(); }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            // The appearance objects, superTip and toolTipAnchor passed to this constructor are
            // dropped here. The DevExpress EditorButton keeps them.
            Kind = kind; _caption = caption ?? ""; Width = width; _enabled = enabled; _visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get { return _caption; } set { _caption = value ?? ""; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public EditorButtonImageOptions ImageOptions { get; private set; }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; OnChanged(); } }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }

        /// <summary>Text shown on the button face.</summary>
        internal string FaceText
        {
            get
            {
                if (_caption.Length > 0) return _caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "v";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: case ButtonPredefines.Delete: return "-";
                    case ButtonPredefines.Close: case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Glyph: return Image == null ? "..." : "";
                    default: return "...";
                }
            }
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        // Designer code lists the editor's buttons with AddRange: they replace the default button.
        internal bool HoldsDefault;
        public void AddRange(EditorButton[] buttons) { if (HoldsDefault) List.Clear(); HoldsDefault = false; foreach (EditorButton b in buttons) List.Add(b); }
        public void Insert(int index, EditorButton button) { List.Insert(index, button); }
        public void Remove(EditorButton button) { List.Remove(button); }
        public int IndexOf(EditorButton button) { return List.IndexOf(button); }
        public EditorButton this[string caption]
        {
            get { foreach (EditorButton b in List) if (b.Caption == caption) return b; return null; }
        }
        protected override void OnInsertComplete(int index, object value)
        {
            ((EditorButton)value).Changed += ButtonChanged; Reindex(); Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            ((EditorButton)value).Changed -= ButtonChanged; Reindex(); Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
        void ButtonChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
        void Reindex() { for (int i = 0; i < List.Count; i++) ((EditorButton)List[i]).Index = i; }
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        int _updates;
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { BeginUpdate(); foreach (object o in items) List.Add(o); EndUpdate(); }
        public void AddRange(ICollection items) { BeginUpdate(); foreach (object o in items) List.Add(o); EndUpdate(); }
        public void Insert(int index, object item) { List.Insert(index, item); }
        public void Remove(object item) { List.Remove(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public bool Contains(object item) { return List.Contains(item); }
        public void BeginUpdate() { _updates++; }
        public void EndUpdate() { if (--_updates <= 0) { _updates = 0; OnChanged(); } }
        void OnChanged() { if (_updates == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; Width = width; }
        public LookUpColumnInfo(string fieldName, int width, string caption) { FieldName = fieldName; Width = width; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Width = width; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        public HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public LookUpColumnInfo this[string fieldName]
        {
            get { foreach (LookUpColumnInfo c in List) if (c.FieldName == fieldName) return c; return null; }
        }
        public void Add(LookUpColumnInfo column) { List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) List.Add(c); }
        public void Insert(int index, LookUpColumnInfo column) { List.Insert(index, column); }
        public void Remove(LookUpColumnInfo column) { List.Remove(column); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings. A stand-alone editor owns one; a grid column shares one with the
    /// in-place editors the grid makes from it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool _readOnly, _enabled = true;
        string _nullText = "";
        int _init;
        readonly AppearanceObject _appearance = new AppearanceObject();
        readonly FormatInfo _displayFormat = new FormatInfo(), _editFormat = new FormatInfo();

        /// <summary>Raised when a setting that changes how the editor works changes.</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnPropertiesChanged(); } }
        public string NullText { get { return _nullText; } set { _nullText = value ?? ""; OnPropertiesChanged(); } }
        public AppearanceObject Appearance { get { return _appearance; } }
        public BorderStyles BorderStyle { get; set; }
        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public FormatInfo EditFormat { get { return _editFormat; } }
        public object Tag { get; set; }
        /// <summary>
        /// This stub returns the one shared default UserLookAndFeel, so a change made through any
        /// item's LookAndFeel reaches all of them. In DevExpress each repository item has its own
        /// LookAndFeel.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }

        public event EventHandler EditValueChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event CancelEventHandler Validating;
        public event EventHandler Enter;
        public event EventHandler Leave;

        public void BeginInit() { _init++; }
        public void EndInit() { if (--_init <= 0) { _init = 0; OnPropertiesChanged(); } }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }

        protected void OnPropertiesChanged() { if (_init == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Makes an editor that works with these settings (used for grid cells).</summary>
        public virtual BaseEdit CreateEditor() { return new TextEdit(this); }

        /// <summary>The text a cell shows for a value.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return _nullText;
            string s = _displayFormat.Format(value);
            if (s != null) return s;
            return DefaultText(value);
        }

        internal static string DefaultText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }
        internal void RaiseDoubleClick(object sender, EventArgs e) { DoubleClick?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        internal void RaiseEnter(object sender, EventArgs e) { Enter?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int _maxLength;
        char _passwordChar;
        CharacterCasing _casing;
        readonly MaskProperties _mask = new MaskProperties();
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return _casing; } set { _casing = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get; set; }
        public MaskProperties Mask { get { return _mask; } }
        public HorzAlignment HorizontalAlignment { get; set; }
        public override BaseEdit CreateEditor() { return new TextEdit(this); }

        public override string GetDisplayText(object value)
        {
            if (_mask.UseMaskAsDisplayFormat && _mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(_mask.EditMask)
                && value != null && !(value is DBNull))
            {
                try { return string.Format(CultureInfo.CurrentCulture, "{0:" + _mask.EditMask + "}", value); }
                catch (FormatException) { }
            }
            if (_passwordChar != '\0' && value != null && !(value is DBNull))
                return new string(_passwordChar, Convert.ToString(value).Length);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public override BaseEdit CreateEditor() { return new MemoEdit(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        TextEditStyles _style;
        public RepositoryItemButtonEdit()
        {
            _buttons.Changed += (s, e) => OnPropertiesChanged();
            AddDefaultButtons();
            _buttons.HoldsDefault = true;
        }
        protected virtual void AddDefaultButtons() { _buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get { return _buttons; } }
        public TextEditStyles TextEditStyle { get { return _style; } set { _style = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public override BaseEdit CreateEditor() { return new ButtonEdit(this); }

        /// <summary>With its text hidden, a cell shows the faces of its buttons.</summary>
        public override string GetDisplayText(object value)
        {
            if (_style != TextEditStyles.HideTextEditor) return base.GetDisplayText(value);
            var faces = new List<string>();
            foreach (EditorButton b in _buttons) if (b.Visible) faces.Add(b.FaceText);
            return string.Join(" ", faces);
        }
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override void AddDefaultButtons() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public ShowDropDown ShowDropDown { get; set; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
    }

    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase
    {
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();
        public RepositoryItemComboBox() { _items.Changed += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get { return _items; } }
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        }
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }
    }


    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        protected override void AddDefaultButtons() { }
        public string EditMask { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        readonly RepositoryItemTimeEdit _calendarTime = new RepositoryItemTimeEdit();
        readonly RepositoryItemTimeEdit _vistaTime = new RepositoryItemTimeEdit();
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime;
            // This stub fixes the date display and edit format to yyyy-MM-dd. The DevExpress
            // DateEdit defaults to the current culture's short date pattern.
            DisplayFormat.FormatString = "yyyy-MM-dd";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "yyyy-MM-dd";
        }
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return _calendarTime; } }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return _vistaTime; } }
        public DefaultBoolean AllowNullInput { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public override BaseEdit CreateEditor() { return new DateEdit(this); }
        /// <summary>A cell shows its date as the editor does: DateTime.MinValue (no date) is empty.</summary>
        public override string GetDisplayText(object value) { return value is DateTime && (DateTime)value == DateTime.MinValue ? "" : base.GetDisplayText(value); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        /// <summary>
        /// No default button is added here. The DevExpress SpinEdit shows its spin button by
        /// default.
        /// </summary>
        protected override void AddDefaultButtons() { }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public override BaseEdit CreateEditor() { return new SpinEdit(this); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        object _checked = true, _unchecked = false;
        string _caption = "";
        public string Caption { get { return _caption; } set { _caption = value ?? ""; OnPropertiesChanged(); } }
        public StyleIndeterminate NullStyle { get; set; }
        public object ValueChecked { get { return _checked; } set { _checked = value; OnPropertiesChanged(); } }
        public object ValueUnchecked { get { return _unchecked; } set { _unchecked = value; OnPropertiesChanged(); } }
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() { return new CheckEdit(this); }

        /// <summary>True when the value equals ValueChecked (compared as text, so 1, "1" and true match their kind).</summary>
        public bool IsChecked(object value)
        {
            if (value == null || value is DBNull) return false;
            if (Equals(value, _checked)) return true;
            if (value is bool && _checked is bool) return (bool)value == (bool)_checked;
            string v = Convert.ToString(value, CultureInfo.InvariantCulture), c = Convert.ToString(_checked, CultureInfo.InvariantCulture);
            if (string.Equals(v, c, StringComparison.OrdinalIgnoreCase)) return true;
            if (_checked is bool && (bool)_checked)
                return v == "1" || string.Equals(v, "Y", StringComparison.OrdinalIgnoreCase);
            return false;
        }
        public override string GetDisplayText(object value) { return IsChecked(value) ? "[X]" : "[ ]"; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool AllowFocused { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }
        public override BaseEdit CreateEditor() { return new PictureEdit(this); }
        public override string GetDisplayText(object value) { return ""; }
    }

    /// <summary>Common part of the look-up editors: a list source with a value and a display field.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        object _dataSource;
        string _displayMember = "", _valueMember = "";
        public virtual object DataSource { get { return _dataSource; } set { _dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;

        /// <summary>The list the editor picks from (the source, or a DataTable's default view).</summary>
        internal virtual IList GetList()
        {
            object src = DataSource;
            if (src == null) return null;
            var list = ListBindingHelper.GetList(src) as IList;
            return list;
        }

        internal static object GetField(object item, string field)
        {
            if (item == null) return null;
            if (string.IsNullOrEmpty(field)) return item;
            var drv = item as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            var dr = item as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(field, true);
            return pd == null ? null : pd.GetValue(item);
        }

        static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (Equals(a, b)) return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        /// <summary>The list row whose ValueMember equals the value, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            IList list = GetList();
            if (list == null || keyValue == null || keyValue is DBNull) return null;
            foreach (object item in list)
                if (SameValue(GetField(item, ValueMember), keyValue)) return item;
            return null;
        }



        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText;
            object row = GetDataSourceRowByKeyValue(value);
            if (row == null) return NullText.Length > 0 ? NullText : Convert.ToString(value);
            return RepositoryItem.DefaultText(GetField(row, DisplayMember));
        }

        /// <summary>Fields shown in the popup list.</summary>
        internal virtual List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            if (!string.IsNullOrEmpty(DisplayMember)) cols.Add(new KeyValuePair<string, string>(DisplayMember, DisplayMember));
            return cols;
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly LookUpColumnInfoCollection _columns = new LookUpColumnInfoCollection();
        public LookUpColumnInfoCollection Columns { get { return _columns; } }
        public int DropDownItemHeight { get; set; }
        public bool ShowLines { get; set; } = true;
        public override BaseEdit CreateEditor() { return new LookUpEdit(this); }
        internal override List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            foreach (LookUpColumnInfo c in _columns)
                if (c.Visible && !string.IsNullOrEmpty(c.FieldName))
                    cols.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
            return cols.Count > 0 ? cols : base.GetPopupColumns();
        }
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        readonly DevExpress.XtraGrid.Views.Grid.GridView _view = new DevExpress.XtraGrid.Views.Grid.GridView();
        public DevExpress.XtraGrid.Views.Grid.GridView View { get { return _view; } }
        internal override List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in _view.Columns)
                if (c.Visible && !string.IsNullOrEmpty(c.FieldName))
                    cols.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
            return cols.Count > 0 ? cols : base.GetPopupColumns();
        }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public override BaseEdit CreateEditor() { return new GridLookUpEdit(this); }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public override BaseEdit CreateEditor() { return new SearchLookUpEdit(this); }
    }

    /// <summary>Look-up whose popup is a tree list; its list is the tree list's data when DataSource is not set.</summary>
    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly DevExpress.XtraTreeList.TreeList _treeList = new DevExpress.XtraTreeList.TreeList();
        public DevExpress.XtraTreeList.TreeList TreeList { get { return _treeList; } }
        public override object DataSource
        {
            get { return base.DataSource ?? _treeList.DataSource; }
            set { base.DataSource = value; }
        }
        public override BaseEdit CreateEditor() { return new TreeListLookUpEdit(this); }
        internal override List<KeyValuePair<string, string>> GetPopupColumns()
        {
            var cols = new List<KeyValuePair<string, string>>();
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn c in _treeList.Columns)
                if (c.Visible && !string.IsNullOrEmpty(c.FieldName))
                    cols.Add(new KeyValuePair<string, string>(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption));
            return cols.Count > 0 ? cols : base.GetPopupColumns();
        }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public int Add(RepositoryItem item) { return List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) List.Add(i); }
        public void Remove(RepositoryItem item) { List.Remove(item); }

        /// <summary>Creates a repository item by editor name ("CheckEdit", "TextEdit", ...) and adds it.</summary>
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item;
            switch ((editorName ?? "").Replace("RepositoryItem", ""))
            {
                case "CheckEdit": item = new RepositoryItemCheckEdit(); break;
                case "ButtonEdit": item = new RepositoryItemButtonEdit(); break;
                case "ComboBoxEdit": case "ComboBox": item = new RepositoryItemComboBox(); break;
                case "DateEdit": item = new RepositoryItemDateEdit(); break;
                case "LookUpEdit": item = new RepositoryItemLookUpEdit(); break;
                case "GridLookUpEdit": item = new RepositoryItemGridLookUpEdit(); break;
                case "SearchLookUpEdit": item = new RepositoryItemSearchLookUpEdit(); break;
                case "TreeListLookUpEdit": item = new RepositoryItemTreeListLookUpEdit(); break;
                case "MemoEdit": item = new RepositoryItemMemoEdit(); break;
                case "SpinEdit": item = new RepositoryItemSpinEdit(); break;
                case "PictureEdit": item = new RepositoryItemPictureEdit(); break;
                default: item = new RepositoryItemTextEdit(); break;
            }
            List.Add(item);
            return item;
        }
    }

}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>Base of the controls that hold repository items (the grid and the tree list).</summary>
    public class EditorContainer : DevExpress.XtraEditors.BaseControl
    {
        readonly DevExpress.XtraEditors.Repository.RepositoryItemCollection _repositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }
        public virtual object DataSource { get; set; }
        /// <summary>
        /// The body is empty in this stub, so nothing is re-read. The DevExpress grid and tree list
        /// reload their data from the data source when this is called.
        /// </summary>
        public virtual void RefreshDataSource() { }
        public object MenuManager { get; set; }
    }
}
