/*
 * Declares the entry points of the version 73 and 76–78 upgrade steps. Every method throws
 * NotSupportedException as its first and only action, so a caller reaching any of them must catch
 * that exception or the upgrade stops there.
 */
using System;

namespace WELRENIX
{
    /// <summary>
    /// 76～78 版及 73 版的升级步骤：脚本不随代码提供，调用时抛出 NotSupportedException
    /// </summary>
    public class HistoricalVersion76
    {
        /// <summary>
        /// The throw comes before any database work, so a caught failure here leaves nothing half
        /// applied by this method.
        /// </summary>
        public bool Upgrade76(string SqlDbs, string EditionName, string SerVer, string SerEdition, bool CopyRightShow, double NowExeVersion)
        {
            throw new NotSupportedException("76 版升级步骤不随代码提供");
        }
    }

    public class HistoricalVersion77
    {
        public bool Upgrade77(string EditionName)
        {
            throw new NotSupportedException("77 版升级步骤不随代码提供");
        }
    }

    public class HistoricalVersion78
    {
        public bool Upgrade78(string EditionName, double NowExeVersion)
        {
            throw new NotSupportedException("78 版升级步骤不随代码提供");
        }
    }

    public static class HistoricalVersion73
    {
        public static bool TableCoin(HistoricalVersion79 hv, string EditionName)
        {
            throw new NotSupportedException("73 版升级步骤 TableCoin 不随代码提供");
        }

        public static bool TableChuData(HistoricalVersion79 hv)
        {
            throw new NotSupportedException("73 版升级步骤 TableChuData 不随代码提供");
        }
    }
}
