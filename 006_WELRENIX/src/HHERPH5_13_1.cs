/*
 * Extends HHERP_13_0 and overrides Initial_Belrator_UserLimitNew with that class's same body: it
 * passes the create-table SQL and the table name to SQLTable and returns its bool unchanged.
 */
using ClassLibraryMD;
using CodeConvert;
using System.Windows.Forms;

namespace WELRENIX
{
    /*========视图层次======*/

    /// <summary>
    /// Initial 用于初始化
    /// </summary>
    internal class HHERPH5_13_1 : HHERP_13_0
    {
        #region 业务流程 
        public  HHERPH5_13_1()
            : base()
        {

        }
        public override bool Initial_Belrator_UserLimitNew()
        {
            
            return base.SQLTable(CreateTableSql_Belrator_UserLimitNew(), Names.GetInstance().Belrator_UserLimitNew);
        }
        #endregion

    }
}
