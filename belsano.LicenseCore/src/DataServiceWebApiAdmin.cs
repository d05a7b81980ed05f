/*
 * Admin-side client for the license service: each method packs its arguments, either as a bare
 * value or as a parameter object, and sends them through the inherited DoApi to the "api/do/post"
 * route with an action name and the stored base URL. A reply counts as success only when it is
 * non-null and its Code is 0; its Data string is then parsed as JSON, an integer or a date. Any
 * other reply becomes a neutral result (false, 0, an empty list, null or DateTime.MinValue), so
 * callers cannot tell a server refusal from a lost connection.
 */
using System;
using System.Collections.Generic;
using belsano.LicenseCore.ViewData;
using belsano.LicenseCore.WebApi;
using belsano.LicenseModels;
using Newtonsoft.Json;
using smartTransfer.Lib;
using belsano.LicenseModels.WebApiParams;
using WebApiParams = belsano.LicenseModels.WebApiParams;

namespace belsano.LicenseCore
{
    public class DataServiceWebApiAdmin : ServerApiBase, IDataServiceAdmin
    {


        /// <summary>
        /// baseUrl is stored as given in the inherited _baseUrl and passed unchanged to every DoApi
        /// call; nothing here checks it, so a bad value only shows up as failing calls.
        /// </summary>
        public DataServiceWebApiAdmin(string baseUrl)
        {
            this._baseUrl = baseUrl;
        }

