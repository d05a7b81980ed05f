/*
 * Places plug-in toolbar buttons on a DevExpress ribbon page. RegisteButton first removes
 * everything a previous call added, then puts each button in one of two places. A button with no
 * group name goes into a default group, created on demand. Any other button goes into the group of
 * that name found on the ribbon, or into a new group inserted at a position derived from
 * ToolBarGroup enum order. Groups created here carry GROUP_TAG, and links added to existing groups
 * are recorded in _RegistedLinks, so the next clear can find and remove both. CreateButton and
 * CreateListButton build IButtonInfo wrappers on the ribbon's BarManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DRAROVIO.Common;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 专门用于向本系统的工具栏添加预设按钮的代码定义
    /// </summary>
    public class DevRibbonRegister : IToolbarRegister, IDisposable
    {
        private Form _Owner;
        private RibbonControl _RibbonControl;
        private RibbonPage _RibbonPage;
        private RibbonPageGroup _RibbonDefaultPageGroup;
        /// <summary>
        /// Pairs each link added to a group this class did not create with that group.
        /// ClearRegistedButtons can then remove just those links and leave the group itself on the
        /// page.
        /// </summary>
        private List<KeyValuePair<RibbonPageGroup, DevExpress.XtraBars.BarItemLink>> _RegistedLinks = new List<KeyValuePair<RibbonPageGroup, DevExpress.XtraBars.BarItemLink>>();
        /// <summary>
        /// defaultGroup may be null; the default group is then created the first time a button
        /// arrives with no group name.
        /// </summary>
        public DevRibbonRegister(Form owner, RibbonControl ribbonControl, RibbonPage ribbonPage, RibbonPageGroup defaultGroup)
        {
            _Owner = owner;
            _RibbonControl = ribbonControl;
            _RibbonPage = ribbonPage;
            _RibbonDefaultPageGroup = defaultGroup;
        }

        #region IToolbarRegister 成员  插件专用,也就是说将外部的PlugsIn中各个类中定义的功能按钮加入到工具栏中去
        /// <summary>
        /// 向系统的Ribbon工具栏上动态增加按钮
        /// 按照顺序从左到右添加按钮
        /// </summary>
        /// <param name="buttons"></param>
        public void RegisteButton(System.Collections.IList buttons)
        {
            // Clearing first means registering the same list twice leaves one set of links rather
            // than duplicates.
            this.ClearRegistedButtons();

            foreach (IButtonInfo btn in buttons)
            {
                // Each button's Button must be a DevExpress BarItem, as built by CreateButton or
                // CreateListButton, since the cast result is used without a check.
                DevExpress.XtraBars.BarItem b = btn.Button as DevExpress.XtraBars.BarItem;
                b.RibbonStyle = btn.IsLargeButton ? RibbonItemStyles.Large : RibbonItemStyles.Default;

                if (string.IsNullOrEmpty(btn.GroupName))
                {
                    if (_RibbonDefaultPageGroup == null)
                    {
                        CreateDefaultPageGroup();
                    }
                    // Links in the default group are not recorded in _RegistedLinks; the clear
                    // step empties that group's ItemLinks as a whole.
                    _RibbonDefaultPageGroup.ItemLinks.Add(b);
                }
                else
                {
                    //使用PlugIn的功能按钮必须获取功能组
                    //功能组列表中，“预设功能组”是系统唯一保留的，不能供PlugIn模块设置按钮。
                    //当PlugIn模块发现功能组没有存在时则创建功能组
                    //当多个PlugIn模块使用同一个新建功能组时则添加到此功能组中
                    RibbonPageGroup group = _RibbonControl.GetGroupByName(btn.GroupName);
                    // An existing group is reused, so several plug-ins naming the same group share
                    // it; only the link is recorded, so that group is kept on the next clear.
                    if (group != null)
                    {
                        _RegistedLinks.Add(new KeyValuePair<RibbonPageGroup, DevExpress.XtraBars.BarItemLink>(group, group.ItemLinks.Add(b)));
                    }
                    else
                    {
                        //如指定的功能组不存在，则创建并添加一个新的功能组
                        RibbonPageGroup newGroup = new RibbonPageGroup(btn.GroupName);
                        newGroup.ShowCaptionButton = false;
                        newGroup.AllowMinimize = false;
                        newGroup.Tag = GROUP_TAG;
                        newGroup.Name = btn.GroupName;
                        newGroup.ItemLinks.Add(b);
                        //获取新的Goup应当插入到Page的哪个位置（Index）
                        ToolBarGroup tbg = (ToolBarGroup)Enum.Parse(typeof(ToolBarGroup), btn.GroupName);
                        int index = GetGroupIndex(_RibbonPage, tbg);
                        // Links in new groups are not recorded individually; the whole group is
                        // removed by its GROUP_TAG on the next clear.
                        _RibbonPage.Groups.Insert(index, newGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a ribbon group's Name back to its ToolBarGroup value as an int. A name that doesn't
        /// parse, such as the default group's, yields 0.
        /// </summary>
        private int GetGroupEnumID(string groupName)
        {
            ToolBarGroup tbg;

            if (Enum.TryParse<ToolBarGroup>(groupName, out tbg))
            {
                return (int)tbg;
            }

            return default(int);
        }

        /// <summary>
        /// Returns the insertion index for a new group: one past the group whose enum value is the
        /// largest value below the target. If no group is below the target, minIndex stays -1 and
        /// the result is 0, so the new group goes first. The comparison is strict, so the first of
        /// several equal values wins.
        /// </summary>
        private int GetGroupIndex(RibbonPage ribbonPage, ToolBarGroup group)
        {
            int groupID = (int)group;
            int minValue = -1;
            int minIndex = -1;
            int currIndex = -1;

            foreach (RibbonPageGroup pGroup in ribbonPage.Groups)
            {
                currIndex++;
                int currGroupID = GetGroupEnumID(pGroup.Name);

                // Finds the largest enum value below the target among the page's groups. With
                // groups of values 0 and 2 and a target of 3, minValue becomes 2 and the result is
                // the position right after that group.
                if (currGroupID < groupID && currGroupID > minValue)
                {
                    minValue = currGroupID;
                    minIndex = currIndex;
                }
            }

            return minIndex + 1;
        }

        /// <summary>
        /// 创建预设功能组，用于放置没有定义GroupName值的按钮
        /// </summary>
        private void CreateDefaultPageGroup()
        {
            // GROUP_DEF serves as caption, Name and Text. GROUP_TAG marks the group so
            // ClearRegistedButtons removes it like any other group created here.
            _RibbonDefaultPageGroup = new RibbonPageGroup(GROUP_DEF);
            _RibbonDefaultPageGroup.ShowCaptionButton = false;
            _RibbonDefaultPageGroup.AllowMinimize = false;
            _RibbonDefaultPageGroup.Tag = GROUP_TAG;
            _RibbonDefaultPageGroup.Name = GROUP_DEF;
            _RibbonDefaultPageGroup.Text = GROUP_DEF;
            // Appended at the end of the page, after any groups already there.
            _RibbonPage.Groups.Add(_RibbonDefaultPageGroup);
        }

        /// <summary>
        /// 清除以前注册过的按钮事件定义
        /// </summary>
        private void ClearRegistedButtons()
        {
            if (_RibbonDefaultPageGroup != null)
            {
                _RibbonDefaultPageGroup.ItemLinks.Clear();
            }
            foreach (KeyValuePair<RibbonPageGroup, DevExpress.XtraBars.BarItemLink> pair in _RegistedLinks)
            {
                pair.Key.ItemLinks.Remove(pair.Value);
            }
            _RegistedLinks.Clear();

            // Tagged groups are gathered first and removed afterwards, because removing from
            // _RibbonPage.Groups while enumerating it would invalidate the enumerator.
            List<RibbonPageGroup> removeList = new List<RibbonPageGroup>();
            foreach (RibbonPageGroup group in _RibbonPage.Groups)
            {
                // Only groups carrying GROUP_TAG were created by this class; groups the form
                // supplied stay on the page.
                if (ConvertEx.ToString(group.Tag) == GROUP_TAG)
                {
                    removeList.Add(group);
                }
            }
            for (int i = 0; i <= removeList.Count - 1; i++)
            {
                _RibbonPage.Groups.Remove(removeList[i]);
            }
            // A default group created here carries the tag, so it has just been removed and the
            // field is reset for the next button with no group name to recreate it. A default
            // group passed in untagged is only emptied.
            if (removeList.Contains(_RibbonDefaultPageGroup))
            {
                _RibbonDefaultPageGroup = null;
            }
        }

        /// <summary>
        /// 功能Group的Tag属性定义
        /// </summary>
        public const string GROUP_TAG = "功能组动态创建";
        /// <summary>
        /// 预设功能组的组名称
        /// </summary>
        public const string GROUP_DEF = "预设功能组";

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
        }

        #endregion


        #region IToolbarRegister 成员


        public IButtonInfo CreateSeperator()
        {
            return null;
        }

        public IButtonInfo CreateButton(string name, string caption, ToolBarGroup group, Bitmap image, Size size, bool beginGroup, bool isLargeButton, OnButtonClick clickEvent)
        {
            // The ribbon's BarManager is passed in so the new item belongs to the same manager as
            // the ribbon it will be linked into.
            return new DevBarButtonInfo(_RibbonControl.Manager, name, caption, group, image, beginGroup, isLargeButton, clickEvent);
        }

        public IButtonInfo CreateListButton(string name, string caption, ToolBarGroup group, Bitmap image, Size size, bool beginGroup, bool isLargeButton, OnButtonClick clickEvent, List<IButtonInfo> subItems)
        {
            // The drop-down item is likewise created on the ribbon's BarManager, next to the child
            // buttons it links.
            return new DevBarListButton(_RibbonControl.Manager, name, caption, group, beginGroup, isLargeButton, image, clickEvent, subItems);
        }

        #endregion
    }
}
