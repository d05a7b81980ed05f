/*
 * Holds the app-wide settings. These are rounding and format defaults, test login values, the
 * system database name, and file names of config files and modules. Helpers make new row IDs and
 * load images from the Images folder under the app's base directory. Most values are constants,
 * but DEF_SYSTEM_DB is a mutable static, so the system database name can change at run time.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DRAROVIO.Common
{
    /// <summary>
    /// 全局变量设置和获取函数，包括了常量的定义
    /// </summary>
    public class Globals
    {
        #region ************************ 常量区 ************************

        /// <summary>
        /// 默认保留的小数点后的位数
        /// </summary>
        public const int DEF_DECIMAL_ROUND = 2;

        /// <summary>
        /// 默认显示的小数点格式，小数点后的位数
        /// </summary>
        public const string DEF_DECIMAL_FORMAT = "0.00";

        /// <summary>
        /// 在DataBase中NULL的描述
        /// </summary>
        public const string DEF_NULL_VALUE = "NULL";
        
       

        /// <summary>
        /// 测试用户
        /// </summary>
        public const string DEF_TEST_USER = "admin";


        /// <summary>
        /// 测试用户的数据集
        /// </summary>
        public const string DEF_TEST_DATASET = "DyeingFactory";


        /// <summary>
        /// 测试用户的业务数据库
        /// </summary>
        public const string DEF_TEST_DBName = "DyeingFactory_Business";

        /// <summary>
        /// 存储系统当前数据库的常数
        /// </summary>
        public static string DEF_SYSTEM_DB = "belsano5_System";

        /// <summary>
        /// 系统数据库在数据库列表（DatabaseProvider）中的编号
        /// </summary>
        public const string DEF_SYSTEM_DBID = "SYSTEM";

        /// <summary>
        /// 系统数据库的名称
        /// </summary>
        public static string DEF_SYSTEM_DBName
        {
            // This reads the mutable static rather than a constant, so any assignment to
            // DEF_SYSTEM_DB is seen by every later read.
            get { return DEF_SYSTEM_DB; }
        }

        #endregion **************************** 常量区 **************************

        /// <summary>
        /// These paths start with a backslash so they can be appended to a directory path that has
        /// no trailing separator.
        /// </summary>
        public const string DEF_LOCAL_LOG = @"\err.log";  //关于本机的Log文件
        public const string DEF_DB_CFG = @"\config\db.ini";
        public const string DEF_LANGUAGE_DLL = "DRAROVIO.Language.dll";

        /// <summary>
        /// 远程WebService的配置文件
        /// </summary>
        public const string DEF_WEB_SERVICE_CFG = @"\DRAROVIO.WebRef.dll.config";

       
        //UI模块的名称
        public const string DEF_LIBRARY_UI_MODULE = "DRAROVIO.Library.dll";
        //本地系统模块名称
        public const string DEF_SYSTEM_MODULE = "DRAROVIO.SystemModule.dll";
        //数据模块名称
        public const string DEF_DAL_DLL = "DRAROVIO.DataAccess.dll";
        //业务逻辑层名称
        public const string DEF_BLL_MODULE = "DRAROVIO.Business.dll";
        //数据库配置工具模块
        public const string DEF_SQLCONFIG_NAME = "DRAROVIO.SqlConnector.exe";
        //核心函数模块
        public const string DEF_CORE_DLL = "DRAROVIO.Core.dll";
        //公共库的模块
        public const string DEF_LIBRARY_DLL = "DRAROVIO.Library.dll";

        /// <summary>
        /// 新记录的行号（32位的GUID字符串）
        /// </summary>
        public static string NewRowID()
        {
            // The "N" format gives 32 hex digits with no hyphens, and ToUpper makes the letters
            // uppercase.
            return System.Guid.NewGuid().ToString("N").ToUpper();
        }

        /// <summary>
        /// 读取程序目录下Images文件夹中的图片，文件不存在时返回空白图片
        /// </summary>
        public static System.Drawing.Image LoadImage(string fileName)
        {
            // Bitmap derives from Image, so the call passes the result through unchanged.
            return LoadBitmap(fileName);
        }

        public static System.Drawing.Bitmap LoadBitmap(string fileName)
        {
            // The file name is resolved against the Images folder in the application base
            // directory, not the current working directory.
            string file = System.IO.Path.Combine(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Images"), fileName);
            // The caller owns the returned Bitmap in both cases and must dispose it.
            if (System.IO.File.Exists(file))
                return new System.Drawing.Bitmap(file);
            // A missing file gives a blank 16×16 bitmap instead of an exception.
            return new System.Drawing.Bitmap(16, 16);
        }
    }
}
