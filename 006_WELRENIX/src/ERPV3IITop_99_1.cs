/*
 * Makes the parameterless install-data call pass a combined progress text: the function name,
 * explanation and SQL text are joined before the base class runs.
 */
using DBUtility;
namespace WELRENIX
{
    partial class ERPV3IITop_99_1 : ERPV3IITop_99_0
    {
        public ERPV3IITop_99_1()
            : base()
        {
        }
        public override bool Initial_SQLTableInstallData()
        {
            return Initial_SQLTableInstallData("", null);
        }
        public bool Initial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            // A null argument gets a new default object, so the property reads below have
            // something to read from.
            if (InstallData == null)
            {
                InstallData = new Initial_SQLTableInstallData();
            }
            string ProcessBarString = string.Concat(InstallData.ProcessBarString, InstallData.FunctionName, "\r\n", InstallData.Explain);
            // The SQL text goes last, after the explanation and line break.
            ProcessBarString += SqlStr;
            return base.Initial_SQLTableInstallData(ProcessBarString, InstallData);
        }
        public override bool Initial_Belrator_UserLimitNew()
        {
            return Initial_Belrator_UserLimitNew("");
        }
    }
}
