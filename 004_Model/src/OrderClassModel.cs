/*
 * Request models for client-side interface calls: order lists, heads and bodies, dispatch,
 * payment, cancellation, reconciliation reports, serial tracing and delivery addresses. Each
 * request is a nested class that derives from PubInterModel and adds only string auto-properties
 * that are null until set, so IDs, dates, amounts and mode flags travel as text, and any parsing
 * or validation happens outside these classes. OrderClassModel, GetAPARStrModel and
 * GetUserAddressModel have no members of their own; they only group the nested types, which are
 * named through them. TemplateDataItem stands apart: it pairs a value with a colour, and its
 * constructor fills the colour when none is given.
 */
namespace Model
{
    /// <summary>
    /// Old0050
    /// </summary>
    public class OrderClassModel
    {
        #region new0050
        /// <summary>
        /// 客户端获取订货单单据列表
        /// </summary>
        public class KHTGetOrderOfBillList : PubInterModel
        {
            /// <summary>
            /// BeginDate and EndDate are text, so the date format and how the range is applied are
            /// decided outside this class.
            /// </summary>
            public string KHTUserID { get; set; }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string SearchType { get; set; }
            public string SearchValue { get; set; }
            /// <summary>
            /// CountNub and AppBillStatus are strings with no default, so an omitted value arrives
            /// as null.
            /// </summary>
            public string CountNub { get; set; }
            public string AppBillStatus { get; set; }
        }
        /// <summary>
        /// 客户端获取订货单表头数据
        /// </summary>
        public class KHTGetOrderOfBillHead : PubInterModel
        {
            public string KHTUserID { get; set; }

            /// <summary>
            /// The head and body requests carry the same pair of user ID and bill ID; both start
            /// null.
            /// </summary>
            public string BillID { get; set; }
        }

        /// <summary>
        /// 客户端获取订货单表体数据
        /// </summary>
        public class KHTGetOrderOfBillBody : PubInterModel
        {
            public string KHTUserID { get; set; }
            public string BillID { get; set; }
        }
        /// <summary>
        /// 客户端确认发货
        /// </summary>
        public class KHTOrderBillDispatchAffirm : PubInterModel
        {
            public string KHTUserID { get; set; }
            public string BillID { get; set; }
            /// <summary>
            /// Comment is optional text and starts null if not set.
            /// </summary>
            public string Comment { get; set; }
        }

        /// <summary>
        /// Carries the client bill ID together with a GraspBillTypeID and GraspBillID pair; each is
        /// set on its own, and nothing here keeps them in step.
        /// </summary>
        public class KHTGetBillDispatchProgressModel : PubInterModel
        {
            public string KHTUserID { get; set; }
            public string BillID { get; set; }
            public string GraspBillTypeID { get; set; }
            public string GraspBillID { get; set; }
        }

        /// <summary>
        /// 客户端下单获取生产通知单单据列表
        /// </summary>
        public class KHTGetOrderProductionBillListModel : PubInterModel
        {
            /// <summary>
            /// This list is filtered by BTypeID and a free-text search rather than by a date range.
            /// </summary>
            public string KHTUserID { get; set; }
            public string BTypeID { get; set; }
            public string SearchType { get; set; }
            public string SearchValue { get; set; }
            public string CountNub { get; set; }
        }

        /// <summary>
        /// 客户端下单获取生产通知单数据
        /// </summary>
        public class KHTGetOrderProductionDataModel : PubInterModel
        {
            public string KHTUserID { get; set; }
            /// <summary>
            /// UserTeam and ProductionBillID are plain strings and start null like the other
            /// members.
            /// </summary>
            public string UserTeam { get; set; }
            public string ProductionBillID { get; set; }
        }

        #endregion

        #region  new00148 客户端待入库单据H5支付--更新
        /// <summary>
        /// 新增 云商-客户端待入库单据H5支付--更新
        /// </summary>
        public class KHTSubmitH5PayModel : PubInterModel
        {

