/*
 * Builds the price-tracking members shared by the phone interface. A derived class supplies the
 * real query; otherwise an empty table comes back. Serial numbers are built from type, parameter,
 * user and current time.
 */
using System;
using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 当前账套数据库名称（由业务层按登录人员设置）
        /// </summary>
        public string DbName { get; set; }

        /// <summary>
        /// 获取价格执行轨迹，由各版本接口实现
        /// </summary>
        public virtual DataTable GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model)
        {
            return new DataTable();
        }

        /// <summary>
        /// 生成流水号：类型_参数_用户_时间
        /// </summary>
        protected string CreateOrder_Sn(string encrypt_str, string SnType, string SnParam, string user_id)
        {
            // Gives "SnType_SnParam_user_id_" followed by 17 time digits, down to milliseconds.
            // encrypt_str does not affect the result.
            return string.Concat(SnType, "_", SnParam, "_", user_id, "_", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
        }
    }
}
