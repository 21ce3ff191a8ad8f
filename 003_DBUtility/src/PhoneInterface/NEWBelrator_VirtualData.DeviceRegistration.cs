/*
 * Keeps device registrations for a named virtual data set in a SQLite database chosen per call.
 * Each method opens its own connection from the data directory and the given database name, runs
 * one Dapper command against pelbebex_user or pelbebex_config, and closes it. Registration inserts
 * a row with iszhuce=1, and lookups match on device ID and virtual name. The user limit and the
 * configuration object come from GetBelrator_Data, not from SQLite.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ClassLibraryMD;
using Dapper;
using Model.RalmevelSystemData;

namespace DBUtility.PhoneInterface
{
    public partial class NEWBelrator_VirtualData
    {
        #region 设备注册
        /// <summary>
        /// 打开数据目录下名称对应的 SQLite 数据库
        /// </summary>
        private static SQLiteConnection Open(string DbName)
        {
            // The connection string is built from the SQLiteDataDir directory and DbName, so each
            // name maps to its own database.
            return new SQLiteConnection(new DbHelperSQLite(RALMEVELConemu.RalmevelEmu(), DbName).MyConnnectStr(DbName));
        }

        /// <summary>
        /// 设备是否已注册
        /// </summary>
        public bool GetData(string DbName, string DeviceID, string LoginID, string LoginName, string VirtualName)
        {
            using (var conn = Open(DbName))
            {
                // Counts only rows with iszhuce=1, unlike GetExaminationDatum, which matches any
                // row for the device.
                return conn.ExecuteScalar<int>("select count(1) from pelbebex_user where deviceid=@DeviceID and VirtualName=@VirtualName and iszhuce=1", new { DeviceID, VirtualName }) > 0;
            }
        }

        /// <summary>
        /// 更新设备使用时间
        /// </summary>
        public bool UpdateData(string DbName, string DeviceID, string VirtualName)
        {
            using (var conn = Open(DbName))
            {
                // usetime is stored as text in "yyyy-MM-dd HH:mm:ss" form. Returns false when no
                // row matches.
                return conn.Execute("update pelbebex_user set usetime=@usetime where deviceid=@DeviceID and VirtualName=@VirtualName", new { usetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DeviceID, VirtualName }) > 0;
            }
        }

        /// <summary>
        /// 配置项是否启用（值为 1）
        /// </summary>
        public bool WeiLaoYong(string DbName, string key)
        {
            using (var conn = Open(DbName))
            {
                // A missing key yields null, and any value other than exactly "1" also gives
                // false.
                return conn.ExecuteScalar<string>("select configvalue from pelbebex_config where configkey=@key", new { key }) == "1";
            }
        }

        /// <summary>
        /// 本机的虚拟数据配置，没有时返回空配置
        /// </summary>
        public Belrator_Data GetMjiqi(string VirtualName)
        {
            // Callers always get an object; a missing configuration becomes an empty
            // Belrator_Data.
            return GetBelrator_Data(VirtualName) ?? new Belrator_Data();
        }

        /// <summary>
        /// 登记设备
        /// </summary>
        public bool InsertMaxData(string DbName, string DeviceID, string LoginID, string LoginName, string VirtualName)
        {
            // Registers with an empty address. The callee takes the address before DeviceID, so
            // the arguments are reordered here.
            return InserttimeDatum(DbName, string.Empty, LoginID, LoginName, DeviceID, VirtualName);
        }

        /// <summary>
        /// 登记设备及其地址
        /// </summary>
        public bool InserttimeDatum(string DbName, string iphost, string LoginID, string LoginName, string DeviceID, string VirtualName)
        {
            using (var conn = Open(DbName))
            {
                // Each call inserts a new row with empty power and iszhuce=1.
                return conn.Execute("insert into pelbebex_user(deviceid,power,iszhuce,VirtualName,LoginID,LoginName,ip,usetime) values(@DeviceID,'',1,@VirtualName,@LoginID,@LoginName,@iphost,@usetime)",
                    new { DeviceID, VirtualName, LoginID, LoginName, iphost, usetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }) > 0;
            }
        }

        /// <summary>
        /// 本机地址
        /// </summary>
        public string GetIp()
        {
            // Takes the first IPv4 address of this host; returns an empty string when there is
            // none.
            IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return ip == null ? string.Empty : ip.ToString();
        }

        /// <summary>
        /// 设备是否登记过
        /// </summary>
        public bool GetExaminationDatum(string DbName, string DeviceID, string VirtualName)
        {
            using (var conn = Open(DbName))
            {
                return conn.ExecuteScalar<int>("select count(1) from pelbebex_user where deviceid=@DeviceID and VirtualName=@VirtualName", new { DeviceID, VirtualName }) > 0;
            }
        }

        /// <summary>
        /// 本机虚拟数据允许的用户数，没有配置时为 0
        /// </summary>
        public int GetZhuceMaxCount(string DbName, string VirtualName)
        {
            int max;
            Belrator_Data wd = GetBelrator_Data(VirtualName);
            // A missing configuration or a numberOfUsers that does not parse as an integer both
            // give 0.
            return wd != null && int.TryParse(wd.numberOfUsers, out max) ? max : 0;
        }
        #endregion
    }
}
