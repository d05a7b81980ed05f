using System;
using System.Collections.Generic;
using belsano.LicenseModels.WebApiParams;


namespace belsano.LicenseModels
{
    /// <summary>
    /// 定义客户端用注册信息请求服务接口
    /// </summary>
    public interface IDataServiceClient
    {
        /// <summary>
        /// 获取服务器当前服务器时间
        /// </summary>
        /// <returns></returns>
        DateTime GetServerTime();
        /// <summary>
        /// 测试连接
        /// </summary>
        /// <returns></returns>
        bool TestConnection();
        /// <summary>
        /// 验证注册码
        /// </summary>
        /// <param name="licenseNo"></param>
        /// <param name="registerNo"></param>
        /// <returns></returns>
        string ValidateRegisterNo(string licenseNo, string registerNo);
        /// <summary>
        /// 更新客户清除次数使用记录
        /// </summary>
        /// <param name="licenseNo"></param>
        /// <param name="registerNo"></param>
        /// <returns></returns>
        ModelClear UpdateClear(string licenseNo, string registerNo);
        /// <summary>
        /// 获取客户注册码当前限制信息
        /// </summary>
        /// <param name="licenseNo"></param>
        /// <param name="registerNo"></param>
        /// <returns></returns>
        ModelClear GetClearTimes(string licenseNo, string registerNo);
        /// <summary>
        /// 注册授权
        /// </summary>
        /// <param name="licenseID"></param>
        /// <param name="registerNo"></param>
        /// <param name="clientHID"></param>
        /// <returns></returns>
        ModelRegisteResult Register(string licenseID, string registerNo, string clientHID);

        /// <summary>
        /// Returns the function permission list stored for the given license ID.
        /// </summary>
        List<sys_ProductFunctionUser> GetMyFunctions(string licenseID);
        /// <summary>
        /// 获取指定注册码的授权信息
        /// </summary>
        /// <param name="licenseID"></param>
        /// <param name="registerNo"></param>
        /// <param name="isValidation"></param>
        /// <returns></returns>
        CSLicense GetLicenseData(string licenseID, string registerNo, bool isValidation);

        /// <summary>
        /// 获取指定授权的当前待支付信息（主要是金额）
        /// </summary>
        /// <param name="licenseID"></param>
        /// <returns></returns>
        ModelMyPayInfo GetMyPayInfo(string licenseID);
        /// <summary>
        /// 获取支付的统一地址
        /// </summary>
        /// <returns></returns>
        Response_Recharge GetPayUrl(P_PayInfo P);

        /// <summary>
        /// 获取指定单号的支付状态
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        ModelRechargeResult GetRechargeResult(string docNo);
    }

}
