/*
 * Adds no members and keeps every PhoneInterfaceV21 override unchanged; its constructor only
 * chains to the base constructor.
 */
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using LJC.FrameWork.SevenZip;
using Dapper;
using LJC.FrameWork.Data.EntityDataBase;
using LJC.FrameWork.EntityBuilder;
using LJC.FrameWork.Data.EntityDataBase.Oracle;


namespace DBUtility.PhoneInterface {
    class PhoneInterfaceV21Patch : PhoneInterfaceV21 {
        #region 构造函数

        public PhoneInterfaceV21Patch() : base() { }
        #endregion
    }
}
