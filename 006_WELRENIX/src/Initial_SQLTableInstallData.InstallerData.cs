/*
 * Carries the data each installer class reads: an install record, progress text, handheld settings
 * with their table script list, and the project name used as a table-name prefix. Every string
 * property starts as an empty string and the script list starts empty, so readers need no null
 * checks unless something assigns null.
 */
using System;
using System.Collections.Generic;

namespace WELRENIX
{
    /// <summary>
    /// 各安装类读取的安装数据
    /// </summary>
    public partial class Initial_SQLTableInstallData
    {
        #region 安装记录
        /// <summary>
        /// Install record fields are plain strings with empty defaults; none is validated or
        /// converted here.
        /// </summary>
        public string InstallID { get; set; } = string.Empty;
        public string InstallName { get; set; } = string.Empty;
        public string InstallCode_ZB { get; set; } = string.Empty;
        public string TableCode { get; set; } = string.Empty;
        public string InstallComName { get; set; } = string.Empty;
        public string InstallMarketType { get; set; } = string.Empty;
        /// <summary>
        /// Dates and times are held as strings, not DateTime, so their format and parsing are left
        /// to whoever sets and reads them.
        /// </summary>
        public string InstallDateTime { get; set; } = string.Empty;
        public string CreateTime { get; set; } = string.Empty;
        public string SavePath { get; set; } = string.Empty;
        public string backup1 { get; set; } = string.Empty;
        public string backup2 { get; set; } = string.Empty;
        public string ResultStatus { get; set; } = string.Empty;
        public string InstallPhoto { get; set; } = string.Empty;
        public string Remark { get; set; } = string.Empty;
        public string PlatformType { get; set; } = string.Empty;
        public string PackageName { get; set; } = string.Empty;
        public string Cloud_Id { get; set; } = string.Empty;
        public string Cloud_Installation_Set_Id { get; set; } = string.Empty;
        public string Cloud_Interface_Id { get; set; } = string.Empty;
        public string Create_By { get; set; } = string.Empty;
        public string Create_DateTime { get; set; } = string.Empty;
        public string Operate_By { get; set; } = string.Empty;
        public string Operate_DateTime { get; set; } = string.Empty;
        public string PullPushCreateNo { get; set; } = string.Empty;
        public string CustomerTel { get; set; } = string.Empty;
        public string CustomerCard { get; set; } = string.Empty;
        public string ParameterCode { get; set; } = string.Empty;
        public string SignonNo { get; set; } = string.Empty;
        public string SignonCategory { get; set; } = string.Empty;
        public string WorkType { get; set; } = string.Empty;
        public string WorkFlowNo { get; set; } = string.Empty;
        public string SignOnFormNo { get; set; } = string.Empty;
        public string RecordType { get; set; } = string.Empty;
        public string Update_DateTime { get; set; } = string.Empty;
        public string IsReplaceLabelPerson { get; set; } = string.Empty;
        #endregion

        #region 进度
        /// <summary>
        /// Progress fields are plain text for display and default to empty strings.
        /// </summary>
        public string ProcessBarString { get; set; } = string.Empty;
        public string FunctionName { get; set; } = string.Empty;
        public string Explain { get; set; } = string.Empty;
        #endregion

        #region 手持版
        /// <summary>
        /// 安装脚本目录名（InstallData 下）
        /// </summary>
        public string PlasticDllName { get; set; } = string.Empty;
        /// <summary>
        /// 脚本文件名前缀
        /// </summary>
        public string DbOrTrance { get; set; } = string.Empty;
        /// <summary>
        /// ManageCode and ManageName default to empty strings like the other handheld fields.
        /// </summary>
        public string ManageCode { get; set; } = string.Empty;
        public string ManageName { get; set; } = string.Empty;
        /// <summary>
        /// The local network settings are plain strings; no address format is checked.
        /// </summary>
        public string localip { get; set; } = string.Empty;
        public string localNet { get; set; } = string.Empty;
        public string localNetMask { get; set; } = string.Empty;
        public string localGateway { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        public int ver_No { get; set; }
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool IsUseOrTrace { get; set; }
        /// <summary>
        /// String form kept alongside the bool IsUseOrTrace; nothing in this class keeps the two in
        /// step.
        /// </summary>
        public string localIsUseOrTrace { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool send_toSetWeightValue { get; set; }
        /// <summary>
        /// 手持 13.0 版的表脚本
        /// </summary>
        public List<string> RALMEVELTableInstallData_List { get; set; } = new List<string>();
        #endregion

        /// <summary>
        /// 项目名（表名前缀）
        /// </summary>
        public string Data_PeojectName { get; set; } = string.Empty;
    }
}
