using System.Data;
using DBUtility;

namespace WLTAdmin.DAL.Core
{
    /// <summary>
    /// 账套库数据访问入口（DbHelperSQL.connectionString 指定的账套库）
    /// </summary>
    public static class DAL
    {
        /// <summary>
        /// 版本号表
        /// </summary>
        public static readonly TbVerNo TbVerNo = new TbVerNo();
        /// <summary>
        /// 版本表
        /// </summary>
        public static readonly TbEdition TbEdition = new TbEdition();
    }

    /// <summary>
    /// 版本号表 TbVerNo
    /// </summary>
    public class TbVerNo
    {
        /// <summary>
        /// 读取账套库的版本号
        /// </summary>
        public DataTable GetData()
        {
            return SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text, "select VerNo from TbVerNo");
        }
    }

    /// <summary>
    /// 版本表 TbEdition
    /// </summary>
    public class TbEdition
    {
        /// <summary>
        /// 读取安装标识对应的版本（ver：ver_general/ver_hrp，EditionName）
        /// </summary>
        /// <param name="rowguid_e">安装标识</param>
        public DataTable GetData(string rowguid_e)
        {
            return SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                "select ver,EditionName from TbEdition where rowguid_e=@rowguid_e order by ver", new SqlDbParameters().Add("@rowguid_e", rowguid_e));
        }
    }
}
