/*
 * Checks whether an edition name belongs to the fixed name list paired with a series code. The one
 * static method uses the series string to pick one of three shared static arrays, then returns
 * true only if that array holds the exact edition name.
 */
using System;
using System.Linq;

namespace DBUtility
{
   public class Belrator_EditionName
    {
        #region 旺店通公版配置
        /// <summary>
        /// 母婴
        /// </summary>
        static string[] HH = new  string[] { "ZF_旺店通VIP_K3Cloud_HH_母婴_ZS","ZF_旺店通VIP_KIS_HH_母婴_ZS","ZF_旺店通VIP_K3V13_HH_母婴_ZS",
             "ZF_旺店通VIPM_HH_母婴_ZS","ZF_旺店通VIPP_HH_母婴_ZS","ZF_旺店通VIP_HH_母婴_ZS"};
        /// <summary>
        /// dranezo
        /// </summary>
        static string[] CGM = new string[] { "ZF_旺店通VIP_K3Cloud_HH_dranezo_ZS","ZF_旺店通VIP_KIS_HH_dranezo_ZS","ZF_旺店通VIP_K3V13_HH_dranezo_ZS" 
             ,"ZF_旺店通VIPM_HH_dranezo_ZS","ZF_旺店通VIPP_HH_dranezo_ZS","ZF_旺店通VIP_HH_dranezo_ZS"};
        /// <summary>
        /// 泰禾板材
        /// </summary>
        static string[] ERP = new string[] { "ZF_旺店通ERP_K3Cloud_HH_泰禾板材_ZS","ZF_旺店通ERP_KIS_HH_泰禾板材_ZS","ZF_旺店通ERP_K3V13_HH_泰禾板材_ZS" 
             ,"ZF_旺店通ERPM_HH_泰禾板材_ZS","ZF_旺店通ERPP_HH_泰禾板材_ZS","ZF_旺店通ERP_HH_泰禾板材_ZS"};
        /// <summary>
        /// 根据客户的版本判断是否使用旺店通
        /// </summary>
        public static bool GetEditionnamebool(string Ser, string Editionname)
        {
            // The result stays false for any series other than V10, V11 or V12. A null series also
            // falls through to default.
            var b = false;
            //判断是什么类型的公版
            switch (Ser)
            {
                //是哪个行业的公版
                case "V10":
                    // LINQ Contains does an exact, case-sensitive string match. A null edition
                    // name simply finds no match.
                    if (HH.Contains(Editionname))
                    {
                        b = true;
                    }
                    break;
                case "V11":
                    // Only the array tied to this series is searched.
                    if (CGM.Contains(Editionname))
                    {
                        b = true;
                    }
                    break;
                case "V12":
                    if (ERP.Contains(Editionname))
                    {
                        b = true;
                    }
                    break;
                default:
                    break;
            }
            // For example, series V11 with "ZF_旺店通VIP_HH_母婴_ZS" returns false, because that name
            // appears only in the V10 array.
            return b;
        }
        #endregion
    }
}
