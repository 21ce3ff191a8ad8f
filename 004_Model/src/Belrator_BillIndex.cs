/*
 * Plain data carriers for bill detail rows, inventory submissions, visit plans, help texts,
 * notices, product favourites, registration and licence data, paged list queries, sign-ins and
 * photo uploads. None of the classes calls another or shares state. Each property reads or writes
 * only its own backing field or auto-property, with no parsing or validation, so quantities,
 * prices, dates and flags travel as text and the caller converts them. Defaults differ by class
 * and even by field: some backing fields start as an empty string, others have no initializer and
 * start null, and the int members start at zero. The only logic is the photo model's list getter,
 * which creates an empty list when none is set.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 公共单据实体类
    /// Add0019
    /// </summary>
    //多个单据用到的明细实体类
    public class Belrator_BillIndex_List
    {
        /// <summary>
        /// Auto-property with no initializer, so it reads null until assigned, unlike most string
        /// members of this class, which start as an empty string; a caller testing for "" must also
        /// handle null here.
        /// </summary>
        public string PriceType { get; set; }   //价格类型   单价，大包价，单包价，最终指定执行售价类型
        #region old
        /// <summary>
        /// These four fields have no initializer: DistTotal, BillNumberID and STypeID_ read null on
        /// a new instance, and Num reads 0.
        /// </summary>
        private string _DistTotal;
        private int _num;
        private string _stypeid_;
        private string _billnumberid;
        /// <summary>
        /// From here to the end of the region every backing field starts as an empty string
        /// (string.Empty is the same value), so the matching getters return "" rather than null
        /// until a value is set.
        /// </summary>
        private string _detailrowid = "";

        private string _ColorID = "";
        private string _ColorName = "";
        private string _SizeID = "";
        private string _SizeName = "";

        private string _usedType = "";
        private string _ptypeid_ = "";
        private string _ptypename = "";
        private string _ktypeid_ = "";
        private string _ktypeid2_ = "";
        private string _unitid_ = "";
        private string _uintnum = "";
        private string _uintname = "";
        private string _uintrate = "";
        private string _pdaqty = "";
        private string _pdaprice = "";
        private string _pdadiscount = "";
        private string _pdadistprice = "";
        private string _goodsorder = string.Empty;
        private string _goodsnumber = "";
        private string _producedate = "";
        private string _validdate = "";
        private string _serial = "";

        private string _ParBarcode = "";
        /// <summary>
        /// PackQty, PreferenTotal and StockQty hold numbers as text; nothing here parses or checks
        /// them, so a non-numeric value is kept as given and only fails where a caller converts it.
        /// </summary>
        private string _PackQty = "";
        private string _PreferenTotal = "";
        private string _StockQty = "";//库存数量
        private string _comment = "";

        private string _BrandTypeID = "";//所属品牌
        private string _detailType = string.Empty;
        private string _orderID = string.Empty;//mod0029 对应M端--订货单---对应PC端---销售订单---UUID
        #endregion
        /// <summary>
        /// Each wrapper is a direct pass-through to its field: the setter stores exactly what it is
        /// given, and assigning null replaces the empty-string default with null.
        /// </summary>
        public string StockQty { get { return _StockQty; } set { _StockQty = value; } }
        public string UsedType { get { return _usedType; } set { _usedType = value; } }
        public string DistTotal { get { return _DistTotal; } set { _DistTotal = value; } }
        public string PreferenTotal { get { return _PreferenTotal; } set { _PreferenTotal = value; } }
        public string PackQty { get { return _PackQty; } set { _PackQty = value; } }  //包装系数数量
        public string ParBarcode { get { return _ParBarcode; } set { _ParBarcode = value; } }  //128码

        /// <summary>
        /// Initialized to string.Empty, so a row built without a stock key carries "" rather than
        /// null.
        /// </summary>
        private string stockuniqueid = string.Empty;
        public string Stockuniqueid { get { return stockuniqueid; } set { stockuniqueid = value; } }//stockuniqueid	GRASP_用于子库存唯一（ID为0时随机产生STOCKUNIQUEID）
        public string SizeID
        {
            get { return _SizeID; }
            set { _SizeID = value; }
        }
        public string ColorID
        {
            get { return _ColorID; }
            set { _ColorID = value; }
        }

        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; }
        }
        public string SizeName
        {
            get { return _SizeName; }
            set { _SizeName = value; }
        }
        /// <summary>
        /// The only int member of this class, so a new row reads 0 here while every other member
        /// reads null or an empty string.
        /// </summary>
        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        public string BrandTypeID { get { return _BrandTypeID; } set { _BrandTypeID = value; } }
        /// <summary>
        /// 商品属性
        /// </summary>
        public string DetailType_
        {
            // The property name keeps its trailing underscore; it reads and writes _detailType,
            // which starts as string.Empty.
            get { return _detailType; }
            set { _detailType = value; }
        }
        /// <summary>
        /// 单号
        /// </summary>
        public string BillNumberID
        {
            get { return _billnumberid; }
            set { _billnumberid = value; }
        }
        /// <summary>
        /// 明细单据类型编号 0采购 1采退 2销售 3退货 4报损 5报益 6调拨 7企业盘点 10组装 11拆卸  12加工(料件)  15组合产品  16拆散组合   17车销
        /// 行编号
        /// </summary>
        public string DetailRowID
        {
            // The getter and setter only store text in _detailrowid, which starts as ""; the code
            // gives no meaning to the type codes listed in the summary and maps nothing.
            get { return _detailrowid; }
            set { _detailrowid = value; }
        }
        /// <summary>
        /// 业务编号---BType表ID
        /// </summary>
        public string STypeID_
        {
            get { return _stypeid_; }
            set { _stypeid_ = value; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string PTypeID_
        {
            get { return _ptypeid_; }
            set { _ptypeid_ = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string PTypeName
        {
            get { return _ptypename; }
            set { _ptypename = value; }
        }
        /// <summary>
        /// 仓库ID_
        /// </summary>
        public string KTypeID_
        {
            get { return _ktypeid_; }
            set { _ktypeid_ = value; }
        }
        /// <summary>
        /// 目标仓库ID_
        /// </summary>
        public string KTypeID2_
        {
            get { return _ktypeid2_; }
            set { _ktypeid2_ = value; }
        }
        /// <summary>
        /// 计量单位ID_
        /// </summary>
        public string UnitID_
        {
            get { return _unitid_; }
            set { _unitid_ = value; }
        }
        /// <summary>
        /// 当前单位数量
        /// </summary>
        public string UintNum
        {
            // UintNum, UintName and UintRate describe the unit the quantity was entered in; all
            // three are free text, and no conversion between UintNum, UintRate and PDAQty is done
            // here.
            get { return _uintnum; }
            set { _uintnum = value; }
        }
        /// <summary>
        /// 当前单位名称
        /// </summary>
        public string UintName
        {
            get { return _uintname; }
            set { _uintname = value; }
        }
        /// <summary>
        /// 当前单位比例
        /// </summary>
        public string UintRate
        {
            get { return _uintrate; }
            set { _uintrate = value; }
        }
        /// <summary>
        /// 实际基础数量
        /// </summary>
        public string PDAQty
        {
            // PDAQty, PDAPrice, PDADiscount and PDADistPrice are stored independently; setting one
            // never updates another, so a caller that changes the price or discount must also set
            // the discounted price itself.
            get { return _pdaqty; }
            set { _pdaqty = value; }
        }
        /// <summary>
        /// 实际基本价格
        /// </summary>
        public string PDAPrice
        {
            get { return _pdaprice; }
            set { _pdaprice = value; }
        }
        /// <summary>
        /// 实际折扣
        /// </summary>
        public string PDADiscount
        {
            get { return _pdadiscount; }
            set { _pdadiscount = value; }
        }
        /// <summary>
        /// 实际折后价
        /// </summary>
        public string PDADistPrice
        {
            get { return _pdadistprice; }
            set { _pdadistprice = value; }
        }
        /// <summary>
        /// 控制号
        /// </summary>
        public string GoodSorder
        {
            get { return _goodsorder; }
            set { _goodsorder = value; }
        }
        /// <summary>
        /// 货位号
        /// </summary>
        public string GoodsNumber
        {
            get { return _goodsnumber; }
            set { _goodsnumber = value; }
        }
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProduceDate
        {
            // ProduceDate and ValidDate are plain strings, so the date format is whatever the
            // caller writes, and no check that one comes before the other happens here.
            get { return _producedate; }
            set { _producedate = value; }
        }
        /// <summary>
        /// 有效期
        /// </summary>
        public string ValidDate
        {
            get { return _validdate; }
            set { _validdate = value; }
        }
        /// <summary>
        /// 商品序列号
        /// </summary>
        public string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }
        /// <summary>
        /// 说明
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        /// <summary>
        /// mod0029
        /// </summary>
        public string OrderID
        {
            get { return _orderID; }
            set { _orderID = value; }
        }
        /// <summary>
        /// The auto-properties from here to the end of the class have no initializer and read null
        /// on a new instance, unlike the field-backed members above.
        /// </summary>
        public string GroupPType { get; set; }//商品类型
        /// <summary>
        /// mod0029
        /// 商品组_BEGIN
        /// </summary>
        public string GroupPTypeID { get; set; }
        /// <summary>
        /// mod0029
        /// 商品组UUID
        /// </summary>
        public string PromoUUID { get; set; }
        public string OrderCode { get; set; }  //订单号--流水编号

        public string CargoID { get; set; }    //货位ID_新增 20-08-11 22:09:07
        public string CargoID2 { get; set; }    //目标货位ID_新增 20-08-11 22:09:11
    }
    /// <summary>
    /// mod0019 
    /// 公共提交子库存实体类
    /// </summary>
    public class Belrator_BillSubmitOfInventoryControl
    {
        /// <summary>
        /// Every member is an auto-property with no initializer, so a new instance has SysID 0 and
        /// every string null, including BaseQty, StockQty and CostPrice, which carry numbers as
        /// text for the caller to parse.
        /// </summary>
        public Belrator_BillSubmitOfInventoryControl() { }
        /// <summary>
        /// 序号
        /// </summary>
        public int SysID { get; set; }
        /// <summary>
        /// 业务编号ID
        /// </summary>
        public string BillNumberID { get; set; }
        /// <summary>
        /// 单据标记
        /// </summary>
        public string BillTag { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string UsedType { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string GroupPType { get; set; }
        /// <summary>
        /// 仓库编号ID
        /// </summary>
        public string KTypeID { get; set; }
        /// <summary>
        /// 货位ID_新增 20-08-11 22:09:07
        /// </summary>
        public string CargoID { get; set; }    
        /// <summary>
        /// 经营类型-正、负
        /// </summary>
        public string KWTypeID { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string PTypeID { get; set; }
        /// <summary>
        /// 货位号
        /// </summary>
        public string GoodsNumber { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProduceDate { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string ValidDate { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        public string CostPrice { get; set; }
        /// <summary>
        /// 控制号
        /// </summary>
        public string GoodsOrder { get; set; }
        /// <summary>
        /// 库存唯ID
        /// </summary>
        public string StockUniqueID { get; set; }
        /// <summary>
        /// 批次编号ID
        /// </summary>
        public string GoodsBatchID { get; set; }
        /// <summary>
        /// 立即点出库子库存_Add
        /// </summary>
        public string InventoryControl { get; set; }
        /// <summary>
        /// 当前单位基础数量
        /// </summary>
        public string BaseQty { get; set; }
        /// <summary>
        /// 单位基础数量
        /// </summary>
        public string StockQty { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderID { get; set; }
    }
    /// <summary>
    /// 拜访计划模型
    /// Mod0033
    /// </summary>
    public class Belrator_EmBaiCusPlan
    {
        /// <summary>
        /// _num has no initializer, so Num reads null on a new plan, while the other string members
        /// read an empty string.
        /// </summary>
        private string _num;
        private string _billid = "";
        private string _ETypeid = "";
        private string _Name = "";
        private string _ETypeName = "";
        private string _BillDate = "";//计划时间
        private string _address = "";//地址
        private string _comment = "";
        private string _deleted = "";
        private string _isstop = "";
        /// <summary>
        /// The week marker is stored as text; nothing here checks its range or converts it to a
        /// number.
        /// </summary>
        private string _xiwamaxtime = "";           //周标识

        public Belrator_EmBaiCusPlan() { }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        //周标识   1,2,3,4,5... 数据库是这样的，下标从1开始
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        public string Num
        {
            get { return _num; }
            set { _num = value; }
        }
        public string Billid
        {
            get { return _billid; }
            set { _billid = value; }
        }
        public string ETypeid
        {
            get { return _ETypeid; }
            set { _ETypeid = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string ETypeName
        {
            get { return _ETypeName; }
            set { _ETypeName = value; }
        }
        public string BillDate
        {
            get { return _BillDate; }
            set { _BillDate = value; }
        }
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        public string Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public string Isstop
        {
            get { return _isstop; }
            set { _isstop = value; }
        }
    }
    /// <summary>
    /// 拜访计划模型列表
    /// </summary>
    public class Belrator_EmBaiCusPlan_list
    {
        /// <summary>
        /// Same default pattern as the plan model: Num starts null, and the other backing fields
        /// start empty.
        /// </summary>
        private string _num;
        private string _billid = "";
        private string _image = "";
        private string _Sort = "";
        private string _comment = "";
        private string _deleted = "";
        private string _isstop = "";
        /// <summary>
        /// Kept as text; the class applies no numbering base or range, so whatever value is
        /// assigned is returned unchanged.
        /// </summary>
        private string _xiwamaxtime = "";           //周标识，根据表设定确认是从0开始的
        public Belrator_EmBaiCusPlan_list() { }

        public string Num
        {
            get { return _num; }
            set { _num = value; }
        }
        public string Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }
        //周标识   1,2,3,4,5... 数据库是这样的，下标从1开始
        public string xiwamaxtime
        {
            get { return _xiwamaxtime; }
            set { _xiwamaxtime = value; }
        }
        public string Billid
        {
            get { return _billid; }
            set { _billid = value; }
        }
        /// <summary>
        /// Auto-property with no initializer, so it reads null while its neighbours default to an
        /// empty string.
        /// </summary>
        public string BTypeRecID { get; set; }  //mod0034 Add
        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        public string Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public string Isstop
        {
            get { return _isstop; }
            set { _isstop = value; }
        }
    }

    /// <summary>
    /// Four string auto-properties with no initializer, so all read null until set.
    /// </summary>
    public class Belrator_FunctionHelpDescription
    {
        public Belrator_FunctionHelpDescription() { }
        /// <summary>
        /// 功能单据编码
        /// </summary>
        public string FunctionName { get; set; }//功能单据编码
        /// <summary>
        /// 标题名称
        /// </summary>
        public string TitleName { get; set; }//标题名称
        /// <summary>
        /// 功能描述
        /// </summary>
        public string Explain { get; set; }//功能描述
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }//备注
    }



    /// <summary>
    /// 管理公告_模型
    /// </summary>
    public class Belrator_ManageNotice
    {
        /// <summary>
        /// Num starts at 0 and the string fields start empty; PushType, an auto-property at the end
        /// of the class, starts null.
        /// </summary>
        private int _num;
        private string _noticetitle = "";
        private string _content = "";
        /// <summary>
        /// Time is text, so no date format is applied or checked here.
        /// </summary>
        private string _time = "";
        private string _employeeid = "";
        private string _ReciveID = "";//接收员工ID
        private string _ReciveName = "";//接收员工名称
        private string _employeename = "";
        public Belrator_ManageNotice() { }
        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }
        public string ReciveName
        {
            get { return _ReciveName; }
            set { _ReciveName = value; }
        }
        public string ReciveID
        {
            get { return _ReciveID; }
            set { _ReciveID = value; }
        }
        public string NoticeTitle
        {
            get { return _noticetitle; }
            set { _noticetitle = value; }
        }
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string EmployeeID
        {
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        public string PushType { get; set; }
    }

    /// <summary>
    /// 商品收藏
    /// </summary>
    public class Belrator_PtypeCollectionEntity
    {
        public Belrator_PtypeCollectionEntity() { }
        public string Nub { get; set; }
        public string LoginId { get; set; }
        /// <summary>
        /// The only int member, so it starts at 0 while the string members start null; Createdate
        /// is text and is not parsed here.
        /// </summary>
        public int PtypeRecID { get; set; }
        public string Createdate { get; set; }
        public string PtypeType { get; set; }
    }

    /// <summary>
    /// None of these backing fields has an initializer, so every property reads null until set,
    /// unlike the classes above that default to an empty string.
    /// </summary>
    public class Belrator_Register
    {
        private string _FirstStartTime;
        private string _RegisterTime;
        private string _pchardware;
        /// <summary>
        /// The registration start, end and first-start times are plain strings; the class does no
        /// date parsing or comparison, so any check on these times is left to the caller.
        /// </summary>
        private string _RegisterEndTime;
        private string _RegisterUsercount;
        private string _RegisterHardWareInfo;
        private string _Type;
        private string _IsStop;
        public Belrator_Register() { }
        /// <summary>
        /// FirstStartTime
        /// </summary>
        public string FirstStartTime
        {
            get { return _FirstStartTime; }
            set { _FirstStartTime = value; }
        }

        /// <summary>
        /// 本机硬件信息
        /// </summary>
        public string Pchardware
        {
            get { return _pchardware; }
            set { _pchardware = value; }
        }

        /// <summary>
        /// RegisterTime
        /// </summary>
        public string RegisterTime
        {
            get { return _RegisterTime; }
            set { _RegisterTime = value; }
        }


        /// <summary>
        /// RegisterEndTime
        /// </summary>
        public string RegisterEndTime
        {
            get { return _RegisterEndTime; }
            set { _RegisterEndTime = value; }
        }

        /// <summary>
        /// RegisterUsercount
        /// </summary>
        public string RegisterUsercount
        {
            get { return _RegisterUsercount; }
            set { _RegisterUsercount = value; }
        }

        /// <summary>
        /// RegisterHardWareInfo
        /// </summary>
        public string RegisterHardWareInfo
        {
            get { return _RegisterHardWareInfo; }
            set { _RegisterHardWareInfo = value; }
        }

        /// <summary>
        /// Type
        /// </summary>
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// IsStop has no summary but follows the same pattern: a string that starts null and is
        /// passed straight through.
        /// </summary>
        public string IsStop
        {
            get { return _IsStop; }
            set { _IsStop = value; }
        }

    }
    /// <summary>
    /// 用户账号使用设备充值信息
    /// </summary>
    public class RegisterUserInfo
    {
        /// <summary>
        /// Every member is a string auto-property that starts null; BeginDate, LastDate and State
        /// are not parsed or checked here.
        /// </summary>
        public RegisterUserInfo() { }
        /// <summary>
        /// 注册机器
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 注册开始时间
        /// </summary>
        public string BeginDate { get; set; }
        /// <summary>
        /// 截止时间
        /// </summary>
        public string LastDate { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
    }

    /// <summary>
    /// 接口请求
    /// </summary>
    public class MethodClass
    {
        /// <summary>
        /// Envelope for an interface call: Method, Date and Token are strings, while ReqData is
        /// typed object, so any payload can be attached and its concrete type is known only to the
        /// code that fills or reads it.
        /// </summary>
        public MethodClass() { }
        /// <summary>
        /// 方法名
        /// </summary>
        public string Method { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string Date { get; set; }
        /// <summary>
        /// 令牌
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 请求数据
        /// </summary>
        public object ReqData { get; set; }
    }

    /// <summary>
    /// Registration request made only of string auto-properties that start null; GraspDogNo starts
    /// null rather than "0", so any default has to be set by the caller, and flags such as
    /// GraspGMCloud are carried as given.
    /// </summary>
    public class SubmitProductRegModel
    {
        public SubmitProductRegModel() { }
        /// <summary>
        /// 授权编码
        /// </summary>
        public string DesCode { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 产品版本
        /// </summary>
        public string GraspEdition { get; set; }
        /// <summary>
        /// 加密狗_默认0
        /// </summary>
        public string GraspDogNo { get; set; }
        /// <summary>
        /// 是否使用grasp云 V3.4.2版本才有  1:使用   0:不使用
        /// </summary>
        public string GraspGMCloud { get; set; }
        /// <summary>
        /// 单位代码
        /// </summary>
        public string CodeNumber { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayType { get; set; }

        /// <summary>
        /// 注册类型
        /// </summary>
        public string RegType { get; set; }
        /// <summary>
        /// 注册用户数
        /// </summary>
        public string RegUserNum { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 省份名称
        /// </summary>
        public string ProName { get; set; }
        /// <summary>
        /// 市 区
        /// </summary>
        public string CityName { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Compary { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Person { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Mobile { get; set; }
    }

    /// <summary>
    /// Pairs CodeNumber with ActivationCode; both are strings that start null.
    /// </summary>
    public class ServerRegDecode
    {
        public ServerRegDecode() { }
        /// <summary>
        /// 单位代码
        /// </summary>
        public string CodeNumber { get; set; }
        /// <summary>
        /// 授权编码
        /// </summary>
        public string ActivationCode { get; set; }
    }

    public class RegisterReturnModel
    {
        /// <summary>
        /// ReCode is text, so callers compare it as a string, for example "0" for success against
        /// "-1" or "-2"; a numeric comparison needs parsing first.
        /// </summary>
        public RegisterReturnModel() { }
        /// <summary>
        /// 状态码：
        /// 1：授权邮箱字段不能为空
        /// 2：授权码长度要求12位
        /// 3：验证失败，该授权码绑定其它授权邮箱
        /// 4：非法的授权码，验证错误
        /// 5：缺少必选字段ActivateParam（终端系统码）
        /// 6：授权码使用次数超过上限
        /// 7：该番号已被使用过，不能再次发放给客户！任何问题咨询技术部门！
        /// 8：该产品尚未注册授权！
        /// 11：请求接口太频繁，请稍后操作！
        /// 0：请求成功
        /// -1：请求失败（验证参数格式不对、拒绝访问。。。）
        /// -2：异常错误
        /// </summary>
        public string ReCode { get; set; }
        /// <summary>
        /// Free-text message that starts null.
        /// </summary>
        public string ReMessage { get; set; }
        /// <summary>
        /// ReValue is typed object, so its shape depends on the call and the reader must cast or
        /// convert it.
        /// </summary>
        public object ReValue { get; set; }
    }

    /// <summary>
    /// The outer class has no members of its own; it only groups the nested query models, which are
    /// named through it, as in Belrator_Select_Model.BtypeListModel.
    /// </summary>
    public class Belrator_Select_Model
    {
        public Belrator_Select_Model() { }
        //业务单位列表 -账套加载
        public class BtypeListModel
        {
            /// <summary>
            /// 仅查1级的Btype表
            /// </summary>
            public int OnlyBtype { get; set; } = 0;
            /// <summary>
            /// OnlyBtype starts at 0, Page at 1 and PageSize at 10, so a query that leaves them
            /// unset carries page 1 with a size of 10; nothing here rejects zero or negative
            /// values.
            /// </summary>
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 10;
            /// <summary>
            /// Type, SearchValue and ParID have no initializer and read null when omitted.
            /// </summary>
            public string Type { get; set; }//（mod0044 新增业务员对应客户列表加载）
            public string SearchValue { get; set; }
            public string ParID { get; set; }
        }
        //员工列表
        public class EmployeeListModel
        {
            /// <summary>
            /// Same paging defaults as BtypeListModel, page 1 and size 10; the string filters start
            /// null.
            /// </summary>
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 10;
            public string Type { get; set; }
            public string SearchValue { get; set; }
            public string ParID { get; set; }
        }

        //仓库列表
        public class StockListModel
        {
            /// <summary>
            /// Same shape and defaults as EmployeeListModel: page 1, size 10, and null string
            /// filters.
            /// </summary>
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 10;
            public string Type { get; set; }
            public string SearchValue { get; set; }
            public string ParID { get; set; }
        }


        //用户列表mod0036用户相关
        public class UserListModel
        {
            /// <summary>
            /// Unlike the other query models, Type here starts as an empty string rather than null;
            /// SearchValue still starts null.
            /// </summary>
            public string Type { get; set; } = "";
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 10;
            public string SearchValue { get; set; }
        }
        public class LodeListModel
        {
            /// <summary>
            /// UserID starts as an empty string, so an unset value is carried as "" rather than
            /// null.
            /// </summary>
            public string UserID { get; set; } = "";
        }

        //商品加载 mod0038 客户端提供
        public class PtypeListModel
        {
            /// <summary>
            /// Same paging defaults of page 1 and size 10; Type, SearchValue and ParID start null.
            /// </summary>
            public int Page { get; set; } = 1;
            public int PageSize { get; set; } = 10;
            public string Type { get; set; }
            public string SearchValue { get; set; }
            public string ParID { get; set; }
        }

    }
    /// <summary>
    /// Belrator_Signing 签到模型
    /// 签到-M端---add0033
    /// </summary>
    public class Belrator_Signing
    {
        /// <summary>
        /// No backing field in this class has an initializer, so every property, coordinates and
        /// mileage included, reads null until set.
        /// </summary>
        private string _employeeid;
        private string _lodeid;
        private string _employeename;
        private string _departmentid;
        private string _departmentname;
        private string _time;
        /// <summary>
        /// Longitude, latitude and accuracy are strings; no numeric parsing or range check happens
        /// here.
        /// </summary>
        private string _longitude;
        private string _latitude;
        private string _address;
        private string _accuracy;
        private string _endtime;//下班时间
        private string _comment;
        /// <summary>
        /// Both sign-in flags are text, so a value other than "0" or "1" is stored unchanged and
        /// only interpreted by the code that reads it.
        /// </summary>
        private string _qiantype;      //0：离线签到--->添加签到记录                 1：第二次离线签到--->修改签到记录下班时间字段，
        private string _onlinetype;     //0：在线签到--->添加签到记录                 1：第二次在线签到--->用户结束时间字段时间戳结束时间字段
        private string _obligate;
        private string _obligate1;
        private string _obligate2;
        private string _obligate3;
        private string _btypeId;
        private string _BTypeName;
        /// <summary>
        /// Mileage, interval and duration values are text; DayMileage is not computed from Mileage
        /// here, so callers must keep the two consistent.
        /// </summary>
        private string _DayMileage;         //当前签到总日里程
        private string _Mileage;            //本次签到里程
        private string _BetweenTime;        //签到间隔
        private string _LoadTime;           //签到耗时
        private string _LeaveAddress;              //上次签到地址
        public Belrator_Signing() { }

        /// <summary>
        /// 签到类型 0：离线 1 在线
        /// Mod0046
        /// </summary>
        public string QianType
        {
            get { return _qiantype; }
            set { _qiantype = value; }
        }
        //上次签到地址
        public string LeaveAddress
        {
            get { return _LeaveAddress; }
            set { _LeaveAddress = value; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string Lodeid
        {
            get { return _lodeid; }
            set { _lodeid = value; }
        }
        //签到耗时
        public string LoadTime
        {
            get { return _LoadTime; }
            set { _LoadTime = value; }
        }
        //当前签到间隔时间
        public string BetweenTime
        {
            get { return _BetweenTime; }
            set { _BetweenTime = value; }
        }
        //当前签到里程
        public string Mileage
        {
            get { return _Mileage; }
            set { _Mileage = value; }
        }
        //当日总里程
        public string DayMileage
        {
            get { return _DayMileage; }
            set { _DayMileage = value; }
        }

        /// <summary>
        /// 0：在线签到
        /// </summary>
        public string OnLinetype
        {
            get { return _onlinetype; }
            set { _onlinetype = value; }
        }

        public string EmployeeID
        {
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        public string Endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }

        public string BTypeName
        {
            get { return _BTypeName; }
            set { _BTypeName = value; }
        }
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }

        }
        public string DepartmentID
        {
            get { return _departmentid; }
            set { _departmentid = value; }

        }
        public string DepartmentName
        {
            get { return _departmentname; }
            set { _departmentname = value; }

        }
        public string Time
        {
            get { return _time; }
            set { _time = value; }

        }
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }

        }
        public string latitude
        {
            get { return _latitude; }
            set { _latitude = value; }

        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }

        }
        public string Accuracy
        {
            get { return _accuracy; }
            set { _accuracy = value; }

        }
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }

        }
        /// <summary>
        /// The four obligate members are independent pass-through strings; this class gives them no
        /// meaning.
        /// </summary>
        public string obligate
        {
            get { return _obligate; }
            set { _obligate = value; }

        }
        public string obligate1
        {
            get { return _obligate1; }
            set { _obligate1 = value; }

        }
        public string obligate2
        {
            get { return _obligate2; }
            set { _obligate2 = value; }

        }
        public string obligate3
        {
            get { return _obligate3; }
            set { _obligate3 = value; }

        }
        public string BtypeId
        {
            get { return _btypeId; }
            set { _btypeId = value; }

        }
    }

    /// <summary>
    /// 图片拍照实体类，包含拍照相关的信息字段
    /// </summary>
    public class Belrator_UpimageModel
    {
        /// <summary>
        /// Backing list for Lupimage; it starts null and is only created by the getter.
        /// </summary>
        private List<Belrator_UpimageDetaModel> _lupimage;
        public Belrator_UpimageModel() { }
        public string Num { get; set; }//单据编号
        public string ImgIn { get; set; }//图片名称
        public string Name { get; set; }//店铺/客户
        /// <summary>
        /// billdate and times are text, so no date format is applied here; these auto-properties
        /// all start null.
        /// </summary>
        public string billdate { get; set; }//拍照日期
        public string comment { get; set; }//备注
        public string typename { get; set; }//查看类型
        public string loginname { get; set; }//上传用户别名
        public string times { get; set; }//签到时间
        public string address { get; set; }//签到地址
        public string viewName { get; set; }//查看人名称
        public string viewId { get; set; }//查看名称ID
        public List<Belrator_UpimageDetaModel> Lupimage
        {
            get
            {
                // Lazy creation: the first read after construction, or after the setter assigned
                // null, stores a new empty list, so callers can add to Lupimage without a null
                // check. Example: after Lupimage = null, Lupimage.Count returns 0, and later reads
                // return that same list.
                if (_lupimage == null) _lupimage = new List<Belrator_UpimageDetaModel>();
                return _lupimage;
            }
            // The setter stores the reference it is given, so later changes made through either
            // the caller's variable or this property are seen by both.
            set { _lupimage = value; }
        }
    }
}
