/*
 * Sets InstallDataScript to a format template: {0} goes before the script, and {1} becomes the one
 * InstallData row.
 */
namespace WELRENIX
{
    internal partial class SqlTableInstaller
    {
        /// <summary>
        /// 安装记录脚本：{0} 附加脚本，{1} 安装数据串
        /// </summary>
        public SqlTableInstaller()
        {
            InstallDataScript = "{0}\r\nCREATE TABLE [InstallData]([DataStr] nvarchar(max))\r\nINSERT INTO [InstallData]([DataStr]) VALUES('{1}')";
        }
    }
}
