/*
 * Overrides the base installer's data step: it builds a SQL script that empties Pub_ComboBoxList
 * and reinserts two rows, places it after the inherited InstallDataScript, and runs the combined
 * text in one SQLUtility.EXE_UnknownSQL call.
 */
using System;
using ClassLibraryMD;

namespace WELRENIX
{
    internal class InstallDataTask : SqlTableInstaller2
    {
        /// <summary>
        /// 默认安装的脚本内置数据
        /// </summary>
        override public bool Initial_SQLTableInstallData()
        {
            ClassLibraryMD.Initial_SQLTableInstallData installData = new ClassLibraryMD.Initial_SQLTableInstallData();
            // Truncating first lets the step be rerun without duplicating rows; both rows share
            // LNo 1017 and differ by Cno 0 and 1.
            string DataScript = "default: " +
                                "truncate table Pub_ComboBoxList; " +
                                "insert into Pub_ComboBoxList (LNo,ListName,Cno,CCaption,MsgTxt,PYShort,IsActive,SortNum,CreateUserNo,CreateUserName,CreateDate,UpdateTime) " +
                                "values ('1017','tbs_Pub_User.DeptType',0,'载体','','zt','1',0,'10000001','王小明',now(),now()); " +
                                "insert into Pub_ComboBoxList (LNo,ListName,Cno,CCaption,MsgTxt,PYShort,IsActive,SortNum,CreateUserNo,CreateUserName,CreateDate,UpdateTime) " +
                                "values ('1017','tbs_Pub_User.DeptType',1,'服务','','fw','1',0,'10000001','王小明',now(),now()) ";
            DataScript += installData.multiescape;
            // The inherited script comes first, then every pair of adjacent single quotes becomes
            // NULL, so each empty MsgTxt value '' is stored as NULL.
            DataScript = (InstallDataScript + DataScript).Replace("''", "NULL");

            // A combined script over 50000 characters is refused; otherwise the result is that of
            // running it.
            return (DataScript.Length > 50000) ? (false) : (SQLUtility.EXE_UnknownSQL(DataScript));
        }
    }
}
