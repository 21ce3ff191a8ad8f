/*
 * Reads the ID, name and money columns of the shop row that matches both the id and the deleted
 * flag. The connection is disposed once the table has been filled.
 */
using System.Data;
using DBUtility;

namespace EVTAVIA.DALFactory
{
    /// <summary>
    /// 门店数据访问
    /// </summary>
    public class JP_Shop
    {
        /// <summary>
        /// 读取门店资料
        /// </summary>
        /// <param name="shopId">门店编号</param>
        /// <param name="deleted">删除标记（0 未删除）</param>
        public DataTable getShopData(int shopId, int deleted)
        {
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                return db.ExecuteDataTable("SELECT ID,ShopName,Money FROM T_Shop WHERE ID=@ID AND Deleted=@Deleted", new { ID = shopId, Deleted = deleted });
            }
        }
    }
}
