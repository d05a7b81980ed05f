/*
 * Packs the six filter arguments of GetCustomerRegisterData into one object: license ID, customer
 * name, contact, phone number and a buy-date range.
 */
using System;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 查询订户
    /// </summary>
    public class PGetCustomerRegisterData
    {
        public string licenseID { get; set; }
        public string customerName { get; set; }
        public string contact { get; set; }
        public string phoneNo { get; set; }
        public DateTime buyDateFrom { get; set; }
        public DateTime buyDateTo { get; set; }
    }
}
