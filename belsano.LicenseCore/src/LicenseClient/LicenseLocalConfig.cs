using System;
using System.Windows.Forms;
using belsano.LicenseCore.Common;

namespace belsano.LicenseCore.LicenseClient
{
    public class LicenseLocalConfig
    {
        public static string LicenseConfigIniFile {
            get {
                return Application.StartupPath + @"\config\user.ini";
            }
        }

        public static void ClearRegisterInfo()
        {
            LicIniFile ini = new LicIniFile(LicenseConfigIniFile);
            ini.IniWriteValue("Register", "LicenseID", "");
            ini.IniWriteValue("Register", "RegisterNo", "");
        }

        public static LicConnectType GetConnectType()
        {
            LicIniFile ini = new LicIniFile(LicenseConfigIniFile);
            string connect = ini.IniReadValue("Register", "ConnectType", "");
            // Enum.Parse throws when ConnectType is missing, because the read returns an empty
            // string, or when it names no LicConnectType member.
            return (LicConnectType)Enum.Parse(typeof(LicConnectType), connect);
        }

        public static string GetURI(LicConnectType connectType)
        {
            LicIniFile ini = new LicIniFile(LicenseConfigIniFile);
            return LicenseLocalConfig.ParseUrl(ini.IniReadValue("Register", "URI", ""), connectType);
        }

        public static string ParseUrl(string serverIpPort, LicConnectType connectType)
        {
            if (LicConnectType.PipeConnect == connectType) {
                return "net.tcp://" + serverIpPort + "/LicenseService";
            } else if (LicConnectType.LocalProxyServer == connectType) {
                return "net.tcp://" + serverIpPort + "/LicenseProxyService";
            } else if (LicConnectType.WebApiServer == connectType) {
                return serverIpPort;
            } else {
                throw new Exception("无效的连接类型(LicConnectType)!");
            }
        }
    }
}
