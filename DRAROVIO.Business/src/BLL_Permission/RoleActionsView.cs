/*
 * Builds a checkable permission tree from menu and action tables and turns the user's checks into
 * insert, update and delete rows for one role's role-action data. Callers supply the menu, action
 * and tag-name tables, build the tree with InitTree, then set CurrentRoleID and call
 * ShowRoleActions, which loads the role's rows and checks the matching nodes. GetChanges then
 * walks the tree to bring those rows in line with the checks and returns what is pending. Menu
 * nodes carry a RoleActionNodeTag holding the menu row and the role row; action nodes carry an
 * ActionNodeTag holding one action value. PostChanges separately saves edits to the menu, module,
 * action and tag-name tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;
using DRAROVIO.Interfaces;

namespace DRAROVIO.Business.BLL_Permission
{
	/// <summary>
	/// RoleActionsView 的摘要说明。
	/// </summary>
	public class RoleActionsView
	{
		protected string			_CurrentRoleID = null;
		protected DataTable			_MenuData = null;
		protected DataTable			_RoleData = null;
		protected DataTable			_ModuleData = null;
		protected DataTable			_Actions= null;
		protected DataTable			_MyFormTagName = null;
		/// <summary>
		/// Loaded only by ShowRoleActions; CreateRoleActionData and GetChanges need it set first.
		/// </summary>
		protected DataTable			_RoleActionData = null;
		protected TreeView			_Tree;
		protected bool				_OnInitTree = false;
		protected bool				_OnViewMode = false;
		private bool				_IsCreatedTree = false;
		/// <summary>
		/// Data-layer access created once in the constructor and used to load role actions and tag
		/// names.
		/// </summary>
		protected IBridge_Permission _PermissionBridge = null;
		#region 属性封装
		public bool IsCreatedTree
		{
			set
			{
                _IsCreatedTree = value;
			}
			get
			{
				return _IsCreatedTree;
			}
		}
		public bool OnInitTree
		{
			get
			{
				return _OnInitTree;
			}
		}

		/// <summary>
		/// 查看用户被授予的权限时，OnViewMode为True，其它情况为False。
		/// </summary>
		public bool OnViewMode
		{
			get{return _OnViewMode;}
			set{_OnViewMode = value;}
		}
		#endregion

		public RoleActionsView(TreeView tree)		
		{
			this._OnViewMode = false;
			this._Tree = tree;
			this._PermissionBridge = this.CreateBridge();
		}

		/// <summary>
		/// Only the direct ADO mode is supported; any other setting throws, so constructing the
		/// view fails in that case.
		/// </summary>
		private IBridge_Permission CreateBridge()
		{
			if(BridgeFactory.IsADODirect)
			{
				return new dalPermission(Loginer.CurrentUser);
			}
			else
			{
				throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
			}
		}

		public DataTable MenuData
		{set{_MenuData = value;} get{return _MenuData;}}

		public DataTable RoleData
		{set{_RoleData = value;} get{return _RoleData;}}

		public DataTable ActionCustomNameData
		{set{_MyFormTagName = value;} get{return _MyFormTagName;}}

		public DataTable ActionsData
		{set{_Actions = value;} get{return _Actions;}}

		public DataTable ModuleData
		{set{_ModuleData = value;} get{return _ModuleData;}}

		public DataTable RoleActionData
		{get{return _RoleActionData;}}

		public string CurrentRoleID
		{
			set{this._CurrentRoleID = value;}
			get{return this._CurrentRoleID;}
		}

		#region 刷新管理界面
		/// <summary>
		/// Reloads only the custom action names read by GetCustomTagName; the other tables keep
		/// their current contents.
		/// </summary>
		public void RefreshRoleRelatedData()
		{
			this._MyFormTagName	= this._PermissionBridge.GetFormTagName();
		}
		#endregion

		#region 权限树操作
		/// <summary>
		/// Tree的BeforeCheck事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTreeAuthorityBeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			// Programmatic check changes arrive with TreeViewAction.Unknown and pass, so only
			// mouse or keyboard checks are blocked in view mode.
			if(this._OnViewMode && e.Action != TreeViewAction.Unknown)
			{
				e.Cancel = true;
			}				
		}
		/// <summary>
		/// Tree的AfterCheck事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTreeAuthorityAfterCheck(object sender, TreeViewEventArgs e)
		{
			// Only user actions cascade: checking ticks all descendants and ancestors, and
			// unchecking clears descendants and clears the parent when none of its children stays
			// checked. The Checked changes made here raise AfterCheck again with an Unknown
			// action, so those calls run only the tag handling below.
			if(e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
			{
				if(e.Node.Checked)
				{
					this.TreeNodeSelectedChild(e.Node, true);
					this.TreeNodeParentSelected(e.Node, true);
				}
				else if(e.Node.Checked == false)
				{
					this.TreeNodeSelectedChild(e.Node, false);
					this.TreeNodeChildsUnSelected(e.Node);
				}
			}

			//以下处理为了兼容老权限算法!
			if(e.Node.Tag is ActionNodeTag)//处理功能权限结点的父结点
			{
				ActionNodeTag tag = e.Node.Tag as ActionNodeTag;
				// An action node's parent is a menu node, whose row gets the sum of its checked
				// action children; for checked children 1 and 4 the row's Actions becomes 5.
				RoleActionNodeTag parentTag = e.Node.Parent.Tag as RoleActionNodeTag;
				if(parentTag.RoleActionData == null)
				{
					parentTag.RoleActionData = this.CreateRoleActionData(_CurrentRoleID, parentTag.MenuName, 0);
				}
				int parentActions = GetActionsValue(e.Node.Parent);
				parentTag.RoleActionData[tb_MyRoleActions.Actions] = parentActions;
			}
			if(e.Node.Tag is RoleActionNodeTag)//处理菜单权限结点
			{				
				RoleActionNodeTag tag = e.Node.Tag as RoleActionNodeTag;
				if(e.Node.Checked)					
				{
					if(tag.RoleActionData == null)
					{
						tag.RoleActionData = this.CreateRoleActionData(_CurrentRoleID, tag.MenuName, 0);
					}
					// Rechecking a node flagged Deleted just clears the flag and keeps its
					// existing row.
					if(tag.Deleted)
					{
						tag.Deleted = false;
						return;
					}
				}
				else
				{
					if(tag.RoleActionData != null)
					{
						// A row added during this session is removed from the table outright, so
						// it yields no change, and the tag drops it; a stored row is only flagged
						// here and is deleted later by BuildNodeData.
						if(tag.RoleActionData.RowState == DataRowState.Added)
						{
							tag.RoleActionData.Table.Rows.Remove(tag.RoleActionData);
							tag.RoleActionData = null;
							return;
						}
						tag.Deleted = true;
					}
				}
			}

		}
		/// <summary>
		/// 获取所有书写变化的RoleActionData
		/// </summary>
		/// <returns></returns>
		public DataTable GetChanges()
		{
			// Brings the rows in line with the current checks before reading changes; the result
			// is null when nothing differs from the loaded state.
			foreach(TreeNode node in this._Tree.Nodes)
			{
				BuildNodeData(node);
			}
			return _RoleActionData.GetChanges();
		}
		/// <summary>
		/// 递归方式创建对应树结果所需的RoleActionData
		/// </summary>
		/// <param name="node"></param>
		private void BuildNodeData(TreeNode node)
		{
			if(node == null)return;
			if(node.Tag == null)return;
			//以下处理为了兼容老权限算法!
			if(node.Tag is ActionNodeTag)//处理功能权限结点的父结点
            {
				ActionNodeTag tag = node.Tag as ActionNodeTag;
				RoleActionNodeTag parentTag = node.Parent.Tag as RoleActionNodeTag;
				// A parent row is created only if the parent menu is checked; when no action child
				// is checked the sum is zero and the parent's row is deleted.
				if(parentTag.RoleActionData == null && node.Parent.Checked)
				{
					parentTag.RoleActionData = this.CreateRoleActionData(_CurrentRoleID, parentTag.MenuName, 0);
				}
				if(parentTag.RoleActionData != null)
				{
					int parentActions = GetActionsValue(node.Parent);
					if(parentActions > 0 && parentTag.RoleActionData.RowState != DataRowState.Deleted)
					{
						parentTag.RoleActionData[tb_MyRoleActions.Actions] = parentActions;
					}
					else
					{
						parentTag.RoleActionData.Delete();
					}
				}
			}
			//以下处理菜单权限结点
			if(node.Tag is RoleActionNodeTag)
			{
				RoleActionNodeTag tag = node.Tag as RoleActionNodeTag;
				if(node.Checked)
				{
					if(tag.RoleActionData == null)
					{
						tag.RoleActionData = this.CreateRoleActionData(_CurrentRoleID, tag.MenuName, 0);
					}
				}
				else
				{
					if(tag.RoleActionData != null)
					{
						// Unsaved rows are dropped from the table so they produce no change;
						// stored rows are marked for deletion.
						if(tag.RoleActionData.RowState == DataRowState.Added)
						{
							tag.RoleActionData.Table.Rows.Remove(tag.RoleActionData);
						}
						else
						{
							tag.RoleActionData.Delete();
						}		
					}
				}
			}
			// Children are visited after their parent's own row is settled, so an action child can
			// still delete the row its checked parent just ensured.
			if(node.Nodes.Count > 0)
			{
				foreach(TreeNode child in node.Nodes)
				{
					this.BuildNodeData(child);
				}
			}
        }
		/// <summary>
		/// 计算actions值
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private int GetActionsValue(TreeNode node)
		{
			// Adds the values of checked action children, which equals their bitwise union when
			// each value is a distinct bit, e.g. checked 2 and 8 give 10. Unchecked and untagged
			// children are ignored, and a node with none gives 0.
			int value = 0;
			foreach(TreeNode child in node.Nodes)
			{
				if(child.Checked == false)continue;
				if(child.Tag == null)continue;
				if(child.Tag is ActionNodeTag)
				{
					value += (child.Tag as ActionNodeTag).ActionValue;
				}
			}
			return value;
		}

		/// <summary>
		/// 创建一个新的roleAction行
		/// </summary>
		/// <param name="roleID"></param>
		/// <param name="menuName"></param>
		/// <param name="actions"></param>
		/// <returns></returns>
		private DataRow CreateRoleActionData(string roleID, string menuName, int actions)
		{
			// The row joins the role-action table at once in Added state.
			DataRow newRow = this._RoleActionData.NewRow();
			newRow[tb_MyRoleActions.DataSetID] = Loginer.CurrentUser.DBID;
			newRow[tb_MyRoleActions.RoleID]	= roleID;
			newRow[tb_MyRoleActions.MenuName] = menuName;
			newRow[tb_MyRoleActions.Actions] = actions;
			this._RoleActionData.Rows.Add(newRow);
			return newRow;
		}

		/// <summary>
		/// 选中或取消所有子结点
		/// </summary>
		/// <param name="thChild">子结点</param>
		/// <param name="isChecked">是否选中</param>
		public void TreeNodeSelectedChild(TreeNode thChild, bool isChecked)
		{
			// Recurses to every descendant; each assignment raises AfterCheck while the handler is
			// attached.
			foreach(TreeNode item in thChild.Nodes)
			{
				item.Checked = isChecked;
				TreeNodeSelectedChild(item, isChecked);
			}
		}
		/// <summary>
		/// 选中父结点
		/// </summary>
		/// <param name="tnChild">子结点</param>
		/// <param name="isChecked">是否选中</param>
		private void TreeNodeParentSelected(TreeNode tnChild, bool isChecked)
		{
			// Walks up to the root, setting every ancestor; every caller passes true.
			if(tnChild.Parent != null)
			{
				tnChild.Parent.Checked = isChecked;
				TreeNodeParentSelected(tnChild.Parent, isChecked);
			}
		}
		/// <summary>
		/// 兄弟结点都未选中时取消父结点
		/// </summary>
		/// <param name="tnChild"></param>
		private void TreeNodeChildsUnSelected(TreeNode tnChild)
		{
			// Looks at one level only: the parent is cleared when all its children are unchecked,
			// and the grandparent is left as it was.
			if(tnChild.Parent == null)return;
			foreach(TreeNode item in tnChild.Parent.Nodes)
			{
				if(item.Checked)
				{
					return;
				}
			}
			tnChild.Parent.Checked = false;
		}
		#endregion

		#region 初始化权限树
		/// <summary>
		/// 创建一棵权限树:根据，当前的menuData构造出对应的树型结构
		/// </summary>
		/// <param name="rootValue"></param>
		public virtual void InitTree(string rootValue)
		{
			try
			{
                // Handlers are removed before clearing and rebuilding so node creation triggers no
                // cascade, and removing before re-adding in finally keeps repeated calls from
                // stacking subscriptions.
                this._OnInitTree = true;
				// Any call to this method ends view mode.
				this._OnViewMode = false;
				this._Tree.BeginUpdate();
				this._Tree.AfterCheck -= new TreeViewEventHandler(OnTreeAuthorityAfterCheck);
				this._Tree.BeforeCheck -= new TreeViewCancelEventHandler(OnTreeAuthorityBeforeCheck);
				this._Tree.Nodes.Clear();

				DataRow[] rows = this.GetRows(rootValue);
				DataRow[] childs;
				foreach(DataRow row in rows)
				{
					string parentMenu = row[tb_MyMenu.ParentMenuName].ToString();
					string menuName = row[tb_MyMenu.MenuName].ToString();
					TreeNode rootNode = this.DataRow2NodeHandler(row, this._Tree, null);
					rootNode.ImageIndex = 0;
					rootNode.SelectedImageIndex = 0;

					RoleActionNodeTag tag = new RoleActionNodeTag();
					tag.MenuData = row;
					tag.MenuName = menuName;
					tag.RoleActionData = null;
					rootNode.Tag = tag;
					childs = this.GetRows(menuName);
					// Root menus receive no action nodes even when their row has an Actions mask;
					// only InitTreeChild adds them.
					if(childs.Length > 0)
					{
						this.InitTreeChild(childs, rootNode);
                    }										
				}
                this._IsCreatedTree = true;
				this._OnInitTree = false;
			}
			finally
			{
				this._Tree.BeforeCheck += new TreeViewCancelEventHandler(OnTreeAuthorityBeforeCheck);			
				this._Tree.AfterCheck += new TreeViewEventHandler(OnTreeAuthorityAfterCheck);
				this._Tree.EndUpdate();
			}
		}

		/// <summary>
		/// 递归调用初始化权限树
		/// </summary>
		/// <param name="childs"></param>
		/// <param name="parentNode"></param>
		protected virtual void InitTreeChild(DataRow[] childs, TreeNode parentNode)
		{
			foreach(DataRow row in childs)
			{
				string parentMenu = row[tb_MyMenu.ParentMenuName].ToString();
				string menuName = row[tb_MyMenu.MenuName].ToString();
				TreeNode current = this.DataRow2NodeHandler(row, this._Tree, parentNode);
				RoleActionNodeTag tag = new RoleActionNodeTag();
				tag.MenuData = row;
				tag.MenuName = menuName;
				tag.RoleActionData = null;
				current.Tag = tag;
				// Image 1 marks a menu with an action mask and action children, image 3 one
				// without; action nodes use image 2 and roots image 0.
				int actions = ConvertEx.ToInt(row[tb_MyMenu.Actions]);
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
		/// <summary>
		/// 返回所有子级行
		/// </summary>
		/// <param name="parentMenuName"></param>
		/// <returns></returns>
		protected DataRow[] GetRows(String parentMenuName)
		{
			string filter;
			// A null or empty name selects top-level menus whose parent column is null or empty;
			// otherwise rows whose parent equals the name.
			if(string.IsNullOrEmpty(parentMenuName))
			{
				filter = string.Format("({0} IS NULL) OR ({1} ='')", tb_MyMenu.ParentMenuName, tb_MyMenu.ParentMenuName);
			}
			else
			{
				filter = string.Format("{0}='{1}'", tb_MyMenu.ParentMenuName, parentMenuName);
			}	
			return this._MenuData.Select(filter);
		}
		/// <summary>
		/// 把数据行转换成树结点
		/// </summary>
		/// <param name="row">数据行</param>
		/// <param name="tree">要操作的树</param>
		/// <param name="parentNode">父级结点</param>
		/// <returns></returns>
		protected TreeNode DataRow2NodeHandler(DataRow row, TreeView tree, TreeNode parentNode)
		{
			// The caption becomes the text, and the node is attached under parentNode or, when
			// that is null, at the tree's root level.
			TreeNode node = new TreeNode();
			node.Text = ConvertEx.ToString(row[tb_MyMenu.MenuCaption]);
            if(parentNode != null)
			{
				parentNode.Nodes.Add(node);
			}
			else
			{
				tree.Nodes.Add(node);
			}
			return node;
		}
		/// <summary>
		/// 初始化功能权限
		/// </summary>
		/// <param name="actions"></param>
		/// <param name="menuName"></param>
		/// <param name="node"></param>
		protected virtual void InitAction(int actions, string menuName, TreeNode node)
		{
			bool roleIsAdmin = Loginer.CurrentUser.IsAdmin();
			int myActions = actions;
			foreach(DataRow actionRow in this._Actions.Rows)
			{
				int actionValue = ConvertEx.ToInt(actionRow[tb_MyActions.ActionValue]);//行为值
				if(actionValue == 0)continue;							
				// An action is kept when all its bits lie in the mask, so mask 6 keeps 2 and 4 but
				// not 1.
				if((actionValue & actions) == actionValue)
				{
					if(roleIsAdmin || ((actionValue & myActions) == actionValue))
					{
						string actionName =  ConvertEx.ToString(actionRow[tb_MyActions.ActionName]);//标签名字	
						// A custom tag name for this menu and value, when present, replaces the
						// action's default name, and its row is stored on the tag.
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
		/// <summary>
		/// 获取用户自己定义过的名字
		/// </summary>
		/// <param name="menuName"></param>
		/// <param name="actionValue"></param>
		/// <returns></returns>
		protected DataRow GetCustomTagName(string menuName, int actionValue)
		{
			DataRow[] rows = this._MyFormTagName.Select("MenuName='"+menuName+"' AND TagValue="+actionValue.ToString());
			if(rows.Length == 0)return null;
			else return rows[0];
		}
		#endregion

		#region 获取权限
		/// <summary>
		/// 读取当前角色的权限并显示在权限树上
		/// </summary>
		public void ShowRoleActions()
		{
			// Only AfterCheck is detached while checks are set, so none of the cascade or row
			// logic runs; BeforeCheck stays attached but lets these programmatic changes through.
			this._OnInitTree = true;
			this._RoleActionData = this._PermissionBridge.GetRoleAction(this._CurrentRoleID);
			try
			{
				this._Tree.AfterCheck -= new TreeViewEventHandler(OnTreeAuthorityAfterCheck);				
				foreach(TreeNode node in this._Tree.Nodes)
				{
					RoleActionNodeTag tag = node.Tag as RoleActionNodeTag;
					//调用与菜单对应的权限信息
					DataRow row = GetRoleActionDataRow(this._CurrentRoleID, tag.MenuName);
					tag.RoleActionData = row;
					tag.Deleted = false;
					// A root is checked only when the role has a row for it, though a checked
					// descendant later forces it checked again through TreeNodeParentSelected.
					node.Checked = row != null;					
					if(node.Nodes.Count > 0)
					{						
						this.ShowRoleActionsChild(node);
                    }					
				}
			}
			catch(Exception ex)
			{
				// Any failure is shown to the user and swallowed; the finally block still restores
				// the handler and clears the init flag.
				Msg.ShowException(ex);
				return;
			}
			finally
			{
				this._Tree.AfterCheck += new TreeViewEventHandler(OnTreeAuthorityAfterCheck);
				this._OnInitTree = false;
			}
		}
		/// <summary>
		/// 获取权限行
		/// </summary>
		/// <param name="roleID"></param>
		/// <param name="menuName"></param>
		/// <returns></returns>
		private DataRow GetRoleActionDataRow(string roleID, string menuName)
		{
			DataRow[] rs = this._RoleActionData.Select("RoleID='"+roleID+"' AND MenuName='"+menuName+"'");
			if(rs.Length == 0)return null;
			return rs[0];
		}
		/// <summary>
		/// 显示子级菜单的权限
		/// </summary>
		/// <param name="node"></param>
		private void ShowRoleActionsChild(TreeNode node)
		{
			foreach(TreeNode child in node.Nodes)
			{
				RoleActionNodeTag tag = child.Tag as RoleActionNodeTag;
				// Action nodes carry no RoleActionNodeTag and are skipped here; ShowAction sets
				// their checks.
				if(tag == null)continue;
				//调用与菜单对应的权限信息
				DataRow row	= GetRoleActionDataRow(this._CurrentRoleID, tag.MenuName);
				tag.RoleActionData = row;
				tag.Deleted = false;
				child.Checked = row != null;
				//父级结点也选中
				if(child.Checked)this.TreeNodeParentSelected(child, true);
				// Action nodes come from the menu mask, so mask-bearing menus get their action
				// checks set, and submenus are then shown as well.
				if(ConvertEx.ToInt(tag.MenuData[tb_MyRoleActions.Actions]) > 0)
				{
					this.ShowAction(child, row);
				}			
				if(child.Nodes.Count > 0)
				{
					this.ShowRoleActionsChild(child);
				}								
			}
		}

		/// <summary>
		/// 显示功能权限
		/// </summary>
		/// <param name="node"></param>
		/// <param name="roleAction"></param>
		private void ShowAction(TreeNode node, DataRow roleAction)
		{
			if(node == null)return;
			int actions = 0;
			// 取得功能权限
			if(roleAction != null)
			{
				actions = int.Parse(roleAction[tb_MyRoleActions.Actions].ToString());
			}

			// With no role row the mask is 0 and every action node is unchecked; with mask 5,
			// action 4 is checked and action 2 is not.
			foreach(TreeNode actionNode in node.Nodes)
			{
				if(!(actionNode.Tag is ActionNodeTag))continue;
				if(actions != 0)
				{	
					int actionValue = (actionNode.Tag as ActionNodeTag).ActionValue;
					actionNode.Checked = ((actionValue & actions) == actionValue);
				}
				else
				{
					actionNode.Checked = false;
				}
			}
		}

		#endregion

		#region 缓存操作
		/// <summary>
		/// 数据是否已经存在缓存中
		/// </summary>
		/// <param name="cache"></param>
		/// <param name="keyValue"></param>
		/// <param name="keyName"></param>
		/// <param name="updateType"></param>
		/// <returns></returns>
		public static bool IsExistsInCache(DataTable cache, string keyValue, string keyName, UpdateType updateType)
		{
			// True only when adding new and the cache already has a row whose key column equals
			// the value; other update types always give false.
			return (updateType == UpdateType.AddNew && cache.Select(keyName+"='"+keyValue+"'").Length > 0);
		}
		#endregion

		#region 增删改操作
		public void CancelOperation()
		{
			// Reverts the menu, module and action tables; tag names and role-action rows keep
			// their edits.
			this._MenuData.RejectChanges();
			this._ModuleData.RejectChanges();
			this._Actions.RejectChanges();			
		}

		public bool PostChanges()
		{
			bool result = false;
			DataTable changes = this.MenuData.GetChanges();
			DataTable formTagChanges = this.ActionCustomNameData.GetChanges();
			if(changes != null || formTagChanges != null)//保存菜单树
			{
				// Menu changes and tag name changes are saved together, so both are accepted only
				// when that save succeeds; either alone is saved too.
				result = (new bllMenu()).Update(changes, formTagChanges);
			}
			// A false result skips AcceptChanges, leaving the edits pending.
			if(result)
			{
				this.MenuData.AcceptChanges();
				this.ActionCustomNameData.AcceptChanges();
			}
			// result carries over between stages: when an earlier save succeeded and this table
			// has no changes, its AcceptChanges still runs, and the method returns the outcome of
			// the last save that ran, or false if none ran.
			changes = this.ModuleData.GetChanges();
			if(changes != null)//保存系统模式
			{
				result = (new bllSystemModule()).Update(changes);
			}
			if(result)
			{
				this.ModuleData.AcceptChanges();
			}
            DataTable varchanges = this.ActionsData.GetChanges();
			if(varchanges != null)//保存行为
			{
				result = (new bllActions()).Update(varchanges);
			}
			if(result)
			{
				this.ActionsData.AcceptChanges();
			}
			return result;
		}
		#endregion
	}
}
