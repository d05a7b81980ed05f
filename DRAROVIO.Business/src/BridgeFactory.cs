/*
 * Decides how the business layer reaches its data. Only the ADO bridge type is handled: every
 * Create method first checks it, then builds a data-access object for the current user. With any
 * other bridge type, every Create method throws.
 */
using System;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Interfaces;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 创建业务层到数据层的桥接。ADO直连时直接创建数据访问层的对象；
    /// 其它桥接方式需要的服务程序不在本程序中，不能初始化。
    /// </summary>
    public static class BridgeFactory
    {
        /// <summary>
        /// The default is ADO, so the Create methods work unless BridgeType is changed.
        /// </summary>
        private static BridgeType _BridgeType = BridgeType.ADO;

        public static BridgeType BridgeType
        {
            get { return _BridgeType; }
            set { _BridgeType = value; }
        }

        public static bool IsADODirect
        {
            get { return _BridgeType == BridgeType.ADO; }
        }

        /// <summary>
        /// 按当前的桥接方式初始化，只有ADO直连可用
        /// </summary>
        public static bool InitializeBridge()
        {
            // Nothing is set up here; the result only reports whether the current bridge type is
            // usable.
            return IsADODirect;
        }

        private static void AssertADODirect()
        {
            if (!IsADODirect)
                throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
        }

        public static IBridge_DataDict CreateDataDictBridge(Type ORM_Type)
        {
            AssertADODirect();
            return DALFactory.CreateDalByORM(Loginer.CurrentUser, ORM_Type);
        }

        public static IBridge_DataDict CreateDataDictBridge(string tableName, string DBID)
        {
            AssertADODirect();
            return DALFactory.CreateDal(Loginer.CurrentUser, DBID, tableName);
        }

        public static IBridge_User CreateUserBridge()
        {
            AssertADODirect();
            return new dalUser(Loginer.CurrentUser);
        }

        public static IBridge_CommonData CreateCommonDataBridge()
        {
            AssertADODirect();
            return new dalFileUpload();
        }
    }
}