        /// <summary>
        /// Sends a null payload. On success, Data is read by DateTime.Parse, which follows the
        /// current culture and throws FormatException on non-date text. A failed call yields
        /// DateTime.MinValue rather than an exception.
        /// </summary>
        public DateTime GetServerTime()
        {
            var r = DoApi(null, "api/do/post", "GetServerTime", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return DateTime.Parse(r.Data);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Sends the license ID as a bare string. On failure it returns a new model with Success =
        /// false rather than null, so callers should check Success before reading other members.
        /// </summary>
        public ModelGetFunctionListByUser GetFunctionListByUser(string licenseID)
        {
            var r = DoApi(licenseID, "api/do/post", "GetFunctionListByUser", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<ModelGetFunctionListByUser>(r.Data);
            }
            return new ModelGetFunctionListByUser() { Success = false };
        }

        public bool TestConnection()
        {
            try
            {
                // A failed call makes GetServerTime return DateTime.MinValue (year 1), which is
                // not later than 1900-01-01, so the result is false. Any exception, such as a
                // parse error on the returned date, is caught and also turned into false.
                return GetServerTime() > DateTime.Parse("1900-01-01");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the count the server puts in Data, so Data "3" gives 3. A failed call returns 0,
        /// the same as a successful call that changed nothing. A non-numeric Data makes int.Parse
        /// throw, and that exception is not caught here.
        /// </summary>
        public int AddFunctions(List<sys_ProductFunctionUser> list, string[] idFields)
        {
            var param = new PAddFunctions();
            param.list = list;
            param.idFields = idFields;

            var r = DoApi(param, "api/do/post", "AddFunctions", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return int.Parse(r.Data);
            }
            return 0;
        }

        /// <summary>
        /// null stands for failure here, whether the credentials were refused or the call itself
        /// failed; the reply's Message is not read.
        /// </summary>
        public sys_AdminUser AdminLogin(string account, string password)
        {
            var param = new PAdminLogin();
            param.account = account;
            param.password = password;
            var r = DoApi(param, "api/do/post", "AdminLogin", _baseUrl);

            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<sys_AdminUser>(r.Data);
            }
            return null;
        }

        /// <summary>
        /// CustomerRegister_Add, _Remove and _Update return only whether the reply had Code 0; any
        /// Data in the reply is ignored.
        /// </summary>
        public bool CustomerRegister_Add(CSLicense lic)
        {
            var r = DoApi(lic, "api/do/post", "CustomerRegister_Add", _baseUrl);
            return (r != null && r.Code == 0);
        }

        public bool CustomerRegister_Remove(string licenseNo)
        {
            var r = DoApi(licenseNo, "api/do/post", "CustomerRegister_Remove", _baseUrl);
            return (r != null && r.Code == 0);
        }

        public bool CustomerRegister_Update(CSLicense lic)
        {
            var r = DoApi(lic, "api/do/post", "CustomerRegister_Update", _baseUrl);
            return (r != null && r.Code == 0);
        }

        /// <summary>
        /// Wraps the list and PKs in one PDeleteFunctions payload. Returns the parsed count, or 0
        /// on failure, and throws if Data is not an integer.
        /// </summary>
        public int DeleteFunctions(List<sys_ProductFunctionUser> list, string[] PKs)
        {
            var param = new PDeleteFunctions();
            param.list = list;
            param.PKs = PKs;

            var r = DoApi(param, "api/do/post", "DeleteFunctions", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return int.Parse(r.Data);
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty list on failure, so an empty result does not prove the license has no
        /// registrations.
        /// </summary>
        public List<sys_ProductUser> GetCustomerRegisterDataByLicId(string licenseID)
        {
            var r = DoApi(licenseID, "api/do/post", "GetCustomerRegisterDataByLicId", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_ProductUser>>(r.Data);
            }
            return new List<sys_ProductUser>();
        }

        /// <summary>
        /// Unlike the other list queries, this returns null instead of an empty list when the call
        /// fails, so callers must null-check.
        /// </summary>
        public List<ModelRegchargeList> GetRechargeList(WebApiParams.P_GetMyRechargeList P)
        {
            var r = DoApi(P, "api/do/post", "GetRechargeList", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<ModelRegchargeList>>(r.Data);
            }
            return null;
        }

        /// <summary>
        /// Every filter, including both dates, is copied into PGetCustomerRegisterData and sent
        /// whatever its value; how empty strings or default dates are treated is decided by the
        /// server.
        /// </summary>
        public List<sys_ProductUser> GetCustomerRegisterData(string licenseID, string customerName, string contact, string phoneNo, DateTime buyDateFrom, DateTime buyDateTo)
        {
            var param = new PGetCustomerRegisterData();
            param.licenseID = licenseID;
            param.customerName = customerName;
            param.buyDateFrom = buyDateFrom;
            param.buyDateTo = buyDateTo;
            param.contact = contact;
            param.phoneNo = phoneNo;
            var r = DoApi(param, "api/do/post", "GetCustomerRegisterData", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_ProductUser>>(r.Data);
            }
            return new List<sys_ProductUser>();
        }

        public List<sys_ProductFunctionAll> GetDefaultFunctionFromSystemDB()
        {
            // Sends an empty string as the payload, as the other argument-less list queries do; a
            // failure gives an empty list.
            var r = DoApi("", "api/do/post", "GetDefaultFunctionFromSystemDB", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_ProductFunctionAll>>(r.Data);
            }
            return new List<sys_ProductFunctionAll>();
        }

        public List<sys_ProductFunctionAll> GetFunctionListDefault()
        {
            var r = DoApi("", "api/do/post", "GetFunctionListDefault", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_ProductFunctionAll>>(r.Data);
            }
            return new List<sys_ProductFunctionAll>();
        }

        public bool InitUserFunctions(string licenseID)
        {
            var r = DoApi(licenseID, "api/do/post", "InitUserFunctions", _baseUrl);
            return (r != null && r.Code == 0);
        }

        public int ImportFunctions(List<sys_ProductFunctionAll> list, bool empty)
        {
            var param = new PImportFunctions();
            param.list = list;
            param.empty = empty;
            // The request goes out under the action name "PostMenuData", not "ImportFunctions", so
            // the server must answer to that name. The empty flag travels in the payload, and the
            // result is the parsed count or 0.
            var r = DoApi(param, "api/do/post", "PostMenuData", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return Int32.Parse(r.Data);
            }
            return 0;
        }

        /// <summary>
        /// genCount and remark are sent unchecked, so zero or negative counts reach the server. The
        /// result is the number parsed from Data, or 0 when the call fails.
        /// </summary>
        public int RegisterNo_Generate(string licenseID, int genCount, string remark)
        {
            var param = new PRegisterNo_Generate();
            param.licenseID = licenseID;
            param.genCount = genCount;
            param.remark = remark;
            var r = DoApi(param, "api/do/post", "RegisterNo_Generate", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return int.Parse(r.Data);
            }
            return 0;
        }

        /// <summary>
        /// RegisterNo_Remove and RegisterNo_ClientID send the register number as a bare string and
        /// report only success or failure.
        /// </summary>
        public bool RegisterNo_Remove(string registerNo)
        {
            var r = DoApi(registerNo, "api/do/post", "RegisterNo_Remove", _baseUrl);
            return (r != null && r.Code == 0);
        }

        public bool RegisterNo_ClientID(string registerNo)
        {
            var r = DoApi(registerNo, "api/do/post", "RegisterNo_ClientID", _baseUrl);
            return (r != null && r.Code == 0);
        }

        /// <summary>
        /// dateTime1 and dateTime2 bound the search and are sent as given, with no check that the
        /// first comes before the second. SearchRegisterLog below builds its payload the same way,
        /// without userInfo.
        /// </summary>
        public List<sys_ProductRegisterNoListQueryResult> RegisterNo_Search
            (DateTime dateTime1, DateTime dateTime2, string licNo, string regNo, string userInfo)
        {
            var p = new PRegisterNo_Search();
            p.dateTime1 = dateTime1;
            p.dateTime2 = dateTime2;
            p.licNo = licNo;
            p.regNo = regNo;
            p.userInfo = userInfo;

            var r = DoApi(p, "api/do/post", "RegisterNo_Search", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_ProductRegisterNoListQueryResult>>(r.Data);
            }
            return new List<sys_ProductRegisterNoListQueryResult>();
        }

        public List<sys_RegisterLogQueryResult> SearchRegisterLog(DateTime dateTime1, DateTime dateTime2, string licNo, string regNo)
        {
            var p = new PSearchRegisterLog();
            p.dateTime1 = dateTime1;
            p.dateTime2 = dateTime2;
            p.licNo = licNo;
            p.regNo = regNo;

            var r = DoApi(p, "api/do/post", "SearchRegisterLog", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_RegisterLogQueryResult>>(r.Data);
            }
            return new List<sys_RegisterLogQueryResult>();
        }

        public List<sys_Actions> GetActionIDs()
        {
            var r = DoApi("", "api/do/post", "GetActionIDs", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_Actions>>(r.Data);
            }
            return new List<sys_Actions>();
        }

        /// <summary>
        /// AddOrUpdateFunction sends the whole model, while DeleteFunctionsDefault sends only the
        /// ID string; both report just whether Code was 0.
        /// </summary>
        public bool AddOrUpdateFunction(sys_ProductFunctionAll model)
        {
            var r = DoApi(model, "api/do/post", "AddOrUpdateFunction", _baseUrl);
            return (r != null && r.Code == 0);
        }

        public bool DeleteFunctionsDefault(string functionID)
        {
            var r = DoApi(functionID, "api/do/post", "DeleteFunctionsDefault", _baseUrl);
            return (r != null && r.Code == 0);
        }
    }
}
