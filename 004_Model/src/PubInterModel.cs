namespace Model
{
    /// <summary>
    /// 接口请求实体的公共基类，派生类各自声明 KHTUserID、BTypeID 等字段
    /// </summary>
    public class PubInterModel
    {
    }

    /// <summary>
    /// 图片拍照明细实体类，Belrator_UpimageModel.Lupimage 的元素
    /// </summary>
    public class Belrator_UpimageDetaModel
    {
    }
}
