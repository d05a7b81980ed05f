/*
 * Data-dictionary object for sys_DataFieldConfig that also holds a dedicated config bridge for
 * reading configurations by name, for a given account or without one. That bridge is built in the
 * constructor, so construction throws CustomException unless the bridge type is ADO-direct.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;
    using System;
    using System.Data;

    public class bllDataFieldConfig : bllBaseDataDict
    {
        private IBridge_DataFieldConfig _MyBridge;

        public bllDataFieldConfig()
        {
            this._KeyFieldName = sys_DataFieldConfig.__KeyName;
            this._SummaryTableName = sys_DataFieldConfig.__TableName;
            this._DataDictBridge = BridgeFactory.CreateDataDictBridge(typeof(sys_DataFieldConfig));
            this._MyBridge = this.CreateBridge();
        }

        /// <summary>
        /// Only ADO-direct mode yields a bridge; every other mode throws.
        /// </summary>
        private IBridge_DataFieldConfig CreateBridge()
        {
            if (BridgeFactory.IsADODirect)
            {
                return new dalDataFieldConfig(Loginer.CurrentUser);
            }
            throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
        }

        public DataTable GetConfig(string account, string configName)
        {
            return this._MyBridge.GetConfig(account, configName);
        }

        public DataTable GetConfig(string configName)
        {
            return this._MyBridge.GetConfig(configName);
        }
    }
}
