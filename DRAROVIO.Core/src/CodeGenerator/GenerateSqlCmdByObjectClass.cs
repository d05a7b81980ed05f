/*
 * Reuses the parent generator but makes it read only public instance members, so attributed
 * properties are used by their property names and static field-name constants are ignored.
 */
using System;
using System.Data;
using System.Reflection;

namespace DRAROVIO.Core.CodeGenerator
{
    /// <summary>
    /// 按ORM对象类（代码生成器的对象类模式）生成表的INSERT/UPDATE/DELETE命令：
    /// 读取带ORM_FieldAttribute的公共属性，属性名是字段名；其它规则与GenerateSqlCmdByTableFields相同。
    /// </summary>
    public class GenerateSqlCmdByObjectClass : GenerateSqlCmdByTableFields
    {
        public GenerateSqlCmdByObjectClass(Type ORM, DataTable table, ICommandFactory factory)
            : base(ORM, table, factory, BindingFlags.Instance)
        {
        }
    }
}
