/*
 * Tag linking a tree node to a menu name, its role-action row and its menu row. Unlike ItemExtend,
 * setting Deleted only stores the flag and leaves both rows untouched.
 */
using System.Data;

namespace DRAROVIO.Business.BLL_Permission
{
	/// <summary>
	/// RoleActionNodeTag 的摘要说明。
	/// </summary>
	public class RoleActionNodeTag
	{
		public RoleActionNodeTag()
		{
		}
		public RoleActionNodeTag(string menuName,DataRow roleActionData,DataRow menuData)
		{
			_MenuName=menuName;
			_RoleActionData=roleActionData;
			_MenuData=menuData;
		}

		


		private bool _Deleted;
		public bool Deleted
		{
			get
			{
				return _Deleted;
			}
			set
			{
				_Deleted = value;
			}
		}
		private string  _MenuName;
		public string MenuName
		{
			get {return _MenuName;}
			set { _MenuName = value;}
		}

		private DataRow _RoleActionData;
		public DataRow RoleActionData
		{
			get {return _RoleActionData;}
			set { _RoleActionData = value;}
		}
		private DataRow _MenuData;
		public DataRow MenuData
		{
			get {return _MenuData;}
			set { _MenuData = value;}
		}

	}
}
