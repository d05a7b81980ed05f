/*
 * Lists DevExpress skins and applies the one chosen across the application. LoadSkinList fills a
 * ribbon container with one check item per registered skin and ticks the skin saved in
 * SystemSettings. It keeps that container in a static field so that a click can untick the other
 * items. SetSkin asks each open IFormBase form to switch skin, then saves the name as the current
 * user's setting.
 */
using System;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DRAROVIO.Business;
using DRAROVIO.Core;

namespace DRAROVIO.Library.CommonClass
{
    public class SkinTools
    {
        /// <summary>
        /// Being static, this keeps in step only the list from the most recent LoadSkinList call.
        /// </summary>
        private static BarLinkContainerItem _CurrentRibbonSkinList;

        public static void LoadSkinList(BarLinkContainerItem owner)
        {
            _CurrentRibbonSkinList = owner;
            // Clearing first stops a reload from duplicating the entries.
            owner.ItemLinks.Clear();
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                BarCheckItem checkitem = new BarCheckItem(owner.Manager);
                checkitem.Caption = skin.SkinName;
                checkitem.Checked = skin.SkinName == SystemSettings.Current.SkinName;
                checkitem.ItemClick += new ItemClickEventHandler(OnSetSkinClick);
                owner.ItemLinks.Add(checkitem);
            }
        }

        private static void OnSetSkinClick(Object sender, ItemClickEventArgs e)
        {
            // The caption is the skin name, as set in LoadSkinList.
            SetSkin(e.Item.Caption);
            if (_CurrentRibbonSkinList != null)
            {
                // Every check item in the stored list is unticked before the clicked one is
                // ticked, so exactly one stays checked.
                foreach (BarItemLink link in _CurrentRibbonSkinList.ItemLinks)
                {
                    if (link.Item is BarCheckItem)
                    {
                        (link.Item as BarCheckItem).Checked = false;
                    }
                }
            }
            (e.Item as BarCheckItem).Checked = true;
        }

        /// <summary>
        /// 在登录界面、系统启动界面上加载皮肤
        /// </summary>
        /// <param name="owner"></param>
        public static void LoadSkin(ComboBoxEdit owner)
        {
            // Only the names are added here; no handler or current selection is set on the combo
            // box.
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                owner.Properties.Items.Add(skin.SkinName);
            }
        }

        private static void owner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBoxEdit).SelectedItem != null)
            {
                SetSkin((sender as ComboBoxEdit).SelectedItem.ToString());
            }
        }

        public static void SetSkin(string skinName)
        {
            for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
            {
                System.Windows.Forms.Form BaseForm = System.Windows.Forms.Application.OpenForms[i];
                if (BaseForm is IFormBase)
                {
                    (BaseForm as IFormBase).SetSkin(skinName);
                }
            }
            // The choice is saved after all open forms have switched, under the user setting key
            // SkinName.
            CommonData.PostUserSettings(Loginer.CurrentUser, "SkinName", skinName); //更换皮肤添加到数据库
        }
    }
}
