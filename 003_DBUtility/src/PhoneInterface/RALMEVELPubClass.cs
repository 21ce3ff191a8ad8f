using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using DBUtility;

namespace ClassLibraryMD
{
    /// <summary>
    /// 公共配置：注册地址（配置 appSettings 项 wltzcurl1 为密文，wltzcurl2 为密钥）与本机硬件信息
    /// </summary>
    public static class RALMEVELPubClass
    {
        public static string wltzcurl1
        {
            get { return ConfigurationManager.AppSettings["wltzcurl1"] ?? string.Empty; }
        }

        public static string wltzcurl2
        {
            get { return ConfigurationManager.AppSettings["wltzcurl2"] ?? string.Empty; }
        }

        /// <summary>
        /// 本机硬件信息：机器名与第一块网卡的物理地址
        /// </summary>
        public static string PCHardWareInfo
        {
            get
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                return Environment.MachineName + (nic == null ? string.Empty : nic.GetPhysicalAddress().ToString());
            }
        }

        /// <summary>
        /// DES 解密（Base64 密文，密钥取前 8 个字符），密文为空时返回空字符串
        /// </summary>
        public static string decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            byte[] k = Encoding.UTF8.GetBytes((key ?? string.Empty).PadRight(8).Substring(0, 8));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = k, IV = k })
            using (ICryptoTransform t = des.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }

    /// <summary>
    /// 软件版本：本机序列号
    /// </summary>
    public class RalmevelProductVersion
    {
        /// <summary>
        /// 由硬件信息和盐值计算本机序列号（MD5，大写十六进制）
        /// </summary>
        public string GetRalmevelSerialNumber(string hardwareInfo, string salt)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(hardwareInfo + salt));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }

    /// <summary>
    /// SQLite 数据库位置
    /// </summary>
    public static class RALMEVELConemu
    {
        /// <summary>
        /// SQLite 文件目录（配置 appSettings 项 SQLiteDataDir）
        /// </summary>
        public static string RalmevelEmu()
        {
            return CommonData.GetAppDirectory("SQLiteDataDir");
        }
    }
}
