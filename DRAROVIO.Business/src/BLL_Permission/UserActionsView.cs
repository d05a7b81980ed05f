/*
 * Builds a permission tree in a WinForms TreeView from four DataTables, which callers assign
 * through the properties before calling InitTree. Menu rows are walked from the root by matching
 * ParentMenuName. A menu with no row in the user-action table is skipped together with its whole
 * subtree. Each non-root menu with a non-zero action mask gets one child node per action bit,
 * captioned by a per-menu custom name when one exists. The remaining helpers cascade check states
 * through the built tree.
 */
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Common;
using DRAROVIO.Models;
using DRAROVIO.Core;

namespace DRAROVIO.Business.BLL_Permission
{
	/// <summary>
	/// UserActionsView 的摘要说明。
	/// </summary>
	public class UserActionsView
	{
	
		protected DataTable _MenuData;//菜单数据源
		protected DataTable _Actions;//动作权限
		protected DataTable _MyFormTagName;//窗体功能名称源
		/// <summary>
		/// Rows keyed by MenuName with an ActionValue bit mask; the lookups read only the first
		/// matching row.
		/// </summary>
		protected DataTable _UserActionData;//用户权限数据

		//现在树用于初始化
		protected TreeView _Tree;
		public UserActionsView(TreeView tree)
		{
			_Tree = tree;
		}

		public DataTable MenuData
		{
			get{return _MenuData;}
			set{_MenuData = value;}
		}

		public DataTable ActionCustomNameData
		{
			get{return _MyFormTagName;}
			set{_MyFormTagName = value;}
		}

		public DataTable ActionsData
		{
			get{return _Actions;}
			set{_Actions = value;}
		}

		public DataTable UserActionData
		{
			get{return _UserActionData;}
			set{_UserActionData = value;}
		}


		/// <summary>
		/// 用rootValue设置树的的初始值,例如应为null或menu001
		/// </summary>
		/// <param name="rootValue"></param>
		public virtual void InitTree(string rootValue)
		{
			_Tree.Nodes.Clear();
			// The load is batched between BeginUpdate and EndUpdate, so the control repaints once.
			_Tree.BeginUpdate();

			foreach(DataRow row in GetRows(rootValue) )
			{
				string parentMenuName=row[tb_MyMenu.ParentMenuName].ToString();
				string menuName=row[tb_MyMenu.MenuName].ToString();
				if(!ExistsMenu(menuName)) continue;
				TreeNode node =DataRow2NodeHandler(row,_Tree,null);
				// Root menus always get image 0 and no action children, whatever their mask.
				node.ImageIndex =0;
				node.SelectedImageIndex =0;
				DataRow[] childs = GetRows( menuName );
				if( childs.Length > 0 )
				{
					InitTreeChild(childs,node);
				}
		
			}
			_Tree.EndUpdate();
		}

		protected virtual void InitTreeChild(System.Data.DataRow[] childs,TreeNode parentNode)
		{
			foreach (DataRow row in childs)
			{
				string parentMenuName=row[tb_MyMenu.ParentMenuName].ToString();
				string menuName=row[tb_MyMenu.MenuName].ToString();
				if(!ExistsMenu(menuName)) continue;
				TreeNode node = DataRow2NodeHandler(row,_Tree,parentNode);
				int actions=this.GetMenuActions(ConvertEx.ToString(row[tb_MyMenu.MenuName]));
				if( actions > 0 )
				{
					// Image 1 marks a menu with actions and image 3 a menu without; action nodes
					// use image 2.
					node.ImageIndex =1;
					node.SelectedImageIndex =1;
					InitAction(actions,menuName,node);
				}
				else
				{
					node.ImageIndex=3;
					node.SelectedImageIndex=3;
				}

				// foreach keeps iterating the original array, so reassigning childs only changes
				// what the recursive call receives.
				childs = GetRows(menuName);

				if(childs.Length>0)
				{
					InitTreeChild(childs,node);
				}
			}
		}


		

		/// <summary>
		/// 获取子菜单
		/// </summary>
		/// <param name="parentMenuName"></param>
		/// <returns></returns>
		protected DataRow[] GetRows(string parentMenuName)
		{
			string filter;
			// Null or empty selects root menus, whose ParentMenuName is either DBNull or an empty
			// string.
			if(string.IsNullOrEmpty(parentMenuName))
				filter = string.Format("({0} IS NULL) OR ({1} ='')",tb_MyMenu.ParentMenuName,tb_MyMenu.ParentMenuName);
			else
				filter = string.Format("{0}='{1}'",tb_MyMenu.ParentMenuName,parentMenuName);
			
			DataRow[] rows = _MenuData.Select(filter);
			return rows;		
		}

