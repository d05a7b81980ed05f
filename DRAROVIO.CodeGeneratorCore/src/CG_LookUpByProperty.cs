/*
 * Collects, by reflection, the public properties of a given type that carry
 * CG_LookupDataSourceAttribute. Each one becomes a CG_ReflectionItem whose SourceCode is an
 * expression reading that property through the type's Cache member. CG_ConfigLookUpEdit pastes
 * that expression as the data source of a BindingCacheData binding.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 通过反射扫描得到的属性集合，每个属性对应LookupEdit的数据源
    /// </summary>
    public class CG_LookUpByProperty
    {
        // Properties
        private List<CG_ReflectionItem> _Result;

        public List<CG_ReflectionItem> Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        // Constructors
        public CG_LookUpByProperty()
        {
            _Result = new List<CG_ReflectionItem>(0);
        }

        public void Load(Type DataDictCacheType)
        {
            CG_LookupDataSourceAttribute itemClass;
            object[] objs;
            // Only the first attribute declared directly on each public property is used. Results
            // are appended and never cleared between calls.
            PropertyInfo[] propertys = DataDictCacheType.GetProperties();
            foreach (PropertyInfo property in propertys)
            {
                objs = property.GetCustomAttributes(typeof(CG_LookupDataSourceAttribute), false);
                if (objs.Length == 0) continue;

                //已经通过编译，可以转型
                itemClass = objs[0] as CG_LookupDataSourceAttribute;

                CG_ReflectionItem item = new CG_ReflectionItem();
                item.DataKey = System.Guid.NewGuid().ToString();
                item.DataName = itemClass.DataName;
                // For example, type DataDictCache with property Units gives
                // "DataDictCache.Cache.Units". The generated code therefore depends on the scanned
                // type exposing a static Cache member, and the expression contains no {0}
                // placeholder.
                item.SourceCode = DataDictCacheType.Name + ".Cache." + property.Name;

                _Result.Add(item);
            }
        }
    }
}
