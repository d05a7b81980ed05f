/*
 * Models for customizing report fields and building query conditions. FieldNameDef holds a
 * column's name, caption and database type name, and FieldConfig adds display settings to it.
 * FormConfig gathers one account's FieldConfig list. Parse fills it from a sys_AdvancedFormConfig
 * row, whose Fields column holds a compressed list that is unpacked into FieldConfig items.
 * GetCurrent picks one config from several by ApplyType, and ReplaceCaption then writes its custom
 * captions onto a caller's field list. ItemConfig turns a FieldNameDef into one query condition,
 * MyConfigData holds a saved SQL design, and TAttachmentBody reads a file into memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    #region
    /// <summary>
    /// 字段定义
    /// </summary>
    [Serializable]
    public class FieldNameDef
    {
        /// <summary>
        /// FieldType stays null here, so IsStringType reports true for a default-constructed field.
        /// </summary>
        public FieldNameDef()
        {
            this.FieldName = "";
            this.Caption = "";
        }
        public FieldNameDef(string fieldName, string caption, string fieldType)
        {
            this.FieldName = fieldName;
            this.Caption = caption;
            this.FieldType = fieldType;
        }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// The type name is lower-cased and wrapped in commas before the search, so only a whole
        /// list entry matches. For example, "Char" becomes ",char,", which is found, while "Var"
        /// becomes ",var,", which is not found even though "var" occurs inside "varchar". Date,
        /// time, GUID and XML types count as string types here too. A null or empty FieldType also
        /// gives true.
        /// </summary>
        public bool IsStringType()
        {
            if (!String.IsNullOrEmpty(this.FieldType))
            {
                return (",VarChar,Char,Date,DateTime,DateTime2,NChar,NText,NVarchar,SmallDateTime,Text,Time,Timestamp,UniqueIdentifier,Xml,".ToLower().IndexOf("," + this.FieldType.ToLower() + ",") >= 0);
            }
            return true;
        }

        public int OrderBy { get; set; }

        public FieldNameDef Copy()
        {
            // Makes a new object holding the same four values. Strings are immutable, so changing
            // the copy's properties never affects the source.
            return new FieldNameDef() { Caption = this.Caption, FieldName = this.FieldName, FieldType = this.FieldType, OrderBy = this.OrderBy };
        }
    }

    /// <summary>
    /// 字段格式配置
    /// </summary>
    [Serializable]
    public class FieldConfig : FieldNameDef
    {
        /// <summary>
        /// Visible defaults to true, and Width, Point, ReadOnly and NoBlank keep their zero or
        /// false defaults.
        /// </summary>
        public FieldConfig()
        {
            this.Visible = true;
        }
        /// <summary>
        /// CaptionCustom starts equal to Caption, so ReplaceCaption changes nothing until a custom
        /// caption is edited. OrderBy is not copied and stays 0.
        /// </summary>
        public FieldConfig(FieldNameDef fieldDef)
        {
            this.FieldName = fieldDef.FieldName;
            this.Caption = fieldDef.Caption;
            this.CaptionCustom = fieldDef.Caption;
            this.FieldType = fieldDef.FieldType;
            base.FieldType = fieldDef.FieldType;
            this.Visible = true;
        }
        /// <summary>
        /// Only the base FieldType receives fieldType. The FieldType declared here and
        /// CaptionCustom stay null.
        /// </summary>
        public FieldConfig(string fieldName, string caption, string fieldType)
            : base(fieldName, caption, fieldType)
        {
            this.Visible = true;
        }
        public bool Visible { get; set; }
        public string CaptionCustom { get; set; }
        public int Width { get; set; }
        public bool ReadOnly { get; set; }
        public bool NoBlank { get; set; }
        /// <summary>
        /// 小数点位数
        /// </summary>
        public int Point { get; set; }
        /// <summary>
        /// This hides the base FieldType. The constructor taking fieldDef sets both copies, while the
        /// one calling base sets the base copy, and base methods such as IsStringType read only the
        /// base copy.
        /// </summary>
        public string FieldType { get; set; }
    }

    /// <summary>
    /// 报表字段格式定义
    /// </summary>
    public class FormConfig
    {
        public FormConfig()
        {
            // Starts with an empty list so that Parse and callers can add to Fields directly.
            Fields = new List<FieldConfig>();
        }
        /// <summary>
        /// 定制账户
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 定制报表所在的系统
        /// </summary>
        public string SystemID { get; set; }
        /// <summary>
        /// 系统名称
        /// </summary>
        public string SystemName { get; set; }
        /// <summary>
        /// 报表定制ID
        /// </summary>
        public string ProgramID { get; set; }
        /// <summary>
        /// 报表定制名称
        /// </summary>
        public string ProgramName { get; set; }
        /// <summary>
        /// 报表定制的模板样式ID
        /// </summary>
        public string StyleID { get; set; }
        /// <summary>
        /// 定制类型
        /// </summary>
        public string ApplyType { get; set; }
        /// <summary>
        /// 用户组或者用户
        /// </summary>
        public string GroupsOrUsers { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 字段格式定义集合
        /// </summary>
        public List<FieldConfig> Fields { get; set; }

        /// <summary>
        /// Each text column is read with ToString, so a DBNull value becomes an empty string. The
        /// Fields column is cast straight to byte[], and a DBNull there throws
        /// InvalidCastException. SystemName and ProgramName are not set from the row.
        /// </summary>
        public static FormConfig Parse(DataRow R)
        {
            FormConfig c = new FormConfig();
            c.Account = R[sys_AdvancedFormConfig.Account].ToString();
            c.ApplyType = R[sys_AdvancedFormConfig.ApplyType].ToString();
            c.GroupsOrUsers = R[sys_AdvancedFormConfig.GroupsOrUsers].ToString();
            c.ProgramID = R[sys_AdvancedFormConfig.ProgramID].ToString();
            c.Remark = R[sys_AdvancedFormConfig.Remark].ToString();
            c.StyleID = R[sys_AdvancedFormConfig.StyleID].ToString();
            c.SystemID = R[sys_AdvancedFormConfig.SystemID].ToString();
            var list = DRAROVIO.Common.ZipTools.DecompressionArrayList((byte[])R[sys_AdvancedFormConfig.Fields]);
            // The foreach casts every unpacked element to FieldConfig. An element of any other
            // type throws InvalidCastException.
            foreach (FieldConfig item in list)
            {
                c.Fields.Add(item);
            }
            return c;
        }
        /// <summary>
        /// Chooses by ApplyType priority: "Users" first, then "Groups", then "AllUser". Within one
        /// type, the earliest entry in the list wins. For example, a list of [AllUser, Groups]
        /// returns the Groups entry. The comparison is exact and case-sensitive. The result is null
        /// when nothing matches or the list is empty.
        /// </summary>
        public static FormConfig GetCurrent(List<FormConfig> configs)
        {
            foreach (var item in configs.Where(c => c.ApplyType == "Users"))
            {
                return item;
            }
            foreach (var item in configs.Where(c => c.ApplyType == "Groups"))
            {
                return item;
            }
            foreach (var item in configs.Where(c => c.ApplyType == "AllUser"))
            {
                return item;
            }

            return null;
        }
        /// <summary>
        /// Returns the first field whose name matches exactly, using an ordinal, case-sensitive
        /// comparison, so a duplicate name later in the list is never returned. The result is null
        /// when no field matches.
        /// </summary>
        public FieldConfig GetFieldConfig(string fieldName)
        {
            foreach (FieldConfig c in this.Fields.Where(c => c.FieldName == fieldName))
            {
                return c;
            }
            return null;
        }
        /// <summary>
        /// 替换当前字段的标题为定制的字段标题
        /// </summary>
        /// <param name="list"></param>
        public void ReplaceCaption(List<FieldNameDef> list)
        {
            // The caller's objects are changed in place. Fields that have no config, or whose
            // custom caption already equals the caption, are left unchanged.
            foreach (FieldNameDef item in list)
            {
                FieldConfig c = this.GetFieldConfig(item.FieldName);
                if (c != null && c.CaptionCustom != item.Caption)
                {
                    item.Caption = c.CaptionCustom;
                }
            }
        }
    }
    #endregion


    /// <summary>
    /// 保存表格，SQL语句，数据类型等数据定义
    /// </summary>
    public class MyConfigData
    {
        /// <summary>
        /// CreateDate keeps DateTime.MinValue here, and BusinessName and SQL stay null. The two
        /// lists start empty.
        /// </summary>
        public MyConfigData()
        {
            this.isid = 0;
            this.Name = "";
            this.AllFields = new List<FieldNameDef>();
            this.AllSelectedFields = new List<FieldNameDef>();
            this.UserID = "";
        }
        /// <summary>
        /// Matches the default constructor except for the three given values. BusinessName and SQL
        /// still start null.
        /// </summary>
        public MyConfigData(int isid, string name, DateTime createDate)
        {
            this.isid = isid;
            Name = name;
            this.CreateDate = createDate;
            this.AllFields = new List<FieldNameDef>();
            this.AllSelectedFields = new List<FieldNameDef>();
            this.UserID = "";
        }
        #region
        /// <summary>
        /// 编号ID
        /// </summary>
        public int isid { get; set; }
        /// <summary>
        /// 设计名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 设计时间
        /// </summary>
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// 业务名称
        /// </summary>
        public string BusinessName { get; set; }
        /// <summary>
        /// SQL语句
        /// </summary>
        public string SQL { get; set; }
        /// <summary>
        /// 所有字段
        /// </summary>
        public List<FieldNameDef> AllFields { get; set; }
        /// <summary>
        /// 选择的字段
        /// </summary>
        public List<FieldNameDef> AllSelectedFields { get; set; }
        /// <summary>
        /// 需要区分到用户
        /// </summary>
        public string UserID { get; set; }

        #endregion
    }


    /// <summary>
    /// 条件加字段的一项，在组装查询SQL的时候使用
    /// </summary>
    [Serializable]
    public class ItemConfig
    {
        public string FieldName { get; set; }
        public string FieldCaption { get; set; }
        public string Value { get; set; }
        public string Operator { get; set; }
        public string LogicOperator { get; set; }
        public bool IsStringType { get; set; }
        public bool IsValid { get; set; }
        public ItemConfig()
        {
            // Every property gets a non-null starting value, so callers can concatenate or compare
            // them without null checks.
            this.SetDefault();
        }
        public ItemConfig(FieldNameDef field)
        {
            this.SetDefault();
            this.FieldName = field.FieldName;
            this.FieldCaption = field.Caption;
            // Computed once from the base FieldType when the item is built. Later changes to the
            // field do not update it.
            this.IsStringType = field.IsStringType();
        }
        private void SetDefault()
        {
            this.FieldName = "";
            this.FieldCaption = "";
            this.Value = "";
            this.Operator = "";
            this.LogicOperator = "";
            // Defaults to true, matching FieldNameDef.IsStringType when the type is unknown.
            this.IsStringType = true;
            // Stays false until a caller sets it. No code here validates the item.
            this.IsValid = false;
        }
    }

    [Serializable]
    public class TAttachmentBody
    {
        /// <summary>
        /// FileName starts as an empty string, while Content is null until a file is loaded.
        /// </summary>
        private string _FileName = "";
        private byte[] _Content;

        public string FileName { get { return this._FileName; } set { this._FileName = value; } }
        public byte[] Content { get { return this._Content; } set { this._Content = value; } }


        /// <summary>
        /// Reads the whole file into memory. The file name is set only after the file opens; on
        /// failure the file is closed and the exception passes to the caller.
        /// </summary>
        public void LoadFromFile(string attachedFile)
        {
            System.IO.FileStream fs = null;
            try
            {

                fs = System.IO.File.OpenRead(attachedFile);
                // The buffer is sized from the stream length taken when the file is opened.
                this._Content = new byte[fs.Length];

                // Keeps only the name and extension. For example, "C:\docs\a.pdf" gives "a.pdf".
                this._FileName = System.IO.Path.GetFileName(attachedFile);

                fs.Read(this._Content, 0, this._Content.Length);
                fs.Close();
                fs.Dispose();
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                throw;
            }

        }
    }

    /// <summary>
    /// Maps the table whose key is RowID. The third ORM_Table argument is false, as on the detail
    /// tables. The string fields are the column names that FormConfig.Parse uses to index a
    /// DataRow.
    /// </summary>
    [DRAROVIO.Core.CodeGenerator.ORM_Table("sys_AdvancedFormConfig", "RowID", false)]
    public sealed class sys_AdvancedFormConfig
    {
        public sys_AdvancedFormConfig()
        {
        }
        /// <summary>
        /// These repeat the table name and key given in ORM_Table, as plain strings for code that
        /// needs them without reading attributes.
        /// </summary>
        public static string __TableName = "sys_AdvancedFormConfig";
        public static string __KeyName = "RowID";


        /// <summary>
        /// Only isid has the third flag set and the fourth cleared. RowID is the only column with
        /// the fifth flag set, which matches its role as the key in ORM_Table.
        /// </summary>
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public static string isid = "isid";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, true, false, false)]
        public static string RowID = "RowID";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string Account = "Account";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string SystemID = "SystemID";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string ProgramID = "ProgramID";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 40, false, true, false, false, false)]
        public static string StyleID = "StyleID";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string ApplyType = "ApplyType";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 500, false, true, false, false, false)]
        public static string GroupsOrUsers = "GroupsOrUsers";
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 400, false, true, false, false, false)]
        public static string Remark = "Remark";
        /// <summary>
        /// The binary column holds at most 5 * 1024 * 1024 = 5,242,880 bytes. It stores the
        /// compressed FieldConfig list that Parse unpacks.
        /// </summary>
        [DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Binary, 5 * 1024 * 1024, false, true, false, false, false)]
        public static string Fields = "Fields";
    }

}
