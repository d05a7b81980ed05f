/*
 * A serializable record of one login that holds the account, password, dataset ID, database name,
 * client IP and MAC, and the auth type. Every field starts as an empty string except the auth
 * type, which defaults to "LocalSystemAuth". The copy constructor copies all seven properties, and
 * the setters take any value, null included, with no checks.
 */
using System; 
namespace DRAROVIO.Core
{
    /// <summary>
    /// 用户登录的封装对象
    /// </summary>
    [Serializable] 
    public class LoginUser
    {
        private string _Account="";
        private string _Password = "";
        private string _DBID = "";
        private string _DBName = "";
        private string _IP="";
        private string _MAC="";
        /// <summary>
        /// A LoginUser made with the parameterless constructor reports this auth type until it is
        /// set.
        /// </summary>
        private string _LoginAuthType = "LocalSystemAuth";
        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public LoginUser(){}
        /// <summary>
        /// Strings are immutable, so the copy shares no changeable state with the source. Passing
        /// null throws NullReferenceException on the first property read.
        /// </summary>
        public LoginUser(LoginUser loginUser)
        {
            this.Account = loginUser.Account;
            this.Password = loginUser.Password;
            this.LoginAuthType = loginUser.LoginAuthType;
            this.DBID = loginUser.DBID;
            this.DBName = loginUser.DBName;
            this.IP = loginUser.IP;
            this.MAC = loginUser.MAC;
        }

        //登陆名称
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        //登陆密码
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
       
        //登陆的数据集编号
        public string DBID
        {
            get { return _DBID; }
            set { _DBID = value; }
        }
        //登陆的业务数据库
        public string DBName
        {
            get { return _DBName; }
            set { _DBName = value; }
        }
        //客户端的IP地址
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        //客户端的网卡MAC
        public string MAC
        {
            get { return _MAC; }
            set { _MAC = value; }
        }
        //登陆的类型
        public string LoginAuthType
        {
            get { return _LoginAuthType; }
            set { _LoginAuthType = value; }
        }
    }
}
