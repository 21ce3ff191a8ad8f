/*
 * Adds no members and keeps every PriceTypeViewV21 override unchanged; its constructor only chains
 * to the base constructor.
 */
using Dapper;
using LJC.FrameWork.Data.EntityDataBase;
using LJC.FrameWork.EntityBuilder;
using LJC.FrameWork.Data.EntityDataBase.Oracle;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using LJC.FrameWork.SevenZip;

namespace DBUtility.PhoneInterface {
    class PriceTypeViewV21Patch : PriceTypeViewV21 {
        #region 构造函数

        public PriceTypeViewV21Patch() : base() {

        }

        #endregion

    }
}
