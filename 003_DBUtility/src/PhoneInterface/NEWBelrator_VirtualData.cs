/*
 * Decides whether a device may register under a virtual data name, and answers the lookups that
 * decision needs from SQLite tables. Queries on pelbebex_data_xakt are narrowed by a wltzc serial
 * that wltver derives from the machine's hardware info; the registered-device count comes from
 * pelbebex_user in the database named by DbName. Register chains the helpers: reuse an existing
 * device record, otherwise check a deadline in selectedTime or an expiry date in registrationCode,
 * then compare the allowed user count with the devices already registered before inserting.
 * Register returns each outcome, including caught exceptions, as a message string.
 */
using Model.RalmevelSystemData;
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SQLite;
using ClassLibraryMD;
using Dapper;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 软件使用统计功能（提供虚拟数据名称连接）
    /// </summary>
    public partial class NEWBelrator_VirtualData
    {
        /// <summary>
        /// Shared by the lookups that compute the wltzc serial, so they all filter on the same
        /// machine-derived value.
        /// </summary>
        private RalmevelProductVersion wltver = new RalmevelProductVersion();

        public NEWBelrator_VirtualData()
        {

            // RegistryUrl is static, so every new instance overwrites the one value seen by all
            // instances.
            RegistryUrl = RALMEVELPubClass.decrypt(RALMEVELPubClass.wltzcurl1, RALMEVELPubClass.wltzcurl2);
        }
        public static string RegistryUrl = string.Empty;
        /// <summary>
        /// 通过虚拟数据名称获取配置表
        /// </summary>
        /// <param name="VirtualPathName">虚拟数据名称</param>
        /// <returns></returns>
        public Model.RalmevelSystemData.Belrator_Data GetBelrator_Data(string VirtualPathName)
        {
            Belrator_Data wData = new Belrator_Data();
            // The same hardware info and fixed second argument are used in each lookup, so the
            // serial, and therefore the matched rows, agree across methods.
            string RalmevelSerialNumber = wltver.GetRalmevelSerialNumber(RALMEVELPubClass.PCHardWareInfo, "wjzl_2021");
            StringBuilder sbSql = new StringBuilder();
            sbSql = sbSql.Append("SELECT * FROM pelbebex_data_xakt where wltzc=@wltzc  and VirtualName=@VirtualName  ");

            using (var conn = DbContext.CreateConnection(CurDatabase.Sqlite))
            {
                // Dapper binds both values as parameters; with no matching row QueryFirstOrDefault
                // yields null, replacing the instance created above.
                wData = conn.QueryFirstOrDefault<Belrator_Data>(sbSql.ToString(), new { wltzc = RalmevelSerialNumber, VirtualName = VirtualPathName });
            }
            return wData;
        }
        /// <summary>
        /// 获取所有注册数据
        /// </summary>
        /// <param name="DbName">数据名称</param>
        /// <param name="name">程序名称</param>
        /// <returns></returns>
        public DataTable GetData(string DbName, string name)
        {
            string RalmevelSerialNumber = wltver.GetRalmevelSerialNumber(RALMEVELPubClass.PCHardWareInfo, "wjzl_2021");
            DataTable dt = new DataTable();
            string[] arr = new string[5];
            arr[0] = "SELECT * FROM pelbebex_data_xakt where iszhuce=1 and VirtualName = '";
            // Single quotes in the name are doubled so it stays inside the quoted literal; the
            // serial at index 3 is inserted as returned.
            arr[1] = EscapeSqlLiteral(name);
            arr[2] = "' and wltzc='";
            arr[3] = RalmevelSerialNumber;
            arr[4] = "'";

            string sql = string.Concat(arr);
            // Reads the fixed pubData database whatever DbName is passed, and returns the first
            // table of the result set.
            dt = new DbHelperSQLite(RALMEVELConemu.RalmevelEmu(), "pubData").Query(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取注册数量
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetZhuceCount(string DbName, string name)
        {
            string zc = "";

            // Counts each deviceid once, and only rows with iszhuce=1 whose power is one of the
            // listed values.
            string sql = "select count(distinct deviceid) from pelbebex_user where power in ('','设备超时','设置时间非法','使用时间达到限制') and iszhuce=1 and VirtualName ='" + EscapeSqlLiteral(name) + "'";

            // COUNT always returns exactly one row, so Rows[0][0] exists even when nothing matches
            // and then reads 0.
            zc = new DbHelperSQLite(RALMEVELConemu.RalmevelEmu(), DbName).Query(sql).Tables[0].Rows[0][0].ToString();
            return zc;
        }
        /// <summary>
        /// 获取使用次数
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetShiyong(string DbName, string name)
        {
            string syCishu = "";
            string RalmevelSerialNumber = wltver.GetRalmevelSerialNumber(RALMEVELPubClass.PCHardWareInfo, "wjzl_2021");

            string[] arr = new string[5];
            arr[0] = "select Cishu from pelbebex_data_xakt where iszhuce=1 and VirtualName = '";
            arr[1] = EscapeSqlLiteral(name);
            arr[2] = "' and wltzc='";
            arr[3] = RalmevelSerialNumber;
            // Sorting descending with limit 1 keeps only the highest Cishu; with no row the method
            // returns the empty string.
            arr[4] = "' order by  Cishu desc limit 1";

            string sql = string.Concat(arr);
            DataTable dt = new DbHelperSQLite(RALMEVELConemu.RalmevelEmu(), "pubData").Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                syCishu = dt.Rows[0][0].ToString();
            }
            return syCishu;
        }
        /// <summary>
        /// 注册设备
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="DeviceID"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="VirtualName"></param>
        /// <returns></returns>
        public string Register(string DbName, string DeviceID, string LoginID, string LoginName, string VirtualName)
        {
            string num = "";
            try
            {
                Belrator_Data wd = new Belrator_Data();

                //先查询下是否存在此设备号，如果有此设备号，直接给用
                if (this.GetData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                {
                    // A known device that UpdateData accepts is done; if either check fails,
                    // registration continues as a new device.
                    if (this.UpdateData(DbName, DeviceID, VirtualName))
                    {
                        num = "注册成功,已开通试用!";
                        return num;
                    }

                }

                if (this.WeiLaoYong(DbName, "Use_Xtzc"))
                {
                    // When WeiLaoYong is false, wd stays the freshly constructed Belrator_Data.
                    wd = this.GetMjiqi(VirtualName);
                }
                // With no registrationCode, selectedTime acts as a deadline instead of an expiry
                // date.
                if (string.IsNullOrEmpty(wd.registrationCode))
                {
                    TimeSpan ts;
                    try
                    {
                        ts = DateTime.Now - Convert.ToDateTime(wd.selectedTime);
                    }
                    catch
                    {
                        // A selectedTime that cannot be parsed as a date is itself returned as the
                        // result message.
                        return wd.selectedTime;
                    }
                    ts = DateTime.Now - Convert.ToDateTime(wd.selectedTime);//现有时间与结束时间的时间差
                    // The cast truncates, so a time up to a minute past the deadline gives 0 and
                    // is still allowed; from one full minute past, TotalMinutes is at least 1 and
                    // the device is refused.
                    if ((int)ts.TotalMinutes > 0)
                    {
                        num = "当前时间不允许使用！";
                        return num;
                    }

                    if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                    {
                        num = "注册成功,已开通试用！";
                        return num;
                    }

                    string iphost = GetIp();

                    // Tried only after InsertMaxData fails, and passes the address from GetIp.
                    if (this.InserttimeDatum(DbName, iphost, LoginID, LoginName, DeviceID, VirtualName))
                    {
                        num = "注册成功,已开通试用！";
                        return num;
                    }

                    num = "当前时间不允许使用！";
                    return num;
                }

                DateTime current = DateTime.Now;
                // Drops the time of day, so the expiry day itself still passes: with a code at
                // midnight of day D, a call on D compares equal and continues, while one on D+1 is
                // refused.
                DateTime now = Convert.ToDateTime(current.ToString("yyyy-MM-dd"));
                DateTime codetime = Convert.ToDateTime(wd.registrationCode);
                if (DateTime.Compare(now, codetime) > 0)
                {
                    num = "当前时间不允许使用！";
                    return num;
                }
                string userCount = wd.numberOfUsers;
                string zhuceCount = this.GetZhuceCount(DbName, VirtualName);
                // Non-numeric numberOfUsers or count makes int.Parse throw, which the outer catch
                // turns into the exception message.
                if (int.Parse(userCount) > int.Parse(zhuceCount))
                {
                    if (this.GetExaminationDatum(DbName, DeviceID, VirtualName))
                    {
                        try
                        {
                            if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                            {
                                num = "注册成功,已开通试用！";
                                return num;
                            }
                        }
                        catch
                        { }
                        // Once GetExaminationDatum is true, success is reported whether
                        // InsertMaxData returns false or throws.
                        num = "注册成功,已开通试用！";
                        return num;
                    }
                    if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                    {
                        num = "注册成功,已开通试用！";
                        return num;
                    }
                }
                else if (int.Parse(userCount) == int.Parse(zhuceCount))
                {
                    if (this.GetExaminationDatum(DbName, DeviceID, VirtualName))
                    {
                        string iphost = GetIp();
                        if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                        {
                            num = "注册成功,已开通试用！";
                            return num;
                        }
                    }
                    else
                    {
                        num = "用户数量已达最大,谢谢使用";
                        return num;
                    }
                }
                else
                {
                    num = "用户数量已达最大,谢谢使用";
                    return num;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            // Reached only when an insert returned false without an earlier return, so the result
            // is the empty num.
            return num;

        }
        /// <summary>
        /// 注册数量上限核查
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="DeviceID">设备id</param>
        /// <param name="LoginID">登陆账户ID</param>
        /// <param name="LoginName">登陆账户姓名</param>
        /// <param name="VirtualName">虚拟映射数据库名称</param>
        /// <param name="currentNumberOfUsers">共同绑定虚拟数据名称的 当前使用程序数</param>
        /// <returns></returns>
        public string NumberOfUsersUpperCheck(string DbName, string DeviceID, string LoginID, string LoginName, string VirtualName, string currentNumberOfUsers)
        {
            string num = string.Empty;
            // Unlike Register, the caller supplies the current count, and the maximum comes from
            // GetZhuceMaxCount instead of wd.numberOfUsers.
            int userCountMax = GetZhuceMaxCount(DbName, VirtualName);
            // No try/catch here, so a non-numeric currentNumberOfUsers throws FormatException to
            // the caller.
            if (userCountMax > int.Parse(currentNumberOfUsers))
            {
                // Same branching as Register: for example, with a maximum of 5 and a current count
                // of 3, a device passing GetExaminationDatum gets the success message even if its
                // insert fails.
                if (this.GetExaminationDatum(DbName, DeviceID, VirtualName))
                {
                    try
                    {
                        if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                        {
                            num = "注册成功,已开通试用！";
                            return num;
                        }
                    }
                    catch
                    {
                    }
                    num = "注册成功,已开通试用！";
                    return num;
                }
                else
                {
                    if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                    {
                        num = "注册成功,已开通试用！";
                        return num;
                    }
                }
            }
            else if (int.Parse(currentNumberOfUsers) == userCountMax)
            {
                // With the count equal to the maximum, for example 5 and 5, a device that fails
                // GetExaminationDatum gets the limit message.
                if (this.GetExaminationDatum(DbName, DeviceID, VirtualName))
                {
                    string iphost = GetIp();
                    if (this.InsertMaxData(DbName, DeviceID, LoginID, LoginName, VirtualName))
                    {
                        num = "注册成功,已开通试用！";
                        return num;
                    }
                }
                else
                {
                    num = "用户数量已达最大,谢谢使用";
                    return num;
                }
            }
            else
            {
                // More current users than the maximum returns the user-limit message.
                num = "用户数量已达最大,谢谢使用"; return num;
            }
            // Reached only when an insert returned false, returning the empty num.
            return num;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote, so a'b becomes a''b inside a SQL literal; null stays
            // null, and string concatenation then treats it as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
