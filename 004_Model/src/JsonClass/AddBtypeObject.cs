/*
 * Request bodies for merchant (经营户) endpoints and photo-upload endpoints, each a flat set of
 * string properties that a JSON deserializer fills by name. None of these classes validates or
 * converts anything, so numbers, codes and lists arrive as raw strings and are parsed by whoever
 * consumes them.
 */
namespace Model.JsonClass
{
    #region 经营户（商家）接口传入实体
    /// <summary>
    /// 查看经营户图片传入实体
    /// </summary>
    public class LookBtypeImageRootObject
    {
        /// <summary>
        /// Every field is a string, so a missing JSON key leaves it null rather than empty, and
        /// callers need to handle both.
        /// </summary>
        public string personid { get; set; }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DbName { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string Operator { get; set; }
        /// <summary>
        /// 图片类别，逗号分隔
        /// </summary>
        public string ClassList { get; set; }
    }

    /// <summary>
    /// 查询单位是否已开通传入实体
    /// </summary>
    public class GetCheckPhoneBTypeObject
    {
        public string personid { get; set; }
        public string BTypeId { get; set; }
    }

    /// <summary>
    /// 获取商家综合数据传入实体
    /// </summary>
    public class GetWorkBenchBTypeColligateDataObject
    {
        public string personid { get; set; }
        public string CompanyId { get; set; }
        public string BTypeId { get; set; }
    }

    /// <summary>
    /// 商家订单汇总查询实体
    /// </summary>
    public class GetBTypeAPARTotalObject
    {
        /// <summary>
        /// Unlike the sibling classes, this one spells PersonId in Pascal case; Newtonsoft matches
        /// property names case-insensitively when reading, so a personid key still binds here.
        /// </summary>
        public string PersonId { get; set; }
        /// <summary>
        /// 访问类型：0 不受限，1 限于授权商家
        /// </summary>
        public string AccessTypeId { get; set; }
        public string CompanyId { get; set; }
        public string BTypeId { get; set; }
    }

    /// <summary>
    /// 获取商家借用产品报表传入实体
    /// </summary>
    public class GetBTypeLendPTypeReportObject
    {
        public string personid { get; set; }
        public string BTypeId { get; set; }
        public string Name { get; set; }
        public string TypeName { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// 借用期限
        /// </summary>
        public string DeadlineTimeEnd { get; set; }
    }

    /// <summary>
    /// 提交未完成原因传入实体
    /// </summary>
    public class SubmitWorkBenchUnfinishedReasonObject
    {
        public string personid { get; set; }
        public string BTypeId { get; set; }
        public string Reason { get; set; }
    }
    #endregion

    #region 上传照片接口传入实体
    /// <summary>
    /// 获取上传要料照片信息传入实体
    /// </summary>
    public class GetPhotoListObject
    {
        /// <summary>
        /// All fields here, PageIndex included, are strings, so any numeric or GUID parsing is left
        /// to the consumer of this object.
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 页码，从 1 开始
        /// </summary>
        public string PageIndex { get; set; }
        public string OrderType { get; set; }
        public string FSCompanyGUID { get; set; }
        public string MakeCompanyGUID { get; set; }
        public string KGICompanyGUID { get; set; }
        public string CustomerCompanyGUID { get; set; }
    }

    /// <summary>
    /// 获取销售类型/操作号有图片类型传入实体
    /// </summary>
    public class GetBTypeHasDataImageType
    {
        /// <summary>
        /// Shares AccessToken and OrderType with GetPhotoListObject; operationnumber keeps its
        /// lowercase spelling, and the serializer binds it to the JSON key of that name.
        /// </summary>
        public string AccessToken { get; set; }
        public string OrderType { get; set; }
        public string operationnumber { get; set; }
    }
    #endregion
}
