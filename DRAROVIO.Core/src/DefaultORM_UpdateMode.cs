/*
 * Class-level attribute that names the ORM model type a data-layer class updates by default and
 * whether updating by that model is on. Both values are fixed at construction, and the attribute
 * can be neither repeated nor inherited.
 */
using System;

namespace DRAROVIO.Core
{
    /// <summary>
    /// 标记数据层类默认更新的ORM模型。类名不带Attribute后缀，DALTypeLoader按typeof(DefaultORM_UpdateMode)查找。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DefaultORM_UpdateMode : Attribute
    {
        public DefaultORM_UpdateMode(Type orm, bool isUpdate)
        {
            ORM = orm;
            IsUpdate = isUpdate;
        }

        /// <summary>
        /// ORM模型的类型
        /// </summary>
        public Type ORM { get; private set; }

        /// <summary>
        /// 是否按此模型更新
        /// </summary>
        public bool IsUpdate { get; private set; }
    }
}
