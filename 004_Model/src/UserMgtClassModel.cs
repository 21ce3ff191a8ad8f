/*
 * Groups request and result shapes as classes nested inside UserMgtClassModel, so outside code
 * must name them as UserMgtClassModel.KHTLoginGetInfoReqData and so on. The request shapes derive
 * from PubInterModel, while KHTLoginGetInfoResData, BTypeArray and UserLimitList do not.
 * KHTLoginGetInfoResData holds its UserLimitList entries through an IList of the nested
 * UserLimitList type.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Serves only as a container: it has no fields or methods of its own, so an instance of it
    /// carries no data.
    /// </summary>
    public class UserMgtClassModel
    {
       
        public class KHTLoginGetInfoReqData : PubInterModel
        {
            /// <summary>
            /// The explicit false initializer matches the bool default; IsUsedPwd and IsOneLogin
            /// below also start false when not set.
            /// </summary>
            public bool IsGetSysConfig { set; get; } = false;
            public string KHTUserID { set; get; }
            public string WeChatID { set; get; }
            public string OpenID { set; get; }
            public string Mobile { set; get; }
            public string BTypeName { set; get; }
            public string PassWord { set; get; }
            public bool IsUsedPwd { set; get; }
            public bool IsOneLogin { set; get; }
        }
        /// <summary>
        /// Unlike the request shapes around it, this does not derive from PubInterModel. Balances
        /// such as YuRTotal and ARAPTotal are kept as strings, so this type fixes no numeric
        /// format.
        /// </summary>
        public class KHTLoginGetInfoResData
        {
            public string KHTUserID { set; get; }
            public string UserTeam { set; get; }
            public string BindStatus { set; get; }
            public string SettlementWay { set; get; }
            public string ServerVer { set; get; }
            public string LoginBindStatus { set; get; }
            /// <summary>
            /// 客户部门
            /// </summary>
            public string STypeID { set; get; }
            /// <summary>
            /// 客户部门名称
            /// </summary>
            public string STypeName { set; get; }
            public string BTypeID { set; get; }
            /// <summary>
            /// 默认仓库
            /// </summary>
            public string GraspKTypeID { set; get; }
            /// <summary>
            /// 预付余额
            /// </summary>
            public string YuRTotal { set; get; }
            /// <summary>
            /// 欠款余额
            /// </summary>
            public string ARAPTotal { set; get; }
            public string BTypeName { set; get; }
            public string Person { set; get; }
            public string Mobile { set; get; }
            /// <summary>
            /// 价格等级
            /// </summary>
            public string PriceRule { set; get; }
            /// <summary>
            /// 售价方案
            /// </summary>
            public string PriceType { set; get; }
            public string LastLoginTime { set; get; }
            /// <summary>
            /// 用户备注
            /// </summary>
            public string Comment { set; get; }
            /// <summary>
            /// Null until assigned; because it is declared as IList, any list implementation can be
            /// stored in it.
            /// </summary>
            public IList<UserLimitList> UserLimitList { set; get; }
        }
        public class KHTGetUnBoundBTypeModel: PubInterModel
        {
            public string WeChatID { set; get; }
            public string Mobile { set; get; }
            public string BTypeID { set; get; }
            public string BTypeName { set; get; }
        }
        public class BindBTypeModel : PubInterModel
        {   
            public string KHTUserID { set; get; }
            public string WeChatID { set; get; }
            public string BindMode { set; get; }
            public string BTypeID { set; get; }
            public string BTypeName { set; get; }
            public string Mobile { set; get; }
            public string Person { set; get; }
            public string PassWord { set; get; }
        }
        /// <summary>
        /// A plain holder with no base type, carrying a BTypeRecID and a BTypeCode beside BTypeID,
        /// all as strings.
        /// </summary>
        public class BTypeArray
        {
            public string BTypeRecID { set; get; }
            public string BTypeID { set; get; }
            public string BTypeCode { set; get; }
            public string BTypeName { set; get; }
            public string Person { set; get; }
            public string Mobile { set; get; }
            public string Comment { set; get; }
        }

        /// <summary>
        /// Each entry pairs a LimitID and LimitName with a LimitValue string, and the type itself
        /// does not interpret the value.
        /// </summary>
        public class UserLimitList
        {
            public string LimitID { set; get; }
            public string LimitName { set; get; }
            public string LimitValue { set; get; }
        }

        public class KHTGetSysConfigModel : PubInterModel
        {
            public string KHTUserID { set; get; }
        }
    }

}
