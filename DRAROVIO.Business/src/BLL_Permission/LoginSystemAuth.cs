/*
 * Authenticates through the user bridge. Login sends the credentials, copies the first returned
 * user row plus the caller's IP, MAC and database details into a new Loginer, and publishes it as
 * Loginer.CurrentUser. Logout reports that same current user back to the bridge.
 */
using System;
using System.Data;
using DRAROVIO.Core;
using DRAROVIO.Common;
using DRAROVIO.Models;

namespace DRAROVIO.Business.BLL_Permission
{
	/// <summary>
	/// 标准软件登录者认证
	/// </summary>
	public class LoginSystemAuth : ILoginAuthorization
	{

		#region ILoginAuthorization 成员

		public bool SupportLogout
		{
			get{return true;}
		}

		public void Logout()
		{
			try
			{
				BridgeFactory.CreateUserBridge().Logout(new LoginUser( Loginer.CurrentUser));//登出记录日志
		    }
			catch
			{
				// A failing logout call is caught and logged here instead of reaching the caller.
				LogUserOperate.Write("登录发生错误！");
			}
		}

		public bool Login(LoginUser loginUser)
		{
			DataTable userData = BridgeFactory.CreateUserBridge().Login(loginUser);

			// Failure is signalled by this exception, so Login returns true whenever it returns at
			// all.
			if(userData==null || userData.Rows.Count==0)
				throw new CustomException("登录失败，请检查用户名和密码！");

			DataRow  userRow = userData.Rows[0];
			Loginer currentUser = new Loginer();//登陆实体类
			currentUser.Account = ConvertEx.ToString(userRow[tb_MyUser.Account]);
			currentUser.Password = ConvertEx.ToString(userRow[tb_MyUser.Password]);
			currentUser.AccountName = ConvertEx.ToString(userRow[tb_MyUser.UserName]);
			currentUser.FlagAdmin = ConvertEx.ToString(userRow[tb_MyUser.FlagAdmin]);
			currentUser.DatasetIDs = ConvertEx.ToString(userRow[tb_MyUser.DataSets]);
			currentUser.LoginTime = System.DateTime.Now;
			currentUser.IP = loginUser.IP;
			currentUser.MAC = loginUser.MAC;
			currentUser.DBID = loginUser.DBID;
			currentUser.DBName = loginUser.DBName;

			Loginer.CurrentUser = currentUser;
			
			return true;
		}

		#endregion

	}
}