            /// <summary>
            /// 0：微信小程序支付、1：支付宝小程序支付、2：直连青卡帮
            /// </summary>
            public string CollectionType { get; set; }

            /// <summary>
            /// TradeBillID, Business_ID, Sub_OpenID and App_Auth_Code have no summary and no
            /// default; each starts null.
            /// </summary>
            public string TradeBillID { get; set; }

            public string Business_ID { get; set; }
            /// <summary>
            /// Per the Is_Minipg note, Sub_OpenID is relevant when Pay_Type is "3"; the class does
            /// not enforce that pairing.
            /// </summary>
            public string Sub_OpenID { get; set; }
            public string App_Auth_Code { get; set; }

            /// <summary>
            /// 支付方式： 
            ///0 标准（微信就是微信支付超市刷卡 CutPayment，支付宝就是支付宝付款码支付produc），
            ///1H5支付，2生活号支付，3小程序支付， 4 : 正扫（merchant_present_qrcode），
            ///5 : 接口扫码（merchant_scan_qrcode） 
            /// </summary>
            public string Pay_Type { get; set; }

            /// <summary>
            /// 服务商是否上送 Sub_OpenID 用于识别用户，0: 不上送，1: 上送（Pay_Type为3时使用）
            /// </summary>
            public string Is_Minipg { get; set; }

            /// <summary>
            /// BillTotal and Total_Fee are separate strings, and setting one does not update the
            /// other; Total_Fee is in yuan as text, so a value such as "12.50" is passed on
            /// unparsed.
            /// </summary>
            public string BillID { get; set; }
            public string BillCode { get; set; }
            public string BillTotal { get; set; }

            /// <summary>
            /// 交易金额 （单位元）
            /// </summary>
            public string Total_Fee { get; set; }

            public string TradeComment { get; set; }
        }
        #endregion

        #region new00148 客户端待入库单据提交微信收款单信息
        /// <summary>
        /// 客户端待入库单据提交微信收款单信息
        /// </summary>
        public class KHTSubmitWeChatPayDataModel : PubInterModel
        {
            public string KHTUserID { get; set; }               //用户名
            public string BillID { get; set; }                  //订货单ID--单据ID
            /// <summary>
            /// The payment bill number, time and amount are held as text; no format or amount check
            /// is applied here.
            /// </summary>
            public string WeChatPayBillID { get; set; }         //微信支付返回单据号
            public string PaymentTime { get; set; }             //付款时间
            public string PaymentTotal { get; set; }            //付款金额
            public string PaymentID { get; set; }               //客户端获取交易狀態 查询H5支付
        }
        #endregion

        #region new0055 客户端待入库单据待支付金额
        /// <summary>
        /// 客户端待入库单据待支付金额
        /// </summary>
        public class KHTGetBillNeedToPayDataModel : PubInterModel
        {
            public string KHTUserID { get; set; }               //用户ID
            /// <summary>
            /// Only the user ID and bill ID are sent; the amount still to pay is not part of this
            /// request.
            /// </summary>
            public string BillID { get; set; }                  //订货单ID--单据ID
        }
        #endregion

        #region new0059 客户端取消订货单
        /// <summary>
        /// 取消订货单
        /// </summary>
        public class KHTOrderBillCancelModel : PubInterModel
        {
            public string KHTUserID { get; set; }
            public string BillID { get; set; }
            /// <summary>
            /// CancelComment starts null, and the model does not require it.
            /// </summary>
            public string CancelComment { get; set; }
        }

        #endregion

        #region new00244 云商--客户端查询支付状态模型
        /// <summary>
        /// 云商--客户端查询支付状态模型
        /// </summary>
        public class KHTGetGraspPayQrCodePayStatusModel : PubInterModel
        {
            /// <summary>
            /// WeChatID and Business_ID accompany the user and trade bill IDs; all four strings
            /// start null.
            /// </summary>
            public string WeChatID { get; set; }
            public string KHTUserID { get; set; }
            public string TradeBillID { get; set; }
            public string Business_ID { get; set; }
        }
        #endregion

