/*
 * Holds string constants for result categories, error codes, message codes, bill types and bill
 * step remarks, grouped in nested static classes so that callers write names such as
 * sysdic._errCode.sys003.
 */
namespace Model
{
    /// <summary>
    /// 系统字典：返回结果类别、错误码与提示信息的编号常量
    /// 编号对应的文字在产品资源表中，不在本库，这里只保留编号本身
    /// </summary>
    public static class sysdic
    {
        #region 返回结果类别
        public static class _returnResult
        {
            /// <summary>
            /// Each value here equals its member name. Because they are const, the strings are
            /// copied into calling assemblies at compile time, so changing one requires those
            /// callers to be rebuilt.
            /// </summary>
            public const string success = "success";
            public const string noData = "noData";
            public const string msg_Error = "msg_Error";
        }
        #endregion

        #region 错误码
        public static class _errCode
        {
            public const string sys003 = "sys003";
            public const string sys011 = "sys011";
            public const string sys012 = "sys012";
        }
        #endregion

        #region 编号字符
        public static class _charDate
        {
            public const string Chi972 = "Chi972";
            public const string Chi978 = "Chi978";
        }

        public static class _errMsg
        {
            /// <summary>
            /// The trailing underscore is part of the value, so any code comparing against it must
            /// include the underscore.
            /// </summary>
            public const string Chi1000_ = "Chi1000_";
        }

        public static class _messageInformation
        {
            public const string Chi1004 = "Chi1004";
            public const string Chi1008 = "Chi1008";
        }
        #endregion
    }

    /// <summary>
    /// 单据类型定义
    /// </summary>
    public static class BillTypeDefine
    {
        /// <summary>
        /// 发货单
        /// </summary>
        public const string BillTypeFHD = "FHD";
        /// <summary>
        /// 发货单（箱）
        /// </summary>
        public const string BillTypeFHD_Box = "FHD_Box";
        /// <summary>
        /// 发货单（RSM）
        /// </summary>
        public const string BillTypeFHD_RSM = "FHD_RSM";
    }

    /// <summary>
    /// 单据步骤备注定义
    /// </summary>
    public static class BillStepRemarkDefine
    {
        /// <summary>
        /// 收货端
        /// </summary>
        public static class RCVPort
        {
            /// <summary>
            /// Unlike the codes above, this value is Chinese text rather than a code equal to its
            /// own name.
            /// </summary>
            public const string STEP_5_DONE = "发货完成";
        }
    }
}
