namespace Model.Account
{
    /// <summary>
    /// 当前登录账号
    /// </summary>
    public class AccountInfo
    {
        /// <summary>
        /// 公司编号（所属机构）
        /// </summary>
        public string CoNo { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string Account { get; set; }
    }
}
