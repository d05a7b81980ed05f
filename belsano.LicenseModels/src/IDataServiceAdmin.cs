using System;
using System.Collections.Generic;
using belsano.LicenseModels.WebApiParams;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 数据服务方式
    /// </summary>
    public enum DataServiceTypeAdminTool
    {
        /// <summary>
        /// 直接连接数据库
        /// </summary>
        DbServer = 0,
        /// <summary>
        /// WebApi方式
        /// </summary>
        WebApi = 1
    }
    /// <summary>
    /// 接口，数据服务（管理工具端）
    /// </summary>
    public interface IDataServiceAdmin
    {
        /// <summary>
        /// 测试连接
        /// </summary>
        /// <returns></returns>
        bool TestConnection();
        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        /// <returns></returns>
        DateTime GetServerTime();
        /// <summary>
        /// 管理员登录
        /// </summary>
        /// <param name="account"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        sys_AdminUser AdminLogin(string account, string password);
        /// <summary>
        /// 更新用户注册信息
        /// </summary>
        /// <param name="lic"></param>
        /// <returns></returns>
        bool CustomerRegister_Update(CSLicense lic);
        /// <summary>
        /// 新增用户注册信息
        /// </summary>
        /// <param name="lic"></param>
        /// <returns></returns>
        bool CustomerRegister_Add(CSLicense lic);
        /// <summary>
        /// 获取指定用户（或全部）注册码
        /// </summary>
        /// <returns></returns>
        List<sys_ProductUser> GetCustomerRegisterData(string licenseID, string customerName, string contact, string phoneNo, DateTime buyDateFrom, DateTime buyDateTo);
        /// <summary>
        /// 根据LicenseID删除用户的所有信息
        /// </summary>
        /// <returns></returns>
        bool CustomerRegister_Remove(string licenseNo);
        /// <summary>
        /// 根据注册码删除注册码记录
        /// </summary>
        /// <param name="registerNo"></param>
        /// <returns></returns>
        bool RegisterNo_Remove(string registerNo);
        /// <summary>
        /// 根据注册码清空HID
        /// </summary>
        /// <param name="registerNo"></param>
        bool RegisterNo_ClientID(string registerNo);
        /// <summary>
        /// 注册码查询
        /// </summary>
        /// <returns></returns>
        List<sys_ProductRegisterNoListQueryResult> RegisterNo_Search(DateTime dateTime1, DateTime dateTime2, string licNo, string regNo, string userInfo);
        /// <summary>
        /// 授权验证日志查询
        /// </summary>
        /// <returns></returns>
        List<sys_RegisterLogQueryResult> SearchRegisterLog(DateTime dateTime1, DateTime dateTime2, string licNo, string regNo);
        /// <summary>
        /// 新增注册码
        /// </summary>
        /// <param name="licenseID"></param>
        /// <param name="genCount"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        int RegisterNo_Generate(string licenseID, int genCount, string remark);
        /// <summary>
        /// 根据LicenseID获取授权用户信息
        /// </summary>
        /// <param name="licenseID"></param>
        /// <returns></returns>
        List<sys_ProductUser> GetCustomerRegisterDataByLicId(string licenseID);
        /// <summary>
        /// 获取Service DB的功能清单
        /// </summary>
        /// <returns></returns>
        List<sys_ProductFunctionAll> GetDefaultFunctionFromSystemDB();
        /// <summary>
        /// 获取功能清单（系统默认）
        /// </summary>
        /// <returns></returns>
        List<sys_ProductFunctionAll> GetFunctionListDefault();
        /// <summary>
        /// 导入默认的功能清单
        /// </summary>
        /// <param name="list">清单</param>
        /// <param name="empty">是否先清空</param>
        /// <returns>导入行数</returns>
        int ImportFunctions(List<sys_ProductFunctionAll> list, bool empty);
        /// <summary>
        /// 获取用户指定的功能清单
        /// </summary>
        /// <param name="licenseID"></param>
        /// <returns></returns>
        ModelGetFunctionListByUser GetFunctionListByUser(string licenseID);
        /// <summary>
        /// 初始化指定用户的默认授权功能清单
        /// </summary>
        /// <param name="licenseID"></param>
        /// <returns></returns>
        bool InitUserFunctions(string licenseID);
        /// <summary>
        /// 增加功能清单
        /// </summary>
        /// <param name="list"></param>
        /// <param name="idFields">主键字段</param>
        /// <returns></returns>
        int AddFunctions(List<sys_ProductFunctionUser> list, string[] idFields);
        /// <summary>
        /// 删除功能清单
        /// </summary>
        /// <param name="list"></param>
        /// <param name="PKs"></param>
        /// <returns></returns>
        int DeleteFunctions(List<sys_ProductFunctionUser> list, string[] PKs);
        /// <summary>
        /// 获取所有动作值
        /// </summary>
        /// <returns></returns>
        List<sys_Actions> GetActionIDs();

        /// <summary>
        /// 新增或更新一个功能
        /// </summary>
        /// <returns></returns>
        bool AddOrUpdateFunction(sys_ProductFunctionAll model);
        /// <summary>
        /// 删除默认功能清单
        /// </summary>
        /// <param name="functionID"></param>
        /// <returns></returns>
        bool DeleteFunctionsDefault(string functionID);

        /// <summary>
        /// 查询充值记录
        /// </summary>
        /// <param name="P"></param>
        /// <returns></returns>
        List<ModelRegchargeList> GetRechargeList(P_GetMyRechargeList P);
    }
}
