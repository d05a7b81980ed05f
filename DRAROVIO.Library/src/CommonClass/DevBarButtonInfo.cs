/*
 * Wraps a DevExpress BarButtonItem as an IButtonInfo, so toolbar code can handle buttons without
 * the bar types. Name, Caption, Image, Tag and Enable read and write the wrapped item directly.
 * Authority, Index, BeginGroup, GroupName, IsLargeButton and ErrorOccurred live only in this
 * object. A click calls the supplied OnButtonClick with this wrapper, and any exception it throws
 * is shown through Msg.ShowException instead of propagating.
 */
using System;
using System.Drawing;
using DevExpress.XtraBars;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// ToolBar上的按钮
    /// </summary>
    public class DevBarButtonInfo : IButtonInfo
    {
        private BarButtonItem _btn;
        private OnButtonClick _clickEvent;
        private bool _beginGroup;
        private int _Authority;
        /// <summary>
        /// Stays -1 until a caller sets Index.
        /// </summary>
        private int _Index = -1;

        public DevBarButtonInfo(BarManager barManager, string name, string caption, ToolBarGroup group, Bitmap image, bool beginGroup, bool isLargeButton, OnButtonClick clickEvent)
        {
            _btn = new BarButtonItem(barManager, caption);
            _btn.Glyph = image;
            _btn.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            _btn.Name = name;
            _beginGroup = beginGroup;
            _clickEvent = clickEvent;
            _btn.ItemClick += new ItemClickEventHandler(OnBarItemClick);

            // GroupName keeps only the enum member's name as a string, so later grouping compares
            // names.
            this.GroupName = group.ToString();
            this.IsLargeButton = isLargeButton;
        }

        private void OnBarItemClick(Object sender, ItemClickEventArgs e)
        {
            try
            {
                // A null clickEvent makes a click do nothing.
                if (_clickEvent != null) _clickEvent(this);
            }
            catch (Exception ex)
            {
                DRAROVIO.Common.Msg.ShowException(ex);
            }
        }

        public string Name { get { return _btn.Name; } set { _btn.Name = value; } }

        public int Authority { get { return _Authority; } set { _Authority = value; } }

        public string Caption { get { return _btn.Caption; } set { _btn.Caption = value; } }

        public Image Image { get { return _btn.Glyph; } set { _btn.Glyph = value; } }

        public object Button { get { return _btn; } }

        public object Tag { get { return _btn.Tag; } set { _btn.Tag = value; } }

        public int Index { get { return _Index; } set { _Index = value; } }

        public bool Enable { get { return _btn.Enabled; } set { _btn.Enabled = value; } }

        /// <summary>
        /// BeginGroup is only stored here, and this class never passes it to the bar item.
        /// </summary>
        public bool BeginGroup { get { return _beginGroup; } set { _beginGroup = value; } }

        public bool ErrorOccurred { get; set; }

        public string GroupName { get; set; }

        public bool IsLargeButton { get; set; }
    }
}
