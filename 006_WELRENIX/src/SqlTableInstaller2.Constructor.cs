/*
 * Gives the instance the default table name Pub_ComboBoxList and a single CREATE TABLE statement
 * with twelve list columns. CTTBLNAME stays a literal token in that text and is not filled in
 * here.
 */
namespace WELRENIX
{
    internal partial class SqlTableInstaller2
    {
        /// <summary>
        /// 下拉列表表的建表脚本：CTTBLNAME 为表名
        /// </summary>
        public SqlTableInstaller2()
        {
            DefaultTableName = "Pub_ComboBoxList";
            InstallDataScript = "CREATE TABLE [CTTBLNAME]([LNo] nvarchar(20), [ListName] nvarchar(100), [Cno] int, [CCaption] nvarchar(100), [MsgTxt] nvarchar(200), [PYShort] nvarchar(50), [IsActive] nvarchar(1), [SortNum] int, [CreateUserNo] nvarchar(20), [CreateUserName] nvarchar(50), [CreateDate] datetime, [UpdateTime] datetime);";
        }
    }
}
