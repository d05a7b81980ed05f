/*
 * Describes the sys_Period table to the ORM layer through attributes, keyed on Period. The class
 * holds no row data; each static string holds a column name, so callers can name columns without
 * typing literals.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models.ModelsSystem
{
    [ORM_Table("sys_Period", "Period", false)]
    public sealed class sys_Period
    {
        #region -----------Names 表名---------------
        public sys_Period() { }
        /// <summary>
        /// Must stay equal to the table name given in the ORM_Table attribute above, because
        /// nothing here keeps the two in step.
        /// </summary>
        public new static string __TableName = "sys_Period";
        public new static string __KeyName = "Period";//主键列名
        #endregion
        #region -----------ClassFields 表所有字段名称---------------
        [ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public static string isid = "isid";
        /// <summary>
        /// 期间
        /// </summary>
        [ORM_Field(DbType.String, 7, false, true, true, false, false)]
        public static string Period = "Period";
        /// <summary>
        /// 开始日期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string StartDate = "StartDate";
        /// <summary>
        /// 结束日期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string EndDate = "EndDate";
        /// <summary>
        /// 当前期间
        /// </summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string IsCurrentPeriod = "IsCurrentPeriod";
        #endregion
    }
}
