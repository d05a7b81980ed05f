/*
 * Handles business logic for the customer dictionary. The generic bridge from the base class is
 * combined with dalCustomer, which does the customer-specific loading and saving. For editing, it
 * keeps a DataSet holding the customer binder plus the customer's wool table. UpdateCustomer saves
 * both tables in one DAL update. The remaining methods pass straight through to dalCustomer.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    public class bllCustomer : bllBaseDataDict
    {
        private dalCustomer _DAL = null;
        /// <summary>
        /// This set is null until CreateDataBinder builds or loads it.
        /// </summary>
        private System.Data.DataSet _CurrentCustomerData = null;
        public bllCustomer()
        {
            _KeyFieldName = dt_Customer.__KeyName;
            _SummaryTableName = dt_Customer.__TableName;
            _WriteDataLog = false;
            this._DataDictBridge = DALFactory.CreateDalByORM(Loginer.CurrentUser, typeof(dt_Customer));
            _DAL = new dalCustomer(Loginer.CurrentUser);
        }

        public System.Data.DataSet CurrentCustomerData
        {
            get { return _CurrentCustomerData; }
        }

        public System.Data.DataTable FuzzySearch(string content)
        {
            return _DAL.FuzzySearch(content);
        }

        /// <summary>
        /// Reads directly from the DAL. It ignores resetCurrent, does not run SetDefault, and never
        /// sets _SummaryTable.
        /// </summary>
        public override DataTable GetSummaryData(bool resetCurrent)
        {
            return _DAL.GetSummaryData();
        }

        public override void CreateDataBinder(DataRow sourceRow)
        {
            DataTable wooldt;
            if (sourceRow == null)
            {
                // The base call leaves a single blank row in _DataBinder.
                base.CreateDataBinder(null);
                _CurrentCustomerData = new DataSet();
                // The new set holds the blank customer binder plus an empty wool table. Both come
                // from queries and still belong to their result sets, which they leave first.
                if (_DataBinder.DataSet != null) _DataBinder.DataSet.Tables.Remove(_DataBinder);
                _CurrentCustomerData.Tables.Add(_DataBinder);

                wooldt = this.CreateCustomerWoolTable();
                if (wooldt.DataSet != null) wooldt.DataSet.Tables.Remove(wooldt);
                _CurrentCustomerData.Tables.Add(wooldt);
            }
            else
            {
                string keyValue = ConvertEx.ToString(sourceRow[_KeyFieldName]);
                // For an existing customer, the DAL loads the whole set. The binder is that set's
                // customer table, so edits to the binder are edits to the set.
                _CurrentCustomerData = _DAL.GetCustomerDataByKey(keyValue);
                _DataBinder = _CurrentCustomerData.Tables[dt_Customer.__TableName];
            }
        }

        public bool UpdateCustomer(DataSet sourceData)
        {
            // The customer table is copied from the binder, but the wool table comes from
            // sourceData. sourceData must contain a wool table, or Copy is called on null. Stamps
            // go on the copies, and this path neither logs nor sets LastGeneratedKey.
            _DataBinder.Rows[0].EndEdit();
            DataSet ds = new DataSet();
            ds.Tables.Add(_DataBinder.Copy());
            DataTable wooldt = sourceData.Tables[dt_customer_wool.__TableName].Copy();
            ds.Tables.Add(wooldt);

            foreach (DataTable d in ds.Tables)
            {
                this.UpdateDetailCommonValue(d);
            }
            bool bol = _DAL.Update(ds);
            return bol;
        }


        private DataTable CreateCustomerWoolTable()
        {
            DataTable dt = _DAL.GetDataDictByTableName(dt_customer_wool.__TableName);
            // Clear removes any rows the lookup returned. Renaming the table lets later lookups by
            // the wool table name find it in the set.
            dt.Clear();
            dt.TableName = dt_customer_wool.__TableName;
            return dt;
        }

        /// <summary>
        /// This method and the ones after it forward their arguments unchanged to dalCustomer.
        /// </summary>
        public DataTable GetCustomerRI(string customerCode,string period)
        {
            return _DAL.GetCustomerRI(customerCode, period);
        }

        public DataTable GetCustomerRIList(string customerCode, string woolSpec, DateTime fromDocDate, DateTime endDocDate)
        {
            return _DAL.GetCustomerRIList(customerCode, woolSpec,fromDocDate,endDocDate);
        }
        public void Sync_system_user_id(string customerCode, string system_user_id)
        {
            _DAL.Sync_system_user_id(customerCode, system_user_id);
        }

        public void Sync_is_Activate(string customerCode, string is_Activate)
        {
            _DAL.Sync_is_Activate(customerCode, is_Activate);
        }
        public string GetCustomer_system_user_id(string customerCode)
        {
            return _DAL.GetCustomer_system_user_id(customerCode);
        }
    }
}
