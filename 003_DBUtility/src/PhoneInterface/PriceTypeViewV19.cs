/*
 * Overrides AddBtype and InsertPtype so that each appends one C_AddData entry to its inherited
 * list, creating the list only when it is null, and then calls the base method.
 */
using System;
using System.Collections.Generic;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface {
    class PriceTypeViewV19 : PriceTypeViewV18 {
        public PriceTypeViewV19() : base(){
            
        }
        public override List<Object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            // An existing list keeps its contents, and the new entry is added after them.
            if (insertBtype == null)        //为空需要初始化 父类可能未初始化
            {
                insertBtype = new List<Object>();
            }
            Code.C_AddData(insertBtype, "T_BaseInfo_Basic", ""); 
            // Empty strings are passed in place of the three string arguments.
            return base.AddBtype(model, "", "", "");
        }
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {
            if (insertPtype == null)        //为空需要初始化 父类可能未初始化
            {
                insertPtype = new List<Object>();
            }
            Code.C_AddData(insertPtype, "T_Model_PartNumberList", ""); 
            return base.InsertPtype(UPback);
        }
    }
}
