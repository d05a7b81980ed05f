/*
 * Wraps a DevExpress BarSubItem as a drop-down toolbar entry that satisfies IButtonInfo. The
 * constructor builds the sub item on the given BarManager, links each child button's underlying
 * BarButtonItem under it, and keeps the children in SubButtons. It also routes the item's click to
 * the supplied callback. Name, Caption, Tag and Enable read and write the wrapped item directly.
 * Authority, Index, BeginGroup, ErrorOccurred, GroupName and IsLargeButton are held only in this
 * object, for whatever code places the button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraBars;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// ToolBar上的button
    /// </summary>
    public class DevBarListButton : IButtonInfo
    {
        /// <summary>
        /// This is the DevExpress item exposed through Button; DevRibbonRegister casts it to
        /// BarItem to add it to a ribbon group.
        /// </summary>
        private BarSubItem _btn;
        private OnButtonClick _clickEvent;
        private bool _beginGroup;
        List<IButtonInfo> _SubButtons;

        int _Authority;

        /// <summary>
        /// subItems is enumerated with no null check, so a drop-down with no children needs an
        /// empty list.
        /// </summary>
        public DevBarListButton(BarManager barManager, string name, string caption, ToolBarGroup group, bool beginGroup, bool isLargeButton, Image image, OnButtonClick clickEvent, List<IButtonInfo> subItems)
        {
            _SubButtons = new List<IButtonInfo>();

            _btn = new BarSubItem(barManager, caption);
            _btn.Glyph = image;
            _btn.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            _btn.Name = name;
            _beginGroup = beginGroup;
            _clickEvent = clickEvent;
            _btn.ItemClick += new ItemClickEventHandler(OnBarItemClick);

            // GroupName holds the ToolBarGroup member's name as text; DevRibbonRegister parses it
            // back with Enum.Parse when it has to create and place a new ribbon group.
            this.GroupName = group.ToString();
            this.IsLargeButton = isLargeButton;

            foreach (IButtonInfo item in subItems)
            {
                _SubButtons.Add(item);
                // The as-cast yields null when a child's Button is not a BarButtonItem, so
                // children are expected to be built as plain bar buttons.
                _btn.ItemLinks.Add(item.Button as BarButtonItem);
            }
        }

        public List<IButtonInfo> SubButtons
        {
            get
            {
                return _SubButtons;
            }
        }

        private void OnBarItemClick(Object sender, ItemClickEventArgs e)
        {
            try
            {
                // The callback receives this wrapper rather than the DevExpress item, so a handler
                // can reach Tag, Authority and SubButtons.
                if (_clickEvent != null) _clickEvent(this);
            }
            catch (Exception ex)
            {
                // Any exception from the callback is shown through Msg.ShowException instead of
                // propagating out of the DevExpress click event.
                DRAROVIO.Common.Msg.ShowException(ex);
            }
        }

        #region ICommandInfo 成员

        public string Name
        {
            get
            {
                return _btn.Name;
            }
            set
            {
                _btn.Name = value;
            }
        }

        public int Authority
        {
            get
            {
                return _Authority;
            }
            set
            {
                _Authority = value;
            }
        }

        public string Caption
        {
            get
            {
                return _btn.Caption;
            }
            set
            {
                _btn.Caption = value;
            }
        }

        public System.Drawing.Image Image
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public object Button
        {
            get
            {
                return _btn;
            }
        }

        public object Tag
        {
            get
            {
                return _btn.Tag;
            }
            set
            {
                _btn.Tag = value;
            }
        }

        /// <summary>
        /// Stays -1 until a caller assigns a position.
        /// </summary>
        private int _Index = -1;
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }

        public bool Enable
        {
            get
            {
                return _btn.Enabled;
            }
            set
            {
                _btn.Enabled = value;
            }
        }

        public bool BeginGroup
        {
            get
            {
                return _beginGroup;
            }
            set
            {
                _beginGroup = value;
            }
        }
        bool _ErrorOccurred;
        public bool ErrorOccurred
        {
            get
            {
                return _ErrorOccurred;
            }
            set
            {
                _ErrorOccurred = value;
            }
        }

        public string GroupName { get; set; }

        public bool IsLargeButton { get; set; }

        #endregion
    }
}
