/*
 * Returns pigeon-fancier login IDs as a DataTable by building a condition from the caller's value
 * and passing it, with the database name and a configuration value, through a helper chain under
 * the name "GetPigeonLoginId".
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Singletons;
namespace BLL.Interface
{
    public class Belrator_ManageNoticeBLL : BaseInterfaceBLL
    {
        /// <summary>
        /// 根据通知类型得到所有鸽友登录ID
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="NoticeID"></param>
        public DataTable GetPigeonLoginId(string DbName, string NoticeID)
        {
            // NoticeID fills the {0} placeholder; the text starts with AND, so it extends a
            // condition rather than standing alone.
            string where = SingletonHolder030.Call("AND a.NoticeType = {0}", NoticeID);
            return SlotHolder145.Invoke(InstanceHolder132.Invoke(SentinelType045.Invoke(Parapet.Call(ConfigurationReader.Call(), DbName), where)), "GetPigeonLoginId");
        }

        /// <summary>
        /// 根据登录会员登录ID得到所有鸽友登录ID
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="loginID"></param>
        public DataTable GetPigeonLoginIdByID(string DBName, string loginID)
        {
            string where = SingletonHolder030.Call("AND a.LoginID = {0}", loginID);
            // Same chain and name as GetPigeonLoginId; only the filtered column differs.
            return SlotHolder145.Invoke(InstanceHolder132.Invoke(SentinelType045.Invoke(Parapet.Call(ConfigurationReader.Call(), DBName), where)), "GetPigeonLoginId");
        }
    }
}
