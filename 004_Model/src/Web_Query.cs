/*
 * Shapes a module-usage submission. SubmitModuleUseDataModel wraps Method, Date and Token around a
 * ReqDataModel payload, and that payload lists PortrayalModel entries with a use date and count
 * per module. SubmitModuleUseDataRtuModel carries back a single ResCode.
 */
using System.Collections.Generic;
namespace Model
{
    public partial class Web_Query
    {
        public class SubmitModuleUseDataModel
        {
            public SubmitModuleUseDataModel()
            {
            }
            /// <summary>
            /// Method, Date and Token are free strings, and this class neither formats the date nor
            /// checks the token.
            /// </summary>
            public string Method { get; set; }
            public string Date { get; set; }
            public string Token { get; set; }
            /// <summary>
            /// 业务数据
            /// </summary>
            public ReqDataModel ReqData { get; set; }
        }

        public class ReqDataModel
        {
            /// <summary>
            /// The constructor does not create the Portrayal list, so it stays null rather than
            /// empty until it is assigned.
            /// </summary>
            public ReqDataModel()
            {
            }
            /// <summary>
            /// 产品代码
            /// </summary>
            public string ProductCode { get; set; }
            /// <summary>
            /// 企业码
            /// </summary>
            public string CodeNumber { get; set; }
            /// <summary>
            /// 账套代码
            /// </summary>
            public string ZTCode { get; set; }
            /// <summary>
            /// 设备ID
            /// </summary>
            public string DeviceID { get; set; }
            /// <summary>
            /// APP产品版本
            /// </summary>
            public string AppDevice { get; set; }
            /// <summary>
            /// 用户画像数组list
            /// </summary>
            public List<PortrayalModel> Portrayal { get; set; }
        }

        /// <summary>
        /// UseDate and UseCount are strings, so the count is not held as a number here.
        /// </summary>
        public class PortrayalModel
        {
            public PortrayalModel()
            {
            }
            /// <summary>
            /// 模块标识
            /// </summary>
            public string ModuleID { get; set; }
            /// <summary>
            /// 模块使用日期
            /// </summary>
            public string UseDate { get; set; }
            /// <summary>
            /// 模块使用次数
            /// </summary>
            public string UseCount { get; set; }
        }

        public class SubmitModuleUseDataRtuModel
        {
            public SubmitModuleUseDataRtuModel()
            {
            }
            /// <summary>
            /// ResCode is the only field and has no default, so it reads null until it is set.
            /// </summary>
            public string ResCode { get; set; }
        }
    }
}
