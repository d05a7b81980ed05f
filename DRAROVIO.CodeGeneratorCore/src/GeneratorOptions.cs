/*
 * Holds the code generator's settings and stores them in an INI file in a config folder beside the
 * executable. Current creates one shared instance lazily, and the constructor only opens the
 * IniFile handle. The properties are plain fields: ReadConfig fills them from section "Options"
 * and WriteConfig saves them back to it, so a caller must call ReadConfig before the values mean
 * anything. Write and Read reach single keys in the same section directly, without touching the
 * fields.
 */
using System.Windows.Forms;

using DRAROVIO.Core;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 工具配置信息
    /// </summary>
    public class GeneratorOptions
    {
        /// <summary>
        /// 配置文件名称
        /// </summary>
        public static string ConfigINIFile
        {
            // Rebuilt on every access from Application.StartupPath. For example, a startup folder
            // D:\App gives D:\App\config\CodeGenerator.ini.
            get { return Application.StartupPath + "\\config\\CodeGenerator.ini"; }
        }

        /// <summary>
        /// 创建工具配置信息
        /// </summary>
        public GeneratorOptions()
        {
            // All string settings stay null and the booleans stay false until ReadConfig runs.
            _UserConfig = new IniFile(ConfigINIFile);
        }

        /// <summary>
        /// 当前工具配置信息
        /// </summary>
        private static GeneratorOptions _Current;

        /// <summary>
        /// 当前工具配置信息
        /// </summary>
        public static GeneratorOptions Current
        {
            get
            {
                // The first access creates the instance and later accesses return that same
                // instance. ReadConfig is not called here.
                if (_Current == null) _Current = new GeneratorOptions();
                return _Current;
            }
        }


        private string _CopyrightsBy;
        /// <summary>
        /// CopyrightsBy
        /// </summary>
        public string CopyrightsBy
        {
            get { return _CopyrightsBy; }
            set { _CopyrightsBy = value; }
        }


        private string _Author;
        /// <summary>
        /// 作者签名
        /// </summary>
        public string Author
        {
            get { return _Author; }
            set { _Author = value; }
        }


        private string _ProjectName;
        /// <summary>
        /// 解决方案名称
        /// </summary>
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }
        }

        private string _NamespaceORM;
        /// <summary>
        /// 命名空间-ORM
        /// </summary>
        public string NamespaceORM
        {
            get { return _NamespaceORM; }
            set { _NamespaceORM = value; }
        }

        private string _NamespaceBLL;
        /// <summary>
        /// 命名空间-bll
        /// </summary>
        public string NamespaceBLL
        {
            get { return _NamespaceBLL; }
            set { _NamespaceBLL = value; }
        }


        private string _NamespaceDAL;
        /// <summary>
        /// 命名空间-dal
        /// </summary>
        public string NamespaceDAL
        {
            get { return _NamespaceDAL; }
            set { _NamespaceDAL = value; }
        }


        private string _PrefixForm;
        /// <summary>
        /// 数据字典表窗体名称前缀
        /// </summary>
        public string PrefixForm
        {
            get { return _PrefixForm; }
            set { _PrefixForm = value; }
        }



        private string _PrefixBLL;
        /// <summary>
        /// 数据字典表BLL名称前缀
        /// </summary>
        public string PrefixBLL
        {
            get { return _PrefixBLL; }
            set { _PrefixBLL = value; }
        }

        private string _PrefixDAL;
        /// <summary>
        /// 数据字典表DAL名称前缀
        /// </summary>
        public string PrefixDAL
        {
            get { return _PrefixDAL; }
            set { _PrefixDAL = value; }
        }

        private string _PrefixORM;
        /// <summary>
        /// 数据字典表ORM名称前缀
        /// </summary>
        public string PrefixORM
        {
            get { return _PrefixORM; }
            set { _PrefixORM = value; }
        }

        private bool _PreviewCode = false;
        /// <summary>
        /// 预览代码
        /// </summary>
        public bool PreviewCode
        {
            get { return _PreviewCode; }
            set { _PreviewCode = value; }
        }

        /// <summary>
        /// Stored in the file as "Y" or "N" by WriteConfig.
        /// </summary>
        private bool _AllowORMPrefix = false;
        /// <summary>
        /// 数据字典表ORM名称是否允许自定义前缀
        /// </summary>
        public bool AllowORMPrefix
        {
            get { return _AllowORMPrefix; }
            set { _AllowORMPrefix = value; }
        }

        private string _ORMModelPath;
        /// <summary>
        /// 实体代码生成目录
        /// </summary>
        public string ORMModelPath
        {
            get { return _ORMModelPath; }
            set { _ORMModelPath = value; }
        }

        /// <summary>
        /// 工程文件保存目录
        /// </summary>
        private string _ProjectPath;
        /// <summary>
        /// 工程文件保存目录
        /// </summary>
        public string ProjectPath
        {
            get { return _ProjectPath; }
            set { _ProjectPath = value; }
        }

        /// <summary>
        /// 表操作业务逻辑(BLL)生成目录
        /// </summary>
        private string _BLLPath;
        /// <summary>
        /// 表操作业务逻辑(BLL)生成目录
        /// </summary>
        public string BLLPath
        {
            get { return _BLLPath; }
            set { _BLLPath = value; }
        }

        /// <summary>
        /// 表数据访问(DAL)生成目录
        /// </summary>
        private string _DALPath;
        /// <summary>
        /// 表数据访问(DAL)生成目录
        /// </summary>
        public string DALPath
        {
            get { return _DALPath; }
            set { _DALPath = value; }
        }

        /// <summary>
        /// 数据字典维护界面(Form)生成目录
        /// </summary>
        private string _DataDictFormPath;
        /// <summary>
        /// 数据字典维护界面(Form)生成目录
        /// </summary>
        public string DataDictFormPath
        {
            get { return _DataDictFormPath; }
            set { _DataDictFormPath = value; }
        }

        private string _BusinessFormPath;
        /// <summary>
        /// 业务界面(Form)生成目录
        /// </summary>
        public string BusinessFormPath
        {
            get { return _BusinessFormPath; }
            set { _BusinessFormPath = value; }
        }
        #region 操作配置文件方法
        /// <summary>
        /// Set once in the constructor. WriteConfig, ReadConfig, Write and Read all go through this
        /// handle.
        /// </summary>
        private IniFile _UserConfig = null;

        /// <summary>
        /// 写入配置文件
        /// </summary>
        public void WriteConfig()
        {
            // Writes every setting under "Options". The key names must match those in ReadConfig,
            // or values saved here will not load back.
            _UserConfig.IniWriteValue("Options", "CopyrightsBy", _CopyrightsBy);
            _UserConfig.IniWriteValue("Options", "Author", _Author);
            _UserConfig.IniWriteValue("Options", "ProjectName", _ProjectName);

            _UserConfig.IniWriteValue("Options", "BLLPath", _BLLPath);
            _UserConfig.IniWriteValue("Options", "BusinessFormPath", _BusinessFormPath);
            _UserConfig.IniWriteValue("Options", "DALPath", _DALPath);
            // The key is "DataFormPath" rather than the property name. ReadConfig uses the same
            // key.
            _UserConfig.IniWriteValue("Options", "DataFormPath", _DataDictFormPath);
            _UserConfig.IniWriteValue("Options", "ORMModelPath", _ORMModelPath);
            _UserConfig.IniWriteValue("Options", "ProjectPath", _ProjectPath);
            _UserConfig.IniWriteValue("Options", "NamespaceBLL", _NamespaceBLL);
            _UserConfig.IniWriteValue("Options", "NamespaceDAL", _NamespaceDAL);
            _UserConfig.IniWriteValue("Options", "NamespaceORM", _NamespaceORM);
            // Booleans are saved as "Y" or "N". ReadConfig treats only an exact "Y" as true.
            _UserConfig.IniWriteValue("Options", "PreviewCode", _PreviewCode ? "Y" : "N");
            _UserConfig.IniWriteValue("Options", "AllowORMPrefix", _AllowORMPrefix ? "Y" : "N");
            _UserConfig.IniWriteValue("Options", "PrefixORM", _PrefixORM);
            _UserConfig.IniWriteValue("Options", "PrefixForm", _PrefixForm);
            _UserConfig.IniWriteValue("Options", "PrefixBLL", _PrefixBLL);
            _UserConfig.IniWriteValue("Options", "PrefixDAL", _PrefixDAL);
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        public void ReadConfig()
        {
            // Replaces every field with the value in the file, which discards any property changes
            // made since the last WriteConfig.
            _CopyrightsBy = _UserConfig.IniReadValue("Options", "CopyrightsBy");
            _Author = _UserConfig.IniReadValue("Options", "Author");
            _ProjectName = _UserConfig.IniReadValue("Options", "ProjectName");

            _BLLPath = _UserConfig.IniReadValue("Options", "BLLPath");
            _BusinessFormPath = _UserConfig.IniReadValue("Options", "BusinessFormPath");
            _DALPath = _UserConfig.IniReadValue("Options", "DALPath");
            _DataDictFormPath = _UserConfig.IniReadValue("Options", "DataFormPath");
            _ORMModelPath = _UserConfig.IniReadValue("Options", "ORMModelPath");
            _ProjectPath = _UserConfig.IniReadValue("Options", "ProjectPath");
            _NamespaceBLL = _UserConfig.IniReadValue("Options", "NamespaceBLL");
            _NamespaceDAL = _UserConfig.IniReadValue("Options", "NamespaceDAL");
            _NamespaceORM = _UserConfig.IniReadValue("Options", "NamespaceORM");
            // Any stored text other than exactly "Y" reads as false, including "y", "yes" or an
            // empty value.
            _PreviewCode = _UserConfig.IniReadValue("Options", "PreviewCode") == "Y" ? true : false;
            _AllowORMPrefix = _UserConfig.IniReadValue("Options", "AllowORMPrefix") == "Y" ? true : false;
            // PrefixORM is read with no third argument, unlike the three prefixes after it.
            _PrefixORM = _UserConfig.IniReadValue("Options", "PrefixORM");
            // These three reads pass a third argument ("frm", "bll", "dal") that the other keys do
            // not get.
            _PrefixForm = _UserConfig.IniReadValue("Options", "PrefixForm", "frm");
            _PrefixBLL = _UserConfig.IniReadValue("Options", "PrefixBLL", "bll");
            _PrefixDAL = _UserConfig.IniReadValue("Options", "PrefixDAL", "dal");
        }

        /// <summary>
        /// 写入配置参数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Write(string key, string value)
        {
            // Writes straight to the file without updating any field. For a key that WriteConfig
            // also writes, such as "Author", the next WriteConfig replaces this value with the
            // field's value.
            _UserConfig.IniWriteValue("Options", key, value);
        }

        /// <summary>
        /// 读取配置参数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string Read(string key)
        {
            // Reads from the file rather than from the fields, so it returns the stored value even
            // if a property has been changed since.
            return _UserConfig.IniReadValue("Options", key);
        }
        #endregion
    }
}
