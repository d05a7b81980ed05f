/*
 * Unlike the other mappings, sys_LogOperation carries row data: each column is a property backed
 * by a private field, and the underscore-prefixed constants give the same column names as
 * compile-time strings. The constructor gives every property except isid a default, so a new
 * instance can be filled in piece by piece and no string property starts as null. The class is
 * marked Serializable, is not sealed, and is keyed by the Int32 isid.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///系统操作日志表
	///</summary>
	[Serializable]
	[ORM_Table("sys_LogOperation","isid",true)]
	public class sys_LogOperation
	{
        /// <summary>
        /// Because these names are const, they can appear in attribute arguments and switch labels,
        /// which the static string fields of the other mappings cannot.
        /// </summary>
        public const string _isid = "isid";

        public const string _OperationType = "OperationType";

        public const string _OperationTime = "OperationTime";

        public const string _Account = "Account";

        public const string _FormName = "FormName";

        public const string _FormCaption = "FormCaption";

        public const string _MenuName = "MenuName";

        public const string _MSG = "MSG";

        /// <summary>
        /// isid is not assigned here and stays at 0, the default for int.
        /// </summary>
        public sys_LogOperation()
        {

            MSG = "";
            this.Account = "";
            // DateTime.Now captures local time at the moment of construction; if the entry is
            // written later, the stored time is still the construction time unless OperationTime
            // is set again.
            this.OperationTime = DateTime.Now;
            // ToString on an enum value yields the member's name as text, and that name is what
            // lands in the 40-character OperationType column.
            this.OperationType = DRAROVIO.Common.LogTypeSystem.等待完善.ToString();
            this.FormName = "";
            this.MenuName = "";
            this.FormCaption = "";
        }
        
        #region Model
        /// <summary>
        /// The backing fields hold the row values. The properties add no checks, so a value longer
        /// than its ORM_Field size (for example an MSG over 200 characters) is accepted on the
        /// object.
        /// </summary>
        private int F_isid;
        private string F_OperationType;
        private DateTime F_OperationTime;
        private string F_Account;
        private string F_FormName;
        private string F_FormCaption;
        private string F_MenuName;
        private string F_MSG;
        
		/// <summary>
		/// isid has the first and third flags set, matching the key named in ORM_Table.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,true,false,false)]
        public int isid
        {
            set
            {
                F_isid = value;
            }
            get
            {
                return F_isid;
            }
        }
        ///<summary>
        ///操作类型
        ///</summary>
		[ORM_Field(DbType.String, 40, false,true,false,false,false)]
        public string OperationType
        {
            set
            {
                F_OperationType = value;
            }
            get
            {
                return F_OperationType;
            }
        }
        ///<summary>
        ///操作时间
        ///</summary>
		[ORM_Field(DbType.DateTime, 8, false,true,false,false,false)]
        public DateTime OperationTime
        {
            set
            {
                F_OperationTime = value;
            }
            get
            {
                return F_OperationTime;
            }
        }
        ///<summary>
        ///操作账户
        ///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
        public string Account
        {
            set
            {
                F_Account = value;
            }
            get
            {
                return F_Account;
            }
        }
        ///<summary>
        ///窗体名称
        ///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
        public string FormName
        {
            set
            {
                F_FormName = value;
            }
            get
            {
                return F_FormName;
            }
        }
        ///<summary>
        ///窗体标题
        ///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
        public string FormCaption
        {
            set
            {
                F_FormCaption = value;
            }
            get
            {
                return F_FormCaption;
            }
        }
        ///<summary>
        ///菜单名称
        ///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
        public string MenuName
        {
            set
            {
                F_MenuName = value;
            }
            get
            {
                return F_MenuName;
            }
        }
        ///<summary>
        ///日志信息
        ///</summary>
		[ORM_Field(DbType.String, 200, false,true,false,false,false)]
        public string MSG
        {
            set
            {
                F_MSG = value;
            }
            get
            {
                return F_MSG;
            }
        }
        #endregion
		/// <summary>
		/// These match the ORM_Table arguments. Unlike the const names above, they are static
		/// fields, so they can be reassigned and cannot be used in attribute arguments.
		/// </summary>
		public static string __TableName="sys_LogOperation";
		public static string __KeyName="isid";
	}
}
