/*
 * Declares three PubInterModel request shapes, plus the DelDataList element type that the delete
 * shape holds in a list, so that one request can name several ShoppingCartID values.
 */
using System.Collections.Generic;

namespace Model
{
    public class KHTShoppingCartPTypeEdit : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string ShoppingCartID { set; get; }
        public string PTypeID { set; get; }
        public string UnitID { set; get; }
        /// <summary>
        /// The unit fields, quantity and JoinPrice are all strings, so this type does no numeric
        /// check or conversion and leaves parsing to whoever reads them.
        /// </summary>
        public string UnitNum { set; get; }
        public string UnitName { set; get; }
        public string UnitRate { set; get; }
        public string UnitQty { set; get; }
        public string JoinPrice { set; get; }
        public string Comment { set; get; }
    }

    public class KHTShoppingCartPTypeDelete : PubInterModel
    {
        public string KHTUserID { set; get; }
        public List<DelDataList> DelDataList { set; get; }
    }

    public class DelDataList
    {
        public string ShoppingCartID { set; get; }
    }

    public class KHTSubmitOrderPTypeJoinShoppingCart : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string CartType { set; get; }
        public string BillID { set; get; }
    }
}
