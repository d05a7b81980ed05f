// Stand-in for DevExpress WinForms, built on System.Windows.Forms: the editors (DevExpress.XtraEditors).
// Each editor is a Control hosting a plain WinForms control (TextBox, CheckBox, PictureBox) and keeps
// its value in EditValue; popup editors (combo box, date, look-ups) open a drop-down list, calendar or
// table under the box. Only the members the program calls; appearance is kept as plain properties.
using System;
using System.Reflection;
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
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    /// <summary>Base of the stand-in controls.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        /// <summary>
        /// Every control returns the one shared UserLookAndFeel.Default, unlike DevExpress, where
        /// each control has its own LookAndFeel object that can follow the default or be set apart.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        /// <summary>
        /// ToolTip is only stored and is never shown in this stub, while in DevExpress the hint
        /// appears when the pointer rests on the control.
        /// </summary>
        public string ToolTip { get; set; }
    }


    /// <summary>
    /// Base editor: holds EditValue, raises EditValueChanged (through its Properties, which may be
    /// shared with a grid column) and shows an error text.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem _properties;
        object _editValue;
        string _errorText = "";
        ErrorProvider _errorProvider;
        protected Control Inner;
        internal bool InGrid;

        public BaseEdit() : this(null) { }

        protected BaseEdit(RepositoryItem item)
        {
            _properties = item ?? CreateRepositoryItem();
            _properties.PropertiesChanged += (s, e) => { if (!IsDisposed) { ApplyProperties(); UpdateDisplay(); } };
            SetStyle(ControlStyles.Selectable, true);
            Size = new Size(100, 20);
            CreateControls();
            ApplyProperties();
            UpdateDisplay();
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }
        protected virtual void CreateControls() { }

        /// <summary>Hooks a hosted control so its keys, clicks and focus reach this editor.</summary>
        protected void HookInner(Control c)
        {
            c.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) _properties.RaiseKeyDown(this, e); };
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => { OnKeyPress(e); if (!e.Handled) _properties.RaiseKeyPress(this, e); };
            c.Click += (s, e) => { OnClick(e); _properties.RaiseClick(this, e); };
            c.DoubleClick += (s, e) => { OnDoubleClick(e); _properties.RaiseDoubleClick(this, e); };
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.Enter += (s, e) => { _properties.RaiseEnter(this, e); OnInnerEnter(); };
            c.Leave += (s, e) => { _properties.RaiseLeave(this, e); OnInnerLeave(); };
        }

        protected virtual void OnInnerEnter() { }
        protected virtual void OnInnerLeave() { }

        public RepositoryItem Properties { get { return _properties; } }
        public object MenuManager { get; set; }
        public bool IsModified { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; } = ErrorIconAlignment.MiddleRight;

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return _editValue; }
            set { SetEditValue(value, false); }
        }


        /// <summary>Sets the value; fromUser means the hosted control already shows it.</summary>
        internal void SetEditValue(object value, bool fromUser)
        {
            if (SameValue(_editValue, value) && (value == null) == (_editValue == null))
            {
                if (!fromUser) UpdateDisplay();
                return;
            }
            _editValue = value;
            // IsModified becomes true on every change, including an EditValue set by code, whereas
            // DevExpress sets it only when the user changes the value.
            IsModified = true;
            if (!fromUser) UpdateDisplay();
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged() { _properties.RaiseEditValueChanged(this, EventArgs.Empty); }

        internal static bool SameValue(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an && bn && (a is DBNull) == (b is DBNull);
            return Equals(a, b);
        }

        public event EventHandler EditValueChanged
        {
            add { _properties.EditValueChanged += value; }
            remove { _properties.EditValueChanged -= value; }
        }

        /// <summary>Shows EditValue in the hosted control.</summary>
        protected virtual void UpdateDisplay() { }
        /// <summary>Applies the Properties (read-only, lengths, buttons) to the hosted control.</summary>
        protected virtual void ApplyProperties() { }

        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value ?? "";
                if (_errorProvider == null && _errorText.Length == 0) return;
                // The error is shown through a WinForms ErrorProvider icon placed beside the
                // control, whereas DevExpress draws its error icon inside the editor's own bounds.
                if (_errorProvider == null) _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                _errorProvider.SetIconAlignment(this, ErrorIconAlignment);
                _errorProvider.SetError(this, _errorText);
            }
        }

        public virtual void SelectAll() { }
        public virtual void Reset() { EditValue = null; }

        protected override void OnValidating(CancelEventArgs e)
        {
            // A grid cell's editor is validated when the focus leaves it. Mono validates it again
            // whenever the main window is activated, as after the message box its own handler shows
            // on a refused value: the box came back at each OK.
            if (InGrid && !ContainsFocus) return;
            base.OnValidating(e);
            if (!e.Cancel) _properties.RaiseValidating(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus && Inner.Visible) Inner.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _errorProvider != null) { _errorProvider.Dispose(); _errorProvider = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>Text box editor; the value keeps the type it had (numbers stay numbers).</summary>
    public class TextEdit : BaseEdit
    {
        internal TextBox TextBox;
        bool _showing;

        public TextEdit() : base(null) { }
        public TextEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected override void CreateControls()
        {
            TextBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Dock = DockStyle.Fill };
            TextBox.TextChanged += (s, e) => { if (!_showing) OnUserText(TextBox.Text); };
            TextBox.KeyPress += TextBox_KeyPress;
            HookInner(TextBox);
            Inner = TextBox;
            Controls.Add(TextBox);
        }

        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var p = base.Properties as RepositoryItemTextEdit;
            // A Numeric mask here only blocks keys other than digits, the culture's decimal
            // separator and the minus sign, so text such as 1-2-3 still gets in, and other mask
            // types filter nothing. DevExpress's masked editor keeps the text in the mask's format
            // as it is typed.
            if (p == null || p.Mask.MaskType != MaskType.Numeric || char.IsControl(e.KeyChar)) return;
            var nf = CultureInfo.CurrentCulture.NumberFormat;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != nf.NumberDecimalSeparator && e.KeyChar != '-')
                e.Handled = true;
        }

        /// <summary>Called when the user changes the text.</summary>
        protected virtual void OnUserText(string text) { SetEditValue(ParseText(text), true); }

        /// <summary>Turns typed text into a value of the same kind as the current value.</summary>
        protected virtual object ParseText(string text)
        {
            object old = EditValue;
            var p = base.Properties as RepositoryItemTextEdit;
            bool numeric = (p != null && p.Mask.MaskType == MaskType.Numeric) || IsNumber(old);
            if (string.IsNullOrEmpty(text))
                return old == null || old is string ? (object)"" : DBNull.Value;
            if (numeric)
            {
                decimal d;
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                {
                    if (IsNumber(old))
                    {
                        try { return Convert.ChangeType(d, old.GetType(), CultureInfo.InvariantCulture); }
                        catch (OverflowException) { return d; }
                    }
                    return d;
                }
            }
            if (old is DateTime)
            {
                DateTime t;
                if (DateTime.TryParse(text, out t)) return t;
            }
            return text;
        }

        internal static bool IsNumber(object v)
        {
            return v is decimal || v is int || v is long || v is short || v is double || v is float || v is byte
                || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        /// <summary>The text shown for a value (display format while not being edited).</summary>
        protected virtual string FormatText(object value, bool editing)
        {
            if (value == null || value is DBNull) return "";
            var p = base.Properties;
            string s = editing ? p.EditFormat.Format(value) : p.DisplayFormat.Format(value);
            if (s != null) return s;
            var tp = p as RepositoryItemTextEdit;
            if (!editing && tp != null && tp.Mask.UseMaskAsDisplayFormat && tp.Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(tp.Mask.EditMask))
            {
                try { return string.Format(CultureInfo.CurrentCulture, "{0:" + tp.Mask.EditMask + "}", value); }
                catch (FormatException) { }
            }
            return RepositoryItem.DefaultText(value);
        }

        protected void ShowText(string text)
        {
            if (TextBox == null || TextBox.Text == text) return;
            _showing = true;
            try { TextBox.Text = text; }
            finally { _showing = false; }
        }

        protected override void UpdateDisplay()
        {
            if (TextBox != null) ShowText(FormatText(EditValue, TextBox.Focused));
        }

        protected override void OnInnerEnter()
        {
            if (TextBox != null && !TextBox.ReadOnly) ShowText(FormatText(EditValue, true));
        }

        protected override void OnInnerLeave()
        {
            if (TextBox == null) return;
            var p = base.Properties as RepositoryItemTextEdit;
            if (p != null && !p.Mask.IsValid(TextBox.Text)) { SetEditValue(DBNull.Value, false); }
            ShowText(FormatText(EditValue, false));
        }

        protected override void ApplyProperties()
        {
            if (TextBox == null) return;
            var p = base.Properties as RepositoryItemTextEdit;
            TextBox.ReadOnly = base.Properties.ReadOnly;
            if (p != null)
            {
                TextBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                TextBox.PasswordChar = p.PasswordChar;
                TextBox.CharacterCasing = p.CharacterCasing;
                TextBox.TextAlign = p.HorizontalAlignment == HorzAlignment.Far ? HorizontalAlignment.Right
                    : p.HorizontalAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }

        public override string Text
        {
            get { return TextBox != null ? TextBox.Text : base.Text; }
            set
            {
                if (TextBox == null) { base.Text = value; return; }
                SetEditValue(value, false);
            }
        }

        public override void SelectAll() { if (TextBox != null) TextBox.SelectAll(); }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public void Select(int start, int length) { TextBox.Select(start, length); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(null) { }
        public MemoEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override void CreateControls()
        {
            base.CreateControls();
            TextBox.Multiline = true;
            TextBox.AcceptsReturn = true;
        }
        // Mono sets a multi-line box back to its first height when its handle is made, after the
        // docking: laid out again once shown, it fills the editor.
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible) PerformLayout();
            base.OnVisibleChanged(e);
        }
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = base.Properties as RepositoryItemMemoEdit;
            if (p != null && TextBox != null) { TextBox.ScrollBars = p.ScrollBars; TextBox.WordWrap = p.WordWrap; }
        }
        public string[] Lines { get { return TextBox.Lines; } set { Text = string.Join(Environment.NewLine, value); } }
    }

    /// <summary>Text box with buttons on the right; a button click raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        Panel _buttonPanel;

        public ButtonEdit() : base(null) { }
        public ButtonEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override void CreateControls()
        {
            base.CreateControls();
            _buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            Controls.Add(_buttonPanel);
            TextBox.MouseDown += (s, e) => OnTextBoxMouseDown();
        }

        protected virtual void OnTextBoxMouseDown() { }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = base.Properties as RepositoryItemButtonEdit;
            if (p == null || _buttonPanel == null) return;
            if (p.TextEditStyle != TextEditStyles.Standard) TextBox.ReadOnly = true;
            TextBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            _buttonPanel.Controls.Clear();
            int x = 0;
            foreach (EditorButton b in p.Buttons)
            {
                if (!b.Visible) continue;
                EditorButton eb = b;
                var btn = new Button
                {
                    Image = b.Image,
                    Width = b.Width > 0 ? b.Width : 20,
                    Dock = DockStyle.None,
                    Left = x,
                    Top = 0,
                    Height = Math.Max(Height, 18),
                    FlatStyle = FlatStyle.Flat,
                    Enabled = b.Enabled && !p.ReadOnly,
                    TabStop = false,
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                };
                btn.Click += (s, e) => PerformClick(eb);
                // A button shows only its image or its FaceText, so a Combo, Ellipsis or other
                // predefined kind with neither is drawn blank, whereas DevExpress draws the glyph
                // of the button's kind.
                string face = b.Image == null ? b.FaceText : "";
                btn.Paint += (s, e) =>
                {
                    var c = (Control)s;
                    TextRenderer.DrawText(e.Graphics, face, c.Font, c.ClientRectangle, c.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                };
                _buttonPanel.Controls.Add(btn);
                x += btn.Width;
            }
            _buttonPanel.Width = x;
            _buttonPanel.Visible = x > 0;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_buttonPanel != null) foreach (Control c in _buttonPanel.Controls) c.Height = Math.Max(Height, 18);
        }

        /// <summary>Acts as a click on an editor button.</summary>
        public virtual void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            OnClickButton(button);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>Button edit whose drop-down button opens a popup under the box.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown _dropDown;

        public PopupBaseEdit() : base(null) { }
        public PopupBaseEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public bool IsPopupOpen { get { return _dropDown != null && _dropDown.Visible; } }

        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                return;
            }
            base.OnClickButton(button);
        }

        protected override void OnTextBoxMouseDown()
        {
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && !Properties.ReadOnly && !IsPopupOpen) ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) && !Properties.ReadOnly)
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        /// <summary>The control shown in the popup; null when there is nothing to show.</summary>
        protected virtual Control CreatePopupControl() { return null; }

        public virtual void ShowPopup()
        {
            if (Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True) return;
            if (!Enabled) return;
            Control content = CreatePopupControl();
            if (content == null) return;
            ClosePopup();
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            _dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            _dropDown.Items.Add(host);
            _dropDown.Closed += (s, e) => { if (!IsDisposed && TextBox != null && TextBox.CanFocus) TextBox.Focus(); };
            _dropDown.Show(this, new Point(0, Height));
            ((content.Tag as Control) ?? content).Focus();
        }

        /// <summary>Closes the popup, taking value as the new EditValue when accept is true.</summary>
        protected void ClosePopup(object value, bool accept)
        {
            ClosePopup();
            if (accept) SetEditValue(value, false);
        }

        public virtual void ClosePopup()
        {
            if (_dropDown == null) return;
            var d = _dropDown;
            _dropDown = null;
            // Mono's Close keeps the keyboard capture Show gave the popup, so the next key press
            // went to the disposed popup; its internal Dismiss closes the popup and releases it.
            MethodInfo dismiss = typeof(ToolStripDropDown).GetMethod("Dismiss", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ToolStripDropDownCloseReason) }, null);
            if (dismiss != null) dismiss.Invoke(d, new object[] { ToolStripDropDownCloseReason.CloseCalled });
            else d.Close();
            d.Dispose();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing) ClosePopup();
            base.Dispose(disposing);
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        int _lastIndex = -1;

        public ComboBoxEdit() : base(null) { }
        public ComboBoxEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged
        {
            add { Properties.SelectedIndexChanged += value; }
            remove { Properties.SelectedIndexChanged -= value; }
        }

        int IndexOfValue(object value)
        {
            if (value == null || value is DBNull) return -1;
            var items = Properties.Items;
            int i = items.IndexOf(value);
            if (i >= 0) return i;
            string s = Convert.ToString(value);
            for (i = 0; i < items.Count; i++)
            {
                var ic = items[i] as ImageComboBoxItem;
                if (ic != null ? Equals(ic.Value, value) : Convert.ToString(items[i]) == s) return i;
            }
            return -1;
        }

        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set
            {
                var items = Properties.Items;
                if (value < 0 || value >= items.Count) EditValue = null;
                else { var ic = items[value] as ImageComboBoxItem; EditValue = ic != null ? ic.Value : items[value]; }
            }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; }
            set { var ic = value as ImageComboBoxItem; EditValue = ic != null ? ic.Value : value; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != _lastIndex)
            {
                _lastIndex = i;
                Properties.RaiseSelectedIndexChanged(this);
            }
        }

        protected override string FormatText(object value, bool editing)
        {
            var ic = value as ImageComboBoxItem;
            if (ic != null) return ic.Description;
            int i = IndexOfValue(value);
            if (i >= 0 && Properties.Items[i] is ImageComboBoxItem) return ((ImageComboBoxItem)Properties.Items[i]).Description;
            return base.FormatText(value, editing);
        }

        protected override object ParseText(string text)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Convert.ToString(Properties.Items[i]) == text) return Properties.Items[i];
            return text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly || Properties.Items.Count == 0 || e.Alt) return;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (i >= 0 && i < Properties.Items.Count) SetEditValue(Properties.Items[i], false);
                e.Handled = true;
            }
        }

        protected override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            foreach (object o in Properties.Items) list.Items.Add(o);
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows));
            list.Size = new Size(Math.Max(Width, 60), rows * list.ItemHeight + 4);
            list.SelectedIndex = SelectedIndex;
            list.MouseClick += (s, e) => { if (list.SelectedIndex >= 0) ClosePopup(list.SelectedItem is ImageComboBoxItem ? ((ImageComboBoxItem)list.SelectedItem).Value : list.SelectedItem, true); };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) ClosePopup(list.SelectedItem is ImageComboBoxItem ? ((ImageComboBoxItem)list.SelectedItem).Value : list.SelectedItem, true);
                else if (e.KeyCode == Keys.Escape) ClosePopup(null, false);
            };
            return list;
        }
    }

    /// <summary>Date editor: typed text is read as a date, the popup is a calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : base(null) { }
        public DateEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }


        public DateTime DateTime
        {
            get
            {
                object v = EditValue;
                if (v is DateTime) return (DateTime)v;
                DateTime d;
                if (v != null && !(v is DBNull) && DateTime.TryParse(Convert.ToString(v), out d)) return d;
                return DateTime.MinValue;
            }
            set { EditValue = value; }
        }

        public DateTime DateTimeOffset { get { return DateTime; } }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            if (DateTime.TryParse(text, out d)) return d;
            return EditValue;
        }

        /// <summary>
        /// Typed text is taken once it is a whole date as the editor shows it (a prefix such as
        /// 2026-1 of 2026-12-14 is not), or, as any date, when the editor is left.
        /// </summary>
        protected override void OnUserText(string text)
        {
            DateTime d;
            if (string.IsNullOrWhiteSpace(text) || (DateTime.TryParse(text, out d) && FormatText(d, true) == text)) base.OnUserText(text);
        }

        protected override void OnInnerLeave()
        {
            if (TextBox.Text != FormatText(EditValue, true)) base.OnUserText(TextBox.Text);
            base.OnInnerLeave();
        }

        protected override string FormatText(object value, bool editing)
        {
            if (value is DateTime && (DateTime)value == DateTime.MinValue) return "";
            return base.FormatText(value, editing);
        }

        protected override Control CreatePopupControl()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime && (DateTime)EditValue > cal.MinDate && (DateTime)EditValue < cal.MaxDate)
                cal.SetDate((DateTime)EditValue);
            cal.Size = cal.PreferredSize.IsEmpty ? new Size(230, 170) : cal.PreferredSize;
            cal.DateSelected += (s, e) =>
            {
                DateTime old = EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue;
                ClosePopup(e.Start.Date + old.TimeOfDay, true);
            };
            cal.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) ClosePopup(null, false); };
            return cal;
        }
    }

    /// <summary>Numeric editor; Up and Down step the value.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : base(null) { }
        public SpinEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (v == null || v is DBNull) return 0m;
                decimal d;
                return decimal.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0m;
            }
            set { EditValue = Clamp(value); }
        }

        decimal Clamp(decimal v)
        {
            var p = Properties;
            if (p.MinValue != 0 || p.MaxValue != 0)
            {
                if (v < p.MinValue) v = p.MinValue;
                if (v > p.MaxValue) v = p.MaxValue;
            }
            return v;
        }

        protected override object ParseText(string text)
        {
            decimal d;
            if (string.IsNullOrEmpty(text)) return DBNull.Value;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : EditValue;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Up) { Value = Value + Properties.Increment; e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Value = Value - Properties.Increment; e.Handled = true; }
        }
    }

    /// <summary>Check box; EditValue is ValueChecked or ValueUnchecked of its Properties.</summary>
    public class CheckEdit : BaseEdit
    {
        CheckBox _box;
        bool _showing, _lastChecked;

        public CheckEdit() : base(null) { }
        public CheckEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        protected override void CreateControls()
        {
            _box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false };
            _box.CheckedChanged += (s, e) =>
            {
                if (_showing) return;
                var p = (RepositoryItemCheckEdit)base.Properties;
                SetEditValue(_box.Checked ? p.ValueChecked : p.ValueUnchecked, true);
            };
            HookInner(_box);
            Inner = _box;
            Controls.Add(_box);
            SetEditValue(false, false);
        }

        public event EventHandler CheckedChanged
        {
            add { Properties.CheckedChanged += value; }
            remove { Properties.CheckedChanged -= value; }
        }
        public event EventHandler CheckStateChanged
        {
            add { Properties.CheckedChanged += value; }
            remove { Properties.CheckedChanged -= value; }
        }

        public bool Checked
        {
            get { return Properties.IsChecked(EditValue); }
            set { if (value != Checked) EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            // Indeterminate is taken as unchecked and the getter never returns it, while
            // DevExpress check editors can hold and show a third, grayed state.
            set { Checked = value == CheckState.Checked; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            bool c = Checked;
            if (c != _lastChecked)
            {
                _lastChecked = c;
                Properties.RaiseCheckedChanged(this);
            }
        }

        protected override void UpdateDisplay()
        {
            if (_box == null) return;
            _showing = true;
            try { _box.Checked = ((RepositoryItemCheckEdit)base.Properties).IsChecked(EditValue); }
            finally { _showing = false; }
        }

        protected override void ApplyProperties()
        {
            if (_box == null) return;
            var p = (RepositoryItemCheckEdit)base.Properties;
            _box.Text = p.Caption;
            _box.AutoCheck = !p.ReadOnly;
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }
    }

    public class PictureEdit : BaseEdit
    {
        PictureBox _picture;

        public PictureEdit() : base(null) { }
        public PictureEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        protected override void CreateControls()
        {
            _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            HookInner(_picture);
            Inner = _picture;
            Controls.Add(_picture);
        }

        public Image Image
        {
            get { return _picture.Image; }
            set { EditValue = value; }
        }

        protected override void UpdateDisplay()
        {
            if (_picture == null) return;
            object v = EditValue;
            if (v is Image) _picture.Image = (Image)v;
            else if (v is byte[] && ((byte[])v).Length > 0)
            {
                try { _picture.Image = Image.FromStream(new System.IO.MemoryStream((byte[])v)); }
                catch (ArgumentException) { _picture.Image = null; }
            }
            else _picture.Image = null;
        }

        protected override void ApplyProperties()
        {
            if (_picture == null) return;
            var p = (RepositoryItemPictureEdit)base.Properties;
            switch (p.SizeMode)
            {
                case PictureSizeMode.Stretch: _picture.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Clip: _picture.SizeMode = PictureBoxSizeMode.Normal; break;
                // Every mode other than Stretch and Clip, such as Squeeze or StretchHorizontal,
                // zooms the picture to fit and keeps its proportions. In DevExpress, Squeeze
                // leaves a picture that fits at its own size, and the one-way stretch modes
                // stretch along one side only.
                default: _picture.SizeMode = PictureBoxSizeMode.Zoom; break;
            }
        }
    }

    /// <summary>
    /// Look-up: EditValue holds the ValueMember value of a row of Properties.DataSource, the box shows
    /// its DisplayMember, the popup lists the rows with the look-up columns.
    /// </summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        public LookUpEditBase() : base(null) { }
        public LookUpEditBase(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // The text box of every look-up is read-only here, so the user can only pick from the
            // popup, whereas DevExpress's LookUpEdit lets the user type and searches the rows as
            // text is entered.
            if (TextBox != null) TextBox.ReadOnly = true;
        }

        protected override void OnTextBoxMouseDown()
        {
            if (!Properties.ReadOnly && !IsPopupOpen) ShowPopup();
        }

        protected override string FormatText(object value, bool editing)
        {
            if (value == null || value is DBNull) return "";
            object row = Properties.GetDataSourceRowByKeyValue(value);
            if (row == null) return Properties.GetList() == null ? RepositoryItem.DefaultText(value) : "";
            return RepositoryItem.DefaultText(RepositoryItemLookUpEditBase.GetField(row, Properties.DisplayMember));
        }

        protected override object ParseText(string text) { return EditValue; }

        /// <summary>The data source row of the current value.</summary>
        public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }


        public int ItemIndex
        {
            get
            {
                IList list = Properties.GetList();
                object row = GetSelectedDataRow();
                return list == null || row == null ? -1 : list.IndexOf(row);
            }
            set
            {
                IList list = Properties.GetList();
                if (list == null || value < 0 || value >= list.Count) EditValue = null;
                else EditValue = RepositoryItemLookUpEditBase.GetField(list[value], Properties.ValueMember);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.Control && e.KeyCode == Keys.Delete) { SetEditValue(null, false); e.Handled = true; }
        }

        protected override Control CreatePopupControl()
        {
            IList all = Properties.GetList();
            if (all == null) return null;
            var cols = Properties.GetPopupColumns();
            var list = new List<object>();
            foreach (object o in all) list.Add(o);
            var grid = new DataGridView
            {
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoGenerateColumns = false,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                ColumnHeadersVisible = Properties.ShowHeader,
                BackgroundColor = SystemColors.Window,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            var lu = Properties as RepositoryItemLookUpEdit;
            int width = 0;
            foreach (var c in cols)
            {
                int w = 100;
                if (lu != null && lu.Columns[c.Key] != null && lu.Columns[c.Key].Width > 20) w = lu.Columns[c.Key].Width;
                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = c.Value, Width = w, Tag = c.Key, SortMode = DataGridViewColumnSortMode.NotSortable });
                width += w;
            }
            grid.VirtualMode = true;
            grid.CellValueNeeded += (s, e) =>
            {
                if (e.RowIndex < list.Count)
                    e.Value = RepositoryItem.DefaultText(RepositoryItemLookUpEditBase.GetField(list[e.RowIndex], (string)grid.Columns[e.ColumnIndex].Tag));
            };
            grid.RowCount = list.Count;
            int rows = Math.Max(1, Math.Min(list.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            int popupWidth = Properties.PopupWidth > 0 ? Properties.PopupWidth : Math.Max(Width, width + 4);
            grid.Size = new Size(popupWidth, rows * grid.RowTemplate.Height + (grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0) + 4);
            object current = GetSelectedDataRow();
            int idx = current == null ? -1 : list.IndexOf(current);
            grid.VisibleChanged += (s, e) =>
            {
                if (grid.Visible && idx >= 0 && idx < grid.RowCount && grid.Columns.Count > 0) { grid.CurrentCell = grid.Rows[idx].Cells[0]; idx = -1; }
            };
            Action accept = () =>
            {
                if (grid.CurrentCell == null || grid.CurrentCell.RowIndex >= list.Count) return;
                ClosePopup(RepositoryItemLookUpEditBase.GetField(list[grid.CurrentCell.RowIndex], Properties.ValueMember), true);
            };
            // Accepted once the click is done: closing the popup disposes the grid still handling it.
            grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) { grid.CurrentCell = grid.Rows[e.RowIndex].Cells[Math.Max(0, e.ColumnIndex)]; BeginInvoke(accept); } };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { accept(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) ClosePopup(null, false);
            };
            if (!(this is SearchLookUpEdit)) return grid;
            // The search box keeps the rows whose shown fields contain the typed text.
            var panel = new Panel { Size = new Size(grid.Width, grid.Height + 24) };
            var find = new TextBox { Dock = DockStyle.Top };
            grid.Dock = DockStyle.Fill;
            find.TextChanged += (s, e) =>
            {
                string t = find.Text.Trim();
                list.Clear();
                foreach (object o in all)
                {
                    bool hit = t.Length == 0;
                    foreach (var c in cols)
                        if (!hit && Convert.ToString(RepositoryItemLookUpEditBase.GetField(o, c.Key)).IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0) hit = true;
                    if (hit) list.Add(o);
                }
                grid.RowCount = 0;
                grid.RowCount = list.Count;
                grid.Invalidate();
            };
            find.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Down) { grid.Focus(); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter) { if (grid.RowCount > 0) { grid.CurrentCell = grid.Rows[0].Cells[0]; accept(); } e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) ClosePopup(null, false);
            };
            panel.Controls.Add(grid);
            panel.Controls.Add(find);
            panel.Tag = find;
            return panel;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public LookUpEdit() : base(null) { }
        public LookUpEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        public GridLookUpEditBase() : base(null) { }
        public GridLookUpEditBase(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEditBase Properties { get { return (RepositoryItemGridLookUpEditBase)base.Properties; } }
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        public GridLookUpEdit() : base(null) { }
        public GridLookUpEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        public SearchLookUpEdit() : base(null) { }
        public SearchLookUpEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSearchLookUpEdit(); }
        public new RepositoryItemSearchLookUpEdit Properties { get { return (RepositoryItemSearchLookUpEdit)base.Properties; } }
    }

    public class TreeListLookUpEdit : LookUpEditBase
    {
        public TreeListLookUpEdit() : base(null) { }
        public TreeListLookUpEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTreeListLookUpEdit(); }
        public new RepositoryItemTreeListLookUpEdit Properties { get { return (RepositoryItemTreeListLookUpEdit)base.Properties; } }

        /// <summary>The popup is a tree list built like Properties.TreeList over the same rows.</summary>
        protected override Control CreatePopupControl()
        {
            var src = Properties.TreeList;
            object data = Properties.DataSource;
            if (data == null) return null;
            var tree = new DevExpress.XtraTreeList.TreeList
            {
                KeyFieldName = src.KeyFieldName,
                ParentFieldName = src.ParentFieldName,
                RootValue = src.RootValue,
                StateImageList = src.StateImageList,
            };
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn c in src.Columns)
                tree.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = c.FieldName, Caption = c.Caption, Visible = c.Visible, VisibleIndex = c.VisibleIndex, Width = c.Width });
            if (tree.Columns.Count == 0)
                tree.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = Properties.DisplayMember, Visible = true, VisibleIndex = 0 });
            tree.DataSource = data;
            tree.ExpandAll();
            tree.Size = new Size(Properties.PopupWidth > 0 ? Properties.PopupWidth : Math.Max(Width, 200), 250);
            var current = tree.FindNodeByFieldValue(Properties.ValueMember, EditValue);
            if (current != null) tree.SetFocusedNode(current);
            tree.NodeClicked += (s, e) => ClosePopup(e.Node.GetValue(Properties.ValueMember), true);
            tree.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && tree.FocusedNode != null) ClosePopup(tree.FocusedNode.GetValue(Properties.ValueMember), true);
                else if (e.KeyCode == Keys.Escape) ClosePopup(null, false);
            };
            return tree;
        }
    }

    /// <summary>Label (auto-sized like the original).</summary>
    public class LabelControl : Label
    {
        readonly AppearanceObject _appearance = new AppearanceObject();
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get { return _appearance; } }
        /// <summary>
        /// This BorderStyle hides Label's own and is only stored, so the label is never drawn with
        /// the chosen border, unlike DevExpress's LabelControl.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            // Horizontal and Vertical both turn on plain WinForms auto-size, which widens the
            // label, and the getter then reports Default. In DevExpress the getter returns the
            // mode that was set, and Vertical keeps the width and grows the height with wrapped
            // text.
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
    }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public ImageLocation Location { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class SimpleButton : Button
    {
        readonly AppearanceObject _appearance = new AppearanceObject();
        readonly SimpleButtonImageOptions _imageOptions;
        public SimpleButton()
        {
            _imageOptions = new SimpleButtonImageOptions();
        }
        public AppearanceObject Appearance { get { return _appearance; } }
        public SimpleButtonImageOptions ImageOptions { get { return _imageOptions; } }
        public BorderStyles ButtonStyle { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public ImageLocation ImageLocation { get { return _imageOptions.Location; } set { _imageOptions.Location = value; } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // ImageOptions.Image is copied to the button only once, when its control is created
            // and only if Image is still empty, so a later change to ImageOptions is not shown.
            // SvgImage, ImageList and ImageIndex are never drawn, and every Location other than
            // TopCenter puts the image before the text. DevExpress applies these options whenever
            // they change.
            if (Image == null && _imageOptions.Image != null)
            {
                Image = _imageOptions.Image;
                if (_imageOptions.Location == ImageLocation.TopCenter)
                {
                    ImageAlign = ContentAlignment.TopCenter;
                    TextAlign = ContentAlignment.BottomCenter;
                    TextImageRelation = TextImageRelation.ImageAboveText;
                }
                else TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject _appearance = new AppearanceObject();
        BorderStyles _borderStyle;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get { return _appearance; } }
        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Panel with a caption bar.</summary>
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 20;
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
        }
        public bool ShowCaption { get; set; } = true;
        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            var r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, CaptionHeight), SystemColors.ControlLightLight,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    }

    public class FormIconOptions
    {
        Icon _icon;
        internal Form Owner;
        public Icon Icon { get { return _icon; } set { _icon = value; if (Owner != null && value != null) Owner.Icon = value; } }
        /// <summary>
        /// Only Icon reaches the form. Image and SvgImage are only stored, whereas DevExpress uses
        /// them as the form's icon.
        /// </summary>
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    /// <summary>Plain WinForms form with the look-and-feel and icon options of the original.</summary>
    public class XtraForm : Form
    {
        readonly FormIconOptions _iconOptions = new FormIconOptions();
        public XtraForm() { _iconOptions.Owner = this; }
        public FormIconOptions IconOptions { get { return _iconOptions; } }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }


    public class BaseListBoxControl : CheckedListBox
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class CheckedListBoxControl : BaseListBoxControl
    {
    }

    public class FormatConditionRuleBase
    {
    }

    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        readonly AppearanceObject _appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return _appearance; } }
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }

        /// <summary>True when a cell value meets the condition.</summary>
        internal bool Matches(object value)
        {
            if (Condition == FormatCondition.None) return false;
            string a = Convert.ToString(value, CultureInfo.InvariantCulture), b = Convert.ToString(Value1, CultureInfo.InvariantCulture);
            decimal x, y;
            bool num = decimal.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out x) && decimal.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out y);
            int cmp = num ? x.CompareTo(decimal.Parse(b, NumberStyles.Any, CultureInfo.InvariantCulture)) : string.CompareOrdinal(a, b);
            switch (Condition)
            {
                case FormatCondition.Equal: return cmp == 0;
                case FormatCondition.NotEqual: return cmp != 0;
                case FormatCondition.Less: return cmp < 0;
                case FormatCondition.Greater: return cmp > 0;
                case FormatCondition.LessOrEqual: return cmp <= 0;
                case FormatCondition.GreaterOrEqual: return cmp >= 0;
                // Between, NotBetween and Expression always give false here, so rules with these
                // conditions never format a cell, whereas DevExpress evaluates them.
                default: return false;
            }
        }
    }

    // ---- navigator ----

    public class NavigatorButtonBase
    {
        bool _enabled = true, _visible = true;
        internal event EventHandler Changed;
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public string Hint { get; set; } = "";
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public NavigatorButtonType ButtonType { get; protected set; }
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        internal NavigatorButton(NavigatorButtonType type, string hint) { ButtonType = type; Hint = hint; }
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton() { ButtonType = NavigatorButtonType.Custom; }
        public NavigatorCustomButton(int imageIndex) : this() { ImageIndex = imageIndex; }
        public NavigatorCustomButton(int imageIndex, string hint) : this(imageIndex) { Hint = hint ?? ""; }
        public NavigatorCustomButton(int imageIndex, int tag, bool enabled, bool visible, string hint, object tagObject) : this(imageIndex, hint)
        {
            Enabled = enabled; Visible = visible; Tag = tagObject;
        }
    }

    public class NavigatorCustomButtons : CollectionBase
    {
        internal event EventHandler Changed;
        public NavigatorCustomButton this[int index] { get { return (NavigatorCustomButton)List[index]; } }
        public NavigatorCustomButton Add() { var b = new NavigatorCustomButton(); List.Add(b); return b; }
        public void Add(NavigatorCustomButton button) { List.Add(button); }
        public void AddRange(NavigatorCustomButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        public void Remove(NavigatorCustomButton button) { List.Remove(button); }
        protected override void OnInsertComplete(int index, object value) { ((NavigatorButtonBase)value).Changed += OnChanged; OnChanged(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { ((NavigatorButtonBase)value).Changed -= OnChanged; OnChanged(this, EventArgs.Empty); }
        protected override void OnClearComplete() { OnChanged(this, EventArgs.Empty); }
        void OnChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class NavigatorButtonsBase
    {
        ImageList _imageList;
        internal event EventHandler Changed;
        public ImageList ImageList { get { return _imageList; } set { _imageList = value; OnChanged(); } }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class NavigatorButtons : NavigatorButtonsBase
    {
        readonly NavigatorCustomButtons _custom = new NavigatorCustomButtons();
        readonly List<NavigatorButton> _builtIn = new List<NavigatorButton>();

        public NavigatorButtons()
        {
            First = Make(NavigatorButtonType.First, "|<");
            PrevPage = Make(NavigatorButtonType.PrevPage, "<<");
            Prev = Make(NavigatorButtonType.Prev, "<");
            Next = Make(NavigatorButtonType.Next, ">");
            NextPage = Make(NavigatorButtonType.NextPage, ">>");
            Last = Make(NavigatorButtonType.Last, ">|");
            Append = Make(NavigatorButtonType.Append, "+");
            Remove = Make(NavigatorButtonType.Remove, "-");
            Edit = Make(NavigatorButtonType.Edit, "Edit");
            EndEdit = Make(NavigatorButtonType.EndEdit, "OK");
            CancelEdit = Make(NavigatorButtonType.CancelEdit, "X");
            _custom.Changed += (s, e) => OnChanged();
        }

        NavigatorButton Make(NavigatorButtonType type, string hint)
        {
            var b = new NavigatorButton(type, hint);
            b.Changed += (s, e) => OnChanged();
            _builtIn.Add(b);
            return b;
        }

        public NavigatorButton First { get; private set; }
        public NavigatorButton PrevPage { get; private set; }
        public NavigatorButton Prev { get; private set; }
        public NavigatorButton Next { get; private set; }
        public NavigatorButton NextPage { get; private set; }
        public NavigatorButton Last { get; private set; }
        public NavigatorButton Append { get; private set; }
        public NavigatorButton Remove { get; private set; }
        public NavigatorButton Edit { get; private set; }
        public NavigatorButton EndEdit { get; private set; }
        public NavigatorButton CancelEdit { get; private set; }
        public NavigatorCustomButtons CustomButtons { get { return _custom; } }

        /// <summary>Every button in the order they are shown.</summary>
        internal IEnumerable<NavigatorButtonBase> All()
        {
            foreach (var b in _builtIn) yield return b;
            foreach (NavigatorCustomButton b in _custom) yield return b;
        }
    }

    public class ControlNavigatorButtons : NavigatorButtons { }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button) { Button = button; }
        public NavigatorButtonBase Button { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>What a navigator acts on when a built-in button is not handled.</summary>
    public interface INavigatableControl
    {
        void DoAction(NavigatorButtonType type);
    }

    public class NavigatorBase : BaseControl
    {
    }

    /// <summary>A strip of buttons; a click raises ButtonClick and, unless handled, moves or edits the target.</summary>
    public class ControlNavigator : NavigatorBase
    {
        readonly ControlNavigatorButtons _buttons = new ControlNavigatorButtons();
        readonly ToolTip _toolTip = new ToolTip();
        bool _dirty = true;

        public ControlNavigator()
        {
            Height = 24;
            _buttons.Changed += (s, e) => { _dirty = true; if (IsHandleCreated) Rebuild(); };
        }

        public ControlNavigatorButtons Buttons { get { return _buttons; } }
        public NavigatorCustomButtons CustomButtons { get { return _buttons.CustomButtons; } }
        public INavigatableControl NavigatableControl { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public event NavigatorButtonClickEventHandler ButtonClick;

        protected virtual INavigatableControl Target { get { return NavigatableControl; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_dirty) Rebuild();
        }

        void Rebuild()
        {
            _dirty = false;
            SuspendLayout();
            foreach (Control c in Controls) c.Dispose();
            Controls.Clear();
            int x = 0;
            foreach (NavigatorButtonBase b in _buttons.All())
            {
                if (!b.Visible) continue;
                NavigatorButtonBase nb = b;
                // A button's Enabled is only the value the program gave it, whereas DevExpress's
                // navigator also turns buttons on and off by the target's state, for example First
                // and Prev on the first record.
                var btn = new Button { FlatStyle = FlatStyle.Flat, TabStop = false, Enabled = b.Enabled, Top = 1, Left = x, Height = Height - 2 };
                Image img = null;
                if (b.ButtonType == NavigatorButtonType.Custom && _buttons.ImageList != null && b.ImageIndex >= 0 && b.ImageIndex < _buttons.ImageList.Images.Count)
                    img = _buttons.ImageList.Images[b.ImageIndex];
                if (img != null) { btn.Image = img; btn.Width = Math.Max(24, img.Width + 6); }
                else
                {
                    // Built-in buttons show their hint text, such as |< or +, painted as the face,
                    // while DevExpress shows arrow and edit images for them.
                    string face = b.ButtonType == NavigatorButtonType.Custom ? (string.IsNullOrEmpty(b.Hint) ? "#" + b.ImageIndex : b.Hint) : b.Hint;
                    btn.Width = Math.Max(24, TextRenderer.MeasureText(face, Font).Width + 16);
                    btn.Paint += (s, e) =>
                    {
                        var c = (Control)s;
                        TextRenderer.DrawText(e.Graphics, face, c.Font, c.ClientRectangle, c.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.NoClipping);
                    };
                }
                if (ShowToolTips && !string.IsNullOrEmpty(b.Hint)) _toolTip.SetToolTip(btn, b.Hint);
                btn.Click += (s, e) => PerformButtonClick(nb);
                Controls.Add(btn);
                x += btn.Width + 1;
            }
            ResumeLayout();
        }

        /// <summary>Acts as a click on a navigator button.</summary>
        public void PerformButtonClick(NavigatorButtonBase button)
        {
            if (button == null || !button.Enabled) return;
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, e);
            if (!e.Handled && button.ButtonType != NavigatorButtonType.Custom && Target != null) Target.DoAction(button.ButtonType);
        }
    }
}

namespace DevExpress.XtraEditors.Calendar
{
    public class DateTimeChangedMarker { }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter { }
}

namespace DevExpress.XtraEditors.Customization
{
    public class CustomizationMarker { }
}