		/// <summary>
		/// 菜单数据转为树节点
		/// </summary>
		///<param name="row"></param >
		///<param name="tree"></param >
		///<param name="parentNode"></param >
		///<returns></returns >
		protected TreeNode DataRow2NodeHandler( DataRow row,TreeView tree,TreeNode parentNode)
		{
			TreeNode node=new TreeNode();
			node.Text = ConvertEx.ToString(row[tb_MyMenu.MenuCaption]);

			if(parentNode!=null)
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
		/// 初始化动作
		/// </summary>
		/// <param name="actions"></param>
		/// <param name="menuName"></param>
		/// <param name="node"></param>
		protected virtual void InitAction(int actions,string menuName,TreeNode node)
		{
			//判断菜单所拥有的动作是否都存在，不存在就不显示
			int exists = actions;
			foreach(DataRow row in this._Actions.Rows)
			{
				int val = ConvertEx.ToInt(row[tb_MyActions.ActionValue]);
				// Zero would pass the mask test for every menu, so it is excluded.
				if( val == 0 ) continue;
                
                // Example: with actions = 5 (binary 101), rows valued 1 and 4 become nodes, while
                // a row valued 2 is skipped because 2 & 5 = 0.
                if ((val & actions) == val && (val & exists) == val)
                {
	                string name = ConvertEx.ToString(row[tb_MyActions.ActionName]);
					DataRow customNameDataRow = GetCustomTagName(menuName,val);
					if(customNameDataRow != null)
					{
						name = ConvertEx.ToString(customNameDataRow[tb_MyFormTagName.TagName]);
					}
					TreeNode actionNode=new TreeNode(name,0,0);
					actionNode.ImageIndex=2;
					actionNode.SelectedImageIndex=2;
					// The tag carries the bit value, owning menu, custom-name row (null when none)
					// and the displayed caption.
					ActionNodeTag tag=new ActionNodeTag(val);

					tag.TagMenuName=menuName;
					tag.TagNameDataRow = customNameDataRow;
					tag.TagNameOld=name;
					actionNode.Tag=tag;
					node.Nodes.Add(actionNode);
                }
			}


		}

		/// <summary>
		/// 获取功能自定义名称
		/// </summary>
		/// <param name="menuName"></param>
		/// <param name="actionValue"></param>
		/// <returns></returns>
		protected DataRow GetCustomTagName(string menuName,int actionValue)
		{
			

			// If several custom names share a menu and value, only the first is used.
			DataRow[] rows = this._MyFormTagName.Select("MenuName='"+ menuName +"' AND TagValue=" + actionValue.ToString());

			if(rows.Length>0)
				return rows[0];
			else
				return null;
		}

		/// <summary>
		/// 获取菜单指定的动作，如果未指定，则返回0
		/// </summary>
		/// <param name="menuName"></param>
		/// <returns></returns>
		private int GetMenuActions(string menuName)
		{
			
			DataRow[] rows = _UserActionData.Select("MenuName='" + menuName + "'");
			if(rows.Length == 0) return 0;
			else return ConvertEx.ToInt(rows[0]["ActionValue"]);

		}
		private bool ExistsMenu(string menuName)
		{
			DataRow[] rows = _UserActionData.Select("MenuName='" + menuName + "'");
			if(rows.Length == 0) return false;
			else return true;
		}

		#region 以下是窗体中滴代码 暂时可以不管所有放这里滴TreeView的方法

		/// <summary>
		///  选择子目录
		/// </summary>
		/// <param name="thChild"></param>
		/// <param name="isChecked"></param>
		public void TreeNodeSelectedChild(TreeNode thChild,bool isChecked)
		{	
			// Recursion reaches every descendant, not just direct children, and each assignment
			// raises the TreeView's check events.
			foreach(TreeNode tnChild in thChild.Nodes)
			{
				tnChild.Checked=isChecked;
				TreeNodeSelectedChild(tnChild,isChecked);
			}
		}

		/// <summary>
		/// 选择父目录
		/// </summary>
		/// <param name="tnChild"></param>
		/// <param name="isChecked"></param>
		private void TreeNodeParentSelected(TreeNode tnChild,bool isChecked)
		{
			if(tnChild.Parent!=null)
			{
				// Walks up to the root, giving every ancestor the same state.
				tnChild.Parent.Checked=isChecked;
				TreeNodeParentSelected(tnChild.Parent,isChecked);
			}
		}

		/// <summary>
		/// 选择子目录(取消)
		/// </summary>
		/// <param name="tnChild"></param>
		private void TreeNodeChildsUnSelected(TreeNode tnChild)
		{
			// Clears the parent only when no node under it, including tnChild, is still checked;
			// it stops there and does not go further up.
			if(tnChild.Parent==null)
				return ;
		
			foreach(System.Windows.Forms.TreeNode tnTmp in tnChild.Parent.Nodes)
			{
				if (tnTmp.Checked == true)
					return ;
			}
			
			tnChild.Parent.Checked=false;
		}
		#endregion
	}
}
