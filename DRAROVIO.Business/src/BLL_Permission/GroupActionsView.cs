/*
 * Shows, read-only, the menus and actions granted to one group as a tree, reusing the role tree's
 * building helpers. The two-argument InitTree must run first: it loads the group's rows, which the
 * one-argument override needs and throws without. Only menus that have a row in the group data
 * become nodes. A menu's action nodes come from the Actions mask on that group row rather than
 * from the menu row. View mode is switched on in the constructor, after the base constructor has
 * set it off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	/// <summary>
	/// GroupActionsView 的摘要说明。
	/// </summary>
	public class GroupActionsView : RoleActionsView
	{
		private DataTable _GroupActions;
		public GroupActionsView(TreeView tree):base(tree)
		{
			this._OnViewMode = true;			
		}

		/// <summary>
		/// 界面设置权限后，需要调用权限树来遍历设置权限！
		/// </summary>
		/// <param name="rootValue"></param>
		public void InitTree(string rootValue, string groupCode)
		{
			this._GroupActions = (new bllPermission()).GetGroupActions(groupCode);
			this.InitTree(rootValue);		
		}

		public override void InitTree(string rootValue)
		{
			// Null means the group rows were never loaded, so calling this overload on its own
			// fails.
			if (this._GroupActions == null)
			{
				throw new Exception("无法获取组的权限！");
			}
			this._OnInitTree = true;
			this._Tree.Nodes.Clear();
			this._Tree.BeginUpdate();
			DataRow[] rows = this.GetRows(rootValue);
			bool roleIsAdmin = Loginer.CurrentUser.IsAdmin();
			string menuName;
			DataRow[] childs;
			foreach(DataRow row in rows)
			{
				menuName = row[tb_MyMenu.MenuName].ToString();
				// A root menu with no group row is skipped together with its whole subtree.
				if (GetGroupExistedMenu(menuName) == null)
				{
					continue;
				}
				
				TreeNode rootNode = this.DataRow2NodeHandler(row, this._Tree, null);
				rootNode.ImageIndex = 0;
				rootNode.SelectedImageIndex = 0;

				RoleActionNodeTag tag = new RoleActionNodeTag();
				tag.MenuData = row;
				tag.MenuName = menuName;
				tag.RoleActionData = null;
				rootNode.Tag = tag;

				childs = this.GetRows(menuName);
				if(childs.Length > 0)
				{
					this.InitTreeChild(childs, rootNode);
				}									
			}
			// When nothing was granted, the tree gets one untagged message node instead of staying
			// empty.
			if (this._Tree.Nodes.Count == 0)
			{
				this._Tree.Nodes.Add("该组未定义权限！");
			}
			this._Tree.EndUpdate();
			this._OnInitTree = false;
		}

		private DataRow GetGroupExistedMenu(string menuName)
		{
			DataRow[] rows = this._GroupActions.Select(tb_MyMenu.MenuName + "='" + menuName +"'");
			if (rows.Length == 0)
			{
				return null;
			}
			return rows[0];
		}

		protected override void InitTreeChild(DataRow[] childs, TreeNode parentNode)
		{
			bool roleIsAdmin = Loginer.CurrentUser.IsAdmin();
			string menuName;
			foreach(DataRow row in childs)
			{
				string parentMenu = row[tb_MyMenu.ParentMenuName].ToString();
				menuName = row[tb_MyMenu.MenuName].ToString();
				// A child menu absent from the group data is skipped with its subtree, so a
				// granted submenu under an ungranted one never shows.
				DataRow menuRow = this.GetGroupExistedMenu(menuName);
				if (menuRow != null)
				{				
					TreeNode current = this.DataRow2NodeHandler(row, this._Tree, parentNode);
					RoleActionNodeTag tag = new RoleActionNodeTag();
					tag.MenuData = row;
					tag.MenuName = menuName;
					tag.RoleActionData = null;
					current.Tag = tag;
					int actions = menuRow == null ? 0 : ConvertEx.ToInt(menuRow[tb_MyMenu.Actions]);
					if(actions > 0)
					{
						current.ImageIndex = 1;
						current.SelectedImageIndex = 1;
						this.InitAction(actions, menuName, current);
					}
					else
					{
						current.ImageIndex = 3;
						current.SelectedImageIndex = 3;
					}
					childs = this.GetRows(menuName);
					if(childs.Length > 0)
					{
						this.InitTreeChild(childs, current);
					}
			}
			}
		}

		protected override void InitAction(int actions, string menuName, TreeNode node)
		{
			bool roleIsAdmin = Loginer.CurrentUser.IsAdmin();
			foreach(DataRow actionRow in this._Actions.Rows)
			{
				int actionValue = ConvertEx.ToInt(actionRow[tb_MyActions.ActionValue]);//行为值
				if(actionValue == 0)continue;							
				// An action is listed when all its bits lie in the group mask; with a mask of 5,
				// value 4 passes (4 & 5 = 4) but value 2 does not (2 & 5 = 0).
				if((actionValue & actions) == actionValue)
				{
						string actionName =  ConvertEx.ToString(actionRow[tb_MyActions.ActionName]);//标签名字	
						DataRow tagRow = this.GetCustomTagName(menuName, actionValue);
						if(tagRow != null)
						{
							actionName = ConvertEx.ToString(tagRow[tb_MyFormTagName.TagName]);
						}
						TreeNode child = new TreeNode(actionName, 0, 0);
						child.ImageIndex = 2;
						child.SelectedImageIndex = 2;
						ActionNodeTag tag = new ActionNodeTag(actionValue);
						tag.TagMenuName = menuName;
						tag.TagNameDataRow = tagRow;
						tag.TagNameOld = actionName;
						child.Tag = tag;
						node.Nodes.Add(child);
				}
			}
		}
	}
}