        #region new00252 客户端获取当前账户（用户ID--业务员ID）下的正式单据列表
        /// <summary>
        /// 客户端获取当前账户（用户ID--业务员ID）下的正式单据列表
        /// </summary>
        public class KHTGetGraspBillOfBillListModel : PubInterModel
        {
            /// <summary>
            /// Same filter fields as KHTGetOrderOfBillList, except that there is no AppBillStatus.
            /// </summary>
            public string KHTUserID { get; set; }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string SearchType { get; set; }
            public string SearchValue { get; set; }
            public string CountNub { get; set; }

        }
        /// <summary>
        /// 客户端获取当前账户（用户ID--业务员ID）正式单据表头数据
        /// </summary>
        public class KHTGetGraspBillOfBillHeadModel : PubInterModel
        {
            public string KHTUserID { get; set; }               //客户端------用户ID
            /// <summary>
            /// BillType is a text code; nothing here checks it against the listed values.
            /// </summary>
            public string BillType { get; set; }            //单据标识类型 0采购入库单
            public string GraspBillID { get; set; }      //正式单据ID
        }
        #endregion
    }

    /// <summary>
    /// Grouping class only; its nested models are named through it, as in
    /// GetAPARStrModel.KHTGetAPARCheckReport.
    /// </summary>
    public class GetAPARStrModel
    {
        #region new00025 客户端拉取APAR对账客户端单据
        /// <summary>
        /// 客户端拉取APAR对账客户端单据模型
        /// </summary>
        public class KHTGetAPARCheckReport : PubInterModel
        {
            public string KHTUserID { get; set; }
            public string BTypeID { get; set; }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string BillType { get; set; }
            /// <summary>
            /// BillType and BillGatherStatus are free-text codes with no default, and the dates are
            /// unparsed strings.
            /// </summary>
            public string BillGatherStatus { get; set; }
            public string CountNub { get; set; }
        }
        #endregion

        #region new00025 客户端获取APAR对账客户端--PTYPE单据表头
        /// <summary>
        /// 客户端获取APAR对账客户端--PTYPE单据表头模型
        /// </summary>
        public class KHTGetAPARCheckBillHeadOfPTypeBill : PubInterModel
        {
            /// <summary>
            /// 客户端------用户ID
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            ///  单据标识类型
            ///  0采购入库单
            ///  1采购退货单
            ///  2销售出库单 3销售退货单 4报损出库单 5报益入库单 6直接调拨单 7仓库盘点单10组装单 11拆卸单 12加工单 13生产任务单 14生产开工单 15生产完工单 16生产入库单 
            ///  41零售出库单 
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 正式单据ID
            /// </summary>

            public string GraspBillID { get; set; }
        }
        #endregion

        #region new00025 客户端获取对账客户端--PTYPE单据表身
        /// <summary>
        /// 客户端获取对账客户端--PTYPE单据表身
        /// </summary>
        public class KHTGetAPARCheckBillBodyOfPTypeBill : PubInterModel
        {
            /// <summary>
            /// 客户端------用户ID
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            ///  单据标识类型
            ///  0采购入库单
            ///  1采购退货单
            ///  2销售出库单 3销售退货单 4报损出库单 5报益入库单 6直接调拨单 7仓库盘点单10组装单 11拆卸单 12加工单 13生产任务单 14生产开工单 15生产完工单 16生产入库单 
            ///  41零售出库单 
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 正式单据ID
            /// </summary>
            public string GraspBillID { get; set; }

        }
        #endregion

