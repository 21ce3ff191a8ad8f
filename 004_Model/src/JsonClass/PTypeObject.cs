namespace Model.JsonClass
{
    /// <summary>
    /// 新增客户传入实体（整体传给各版本接口）
    /// </summary>
    public class AddNewBtypeRootObject
    {
    }

    /// <summary>
    /// 新增商品传入实体（整体序列化后传给商品校验）
    /// </summary>
    public class PTypeRootObject
    {
    }
}
