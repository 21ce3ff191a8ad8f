/*
 * Runs the table-install data initializer against the StandardData\SystemModule path.
 */
using WELRENIX.M;

namespace WELRENIX
{
    internal class SqlTableInstaller3 : SqlTableInstaller
    {
        public SqlTableInstaller3()
        {
        }

        #region 重写方法

        public override bool Initial_SQLTableInstallData()
        {
            // Passes the Gd.GetInI("ESolder") result plus \StandardData\SystemModule to the
            // one-argument overload and returns its result unchanged.
            return Initial_SQLTableInstallData(Gd.GetInI("ESolder") + @"\StandardData\SystemModule");
        }
        #endregion


    }
}
