namespace DBUtility
{
    /// <summary>
    /// 网站数据库（DbContext.OpenConnection 使用，连接字符串取配置 connectionStrings 中的同名项）
    /// </summary>
    public static class As
    {
        /// <summary>
        /// 数据库类别
        /// </summary>
        public enum DBType
        {
            /// <summary>
            /// 业务账套库
            /// </summary>
            IxroRix
        }
    }

    /// <summary>
    /// 网站数据库（new DbContext(DBEnum, 控制器) 使用，连接字符串取配置 connectionStrings 中的同名项）
    /// </summary>
    public enum DBEnum
    {
        /// <summary>
        /// 往来通提成规则库
        /// </summary>
        WLT_WCFTESTDB
    }
}
