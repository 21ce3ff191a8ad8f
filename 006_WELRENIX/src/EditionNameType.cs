/*
 * Holds the edition names as public static string fields shared by the whole program; they are not
 * readonly, so any code can reassign them.
 */
namespace WELRENIX
{
    /// <summary>
    /// 版本名称
    /// </summary>
    public static class EditionNameType
    {
        public static string MITADEXName = "MITADEX";
        public static string MITADEXNameD = "MITADEXD";
        public static string LLName = "LL";
        public static string ElsaRixName = "ElsaRix";
        public static string CALLEFENName = "CALLEFEN";
    }
}