        #region new00025 客户端获取对账客户端--ATYPE单据数据
        /// <summary>
        /// 客户端获取对账客户端--ATYPE单据数据
        /// </summary>
        public class KHTGetAPARCheckBillDataOfATypeBill : PubInterModel
        {
            /// <summary>
            /// 客户端------用户ID
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            ///  单据标识类型
            ///  0采购入库单
            ///  1采购退货单
            ///  2销售出库单 3销售退货单 4报损出库单 5报益入库单 6直接调拨单 7仓库盘点单10组装单 11拆卸单 12加工单 13生产任务单 14生产开工单 15生产完工单 16生产入库单 
            ///  41零售出库单 
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 正式单据ID
            /// </summary>
            public string GraspBillID { get; set; }
        }
        #endregion

        /// <summary>
        /// 客户端按商品序列号追溯来往明细
        /// add 2020-08-14 19:55:59
        /// </summary>
        public class KHTPTypeSerialTrace : PubInterModel
        {
            //微信ID
            public string WeChatID { get; set; }
            //客户端用户ID
            public string KHTUserID { get; set; }
            //商品序列号
            public string Serial { get; set; }
        }
    }


    /// <summary>
    /// Grouping class for the address requests; it has no members of its own.
    /// </summary>
    public class GetUserAddressModel
    {
        #region new0079 客户端获取客户端用户地址表
        /// <summary>
        /// 客户端获取客户端用户地址表
        /// </summary>
        public class KHTGetUserAddressAddressList : PubInterModel
        {
            public string WeChatID { get; set; }
            public string KHTUserID { get; set; }
        }
        #endregion

        #region new0079 客户端维护用户地址
        /// <summary>
        /// 客户端维护用户地址
        /// </summary>
        public class KHTMaintainUserAddressAddress : PubInterModel
        {
            public string WeChatID { get; set; }
            public string KHTUserID { get; set; }
            /// <summary>
            /// MaintainMode and AddressID are independent strings, and no rule here links them.
            /// </summary>
            public string MaintainMode { get; set; }
            public string AddressID { get; set; }
            public string ConsigneeName { get; set; }
            public string PhoneNumber { get; set; }
            /// <summary>
            /// Region IDs and names are stored as separate fields; setting an ID does not fill in
            /// the matching name.
            /// </summary>
            public string ProvinceID { get; set; }
            public string CityID { get; set; }
            public string AreaID { get; set; }
            public string StreetID { get; set; }
            public string ProvinceName { get; set; }
            public string CityName { get; set; }
            public string AreaName { get; set; }
            public string StreetName { get; set; }
            public string Address { get; set; }
            /// <summary>
            /// Longitude and Latitude are text, so no numeric range is enforced.
            /// </summary>
            public string Longitude { get; set; }
            public string Latitude { get; set; }
            /// <summary>
            /// IsDefault is a string flag rather than a bool, so any text is accepted.
            /// </summary>
            public string IsDefault { get; set; }
            public string Label { get; set; }
            public string Comment { get; set; }
        }

        #endregion

        #region new0079 客户端删除用户地址
        /// <summary>
        /// 客户端删除用户地址
        /// </summary>
        public class KHTDeleteUserAddressAddress : PubInterModel
        {
            public string WeChatID { get; set; }
            public string KHTUserID { get; set; }
            /// <summary>
            /// Deletion carries only the user IDs and AddressID; all three start null.
            /// </summary>
            public string AddressID { get; set; }
        }
        #endregion
    }

    /// <summary>
    /// Not a PubInterModel request: a value paired with its display colour.
    /// </summary>
    public class TemplateDataItem
    {
        /// <summary>
        /// c is optional: new TemplateDataItem("x") stores color "#173177", while any argument
        /// given explicitly, null or "" included, is stored as is.
        /// </summary>
        public TemplateDataItem(string v, string c = "#173177") {
            value = v;
            color = c;
        }
        /// <summary>
        /// The lowercase property names are kept as declared; both setters accept any text, so
        /// value and color can still change after construction.
        /// </summary>
        public string value { get; set; }
        public string color { get; set; }//模板内容字体颜色，不填默认为黑色
    }

}
