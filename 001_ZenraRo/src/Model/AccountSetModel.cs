namespace ZenraRo.Model
{
    /// <summary>
    /// 账套列表的一行
    /// </summary>
    public class AccountSetModel
    {
        /// <summary>
        /// 账套编号
        /// </summary>
        public string ZTCode { get; set; }
        /// <summary>
        /// 账套名称
        /// </summary>
        public string ZTName { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string editionname { get; set; }
        /// <summary>
        /// 数据库
        /// </summary>
        public string dbname { get; set; }
        /// <summary>
        /// 虚拟目录
        /// </summary>
        public string VirtualName { get; set; }
    }
}
