/*
 * Holds one PubInterModel request whose PTypeList property carries several PTypeID entries. The
 * list is null until assigned, so readers must allow for that.
 */
using System.Collections.Generic;

namespace Model
{
    public class KHTGetPTypeSaleStockDataModel: PubInterModel
    {
        public string KHTUserID { set; get; }
        public string BTypeID { set; get; }
        public string GraspKTypeID { set; get; }
        public List<PTypeList> PTypeList { set; get; }

    }
    public class PTypeList
    {
        public string PTypeID { set; get; }
    }
}
