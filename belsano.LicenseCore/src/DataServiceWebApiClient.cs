/*
 * Client-side calls to the license service: each method builds a WebApiParams payload or passes a
 * bare license ID and posts it through the inherited DoApi to "api/do/post" with an action name
 * and the stored base URL. Only a non-null reply with Code 0 counts as success. On success, the
 * reply's Data string is returned raw or deserialized with Newtonsoft.Json. Otherwise a neutral
 * value comes back (empty string, empty list, null or DateTime.MinValue); only Register keeps the
 * server's message on failure.
 */
using System;
using System.Collections.Generic;
using belsano.LicenseCore.ViewData;
using belsano.LicenseCore.WebApi;
using belsano.LicenseModels;
using Newtonsoft.Json;
using smartTransfer.Lib;
using belsano.LicenseCore.WebApi.Models;
using WebApiParams = belsano.LicenseModels.WebApiParams;

namespace belsano.LicenseCore
{
    public class DataServiceWebApiClient : ServerApiBase, IDataServiceClient
    {

        public DataServiceWebApiClient(string baseUrl)
        {
            this._baseUrl = baseUrl;
        }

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
        /// A failed time call yields DateTime.MinValue, which fails the 1900-01-01 comparison, and
        /// any thrown exception is caught, so either case returns false.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                return GetServerTime() > DateTime.Parse("1900-01-01");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns Data as raw text without parsing. string.Empty marks failure, so an empty Data
        /// from a successful call looks the same as a failure.
        /// </summary>
        public string ValidateRegisterNo(string licenseNo, string registerNo)
        {
            var p = new WebApiParams.PValidateRegisterNo();
            p.licenseNo = licenseNo;
            p.registerNo = registerNo;
            var r = DoApi(p, "api/do/post", "ValidateRegisterNo", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return r.Data;
            }
            return string.Empty;
        }

        /// <summary>
        /// The licenseNo argument goes into the payload's licenseID member; null is returned when
        /// the call fails.
        /// </summary>
        public ModelClear UpdateClear(string licenseNo, string registerNo)
        {
            var p = new WebApiParams.PClear();
            p.licenseID = licenseNo;
            p.RegisterNo = registerNo;
            var r = DoApi(p, "api/do/post", "UpdateClear", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<ModelClear>(r.Data);
            }
            return null;
        }

        public ModelClear GetClearTimes(string licenseNo, string registerNo)
        {
            var p = new WebApiParams.PClear();
            p.licenseID = licenseNo;
            p.RegisterNo = registerNo;
            // Sends the same PClear payload as UpdateClear, but under the action name
            // "GetClientTime" rather than "GetClearTimes".
            var r = DoApi(p, "api/do/post", "GetClientTime", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<ModelClear>(r.Data);
            }
            return null;
        }

        public ModelRegisteResult Register(string licenseID, string registerNo, string clientHID)
        {
            var p = new WebApiParams.PRegister();
            p.licenseID = licenseID;
            p.registerNo = registerNo;
            p.clientHID = clientHID;

            var r = DoApi(p, "api/do/post", "Register", _baseUrl);
            if (r != null && r.Code == 0)
            {
                // Only this deserialization passes JsonSettings.Current, so those settings apply
                // to ModelRegisteResult and to none of the other replies in this class.
                return JsonConvert.DeserializeObject<ModelRegisteResult>(r.Data, JsonSettings.Current);
            }
            // On failure the server's Message is copied into ErrorMessage; when no reply came back
            // at all, r?.Message leaves ErrorMessage null.
            return new ModelRegisteResult() { Success = false, ErrorMessage = r?.Message };
        }

        public List<sys_ProductFunctionUser> GetMyFunctions(string licenseID)
        {
            // Posted under the action name "GetFunction"; an empty list stands for failure.
            var r = DoApi(licenseID, "api/do/post", "GetFunction", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<List<sys_ProductFunctionUser>>(r.Data);
            }
            return new List<sys_ProductFunctionUser>();
        }

        /// <summary>
        /// isValidation is passed through to the server in the payload; null means the call failed.
        /// </summary>
        public CSLicense GetLicenseData(string licenseID, string registerNo, bool isValidation)
        {
            var p = new WebApiParams.PGetLicenseData();
            p.licenseID = licenseID;
            p.registerNo = registerNo;
            p.isValidation = isValidation;
            var r = DoApi(p, "api/do/post", "GetLicenseData", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<CSLicense>(r.Data);
            }
            return null;
        }

        public ModelMyPayInfo GetMyPayInfo(string licenseID)
        {
            var p = new WebApiParams.PGetMyPayinfo();
            p.LicenseID = licenseID;
            var r = DoApi(p, "api/do/post", "GetMyPayInfo", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<ModelMyPayInfo>(r.Data);
            }
            return null;
        }

        public Response_Recharge GetPayUrl(WebApiParams.P_PayInfo P)
        {
            // Sends the caller's P_PayInfo unchanged under "GetPayURL" and returns null on
            // failure.
            var r = DoApi(P, "api/do/post", "GetPayURL", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<Response_Recharge>(r.Data);
            }
            return null;
        }

        public ModelRechargeResult GetRechargeResult(string docNo)
        {
            // Wraps docNo in a P_GetRechargeResult payload; null means the call failed.
            var p = new WebApiParams.P_GetRechargeResult();
            p.DocNo = docNo;
            var r = DoApi(p, "api/do/post", "GetRechargeResult", _baseUrl);
            if (r != null && r.Code == 0)
            {
                return JsonConvert.DeserializeObject<ModelRechargeResult>(r.Data);
            }
            return null;
        }
    }
}
