using System.Collections.Generic;

namespace DRAROVIO.Models
{
    /// <summary>
    /// 通用关键字检索接口,实现该接口的类在构建自己的<see cref="MiniFieldDefine"/>对象(querayFields)后,
    /// 将可以通过调用公共查询打开支持公共检索
    /// </summary>
    public interface IAdvancedSearcher
    {
        /// <summary>
        /// This is read-only through the interface; callers can assign only WhereSQL and TopRows.
        /// </summary>
        string BusinessName { get; }

        /// <summary>
        /// The returned list is mutable, so a caller can change whatever list the implementer hands
        /// back.
        /// </summary>
        List<FieldNameDef> GetFieldList();
        /// <summary>
        /// 动态的条件SQL脚本
        /// 如：A=1 and B like {key}
        /// and Name in ({named})
        /// </summary>
        string WhereSQL { get; set; }

        /// <summary>
        /// 显示的行数
        /// </summary>
        int TopRows { get; set; }

        /// <summary>
        /// 当实体类对应的数据表有父表时,在设置了querayFields中的字段名后,此属性必须设置
        /// </summary>
        string TableAliasName { get; }
    }
}
