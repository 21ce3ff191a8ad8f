/*
 * One PubInterModel request holding KHTUserID and CartType strings, which stay null until set.
 */
namespace Model
{
    public class KHTCleanShoppingCart : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string CartType { set; get; }
    }
}
