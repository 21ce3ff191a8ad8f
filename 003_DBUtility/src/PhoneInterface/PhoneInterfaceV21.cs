/*
 * Overrides three phone-interface operations. AddBtype and InsertPtype replace the inherited
 * insertBtype and insertPtype lists with new lists, each seeded with one C_AddData entry, and then
 * hand off to the base implementation. CheckCommodity sends the serialized commodity to an Oracle
 * stored procedure and turns its outcome into a result string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using LJC.FrameWork.Data.EntityDataBase;
using LJC.FrameWork.EntityBuilder;
using LJC.FrameWork.Data.EntityDataBase.Oracle;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using LJC.FrameWork.SevenZip;

namespace DBUtility.PhoneInterface {
    class PhoneInterfaceV21 : BasePhoneInterface {
        public PhoneInterfaceV21() : base() { }

        public override List<Object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            // A new list is assigned on every call, so entries left from an earlier call are
            // dropped before the base method runs.
            insertBtype = new List<Object>();
            Code.C_AddData(insertBtype, "T_BaseInfo_Basic", "");//添加 通知自己


            // The UpdateReason, Distance and DataType values received here are not passed on; the
            // base call always gets empty strings for all three.
            return base.AddBtype(model, "", "", "");
        }
        public override List<object> InsertPtype(PTypeRootObject UPback)
        {
            // As in AddBtype, a new list discards earlier entries before the table entry is added.
            insertPtype = new List<object>();
            Code.C_AddData(insertPtype, "T_Model_PartNumberList", "");
            return base.InsertPtype(UPback);
        }

        public override string CheckCommodity(PTypeRootObject UPback)
        {
            string retStr = string.Empty;
            try
            {
                SqlDbParameters dbParameters = new SqlDbParameters();
                // The whole object travels as one JSON string, so the procedure receives every
                // property that Json.NET serializes.
                dbParameters.Add("C_ReadJsonStr", JsonConvert.SerializeObject(UPback));
                dbParameters.Add("C_SynchronousTimeID", "");
                // IsSuccess, ErrMsg and errLine are output parameters that the procedure fills and
                // that are read back after execution.
                dbParameters.Add("IsSuccess", 0, DbType.Int32, ParameterDirection.Output);
                dbParameters.Add("ErrMsg", string.Empty, DbType.String, ParameterDirection.Output);
                dbParameters.Add("errLine", string.Empty, DbType.Int32, ParameterDirection.Output);

                using (DbContext dbContext = new OracleDbContext())
                {
                    dbContext.ExecuteStoredProc("P_RecorderTable_Fill", dbParameters);
                    // ErrMsg becomes the result first and is replaced with "Success" only when
                    // IsSuccess comes back as 1, so any other value returns the procedure's own
                    // message.
                    retStr = dbParameters.Get<string>("ErrMsg");
                    int IsSuccess = dbParameters.Get<int>("IsSuccess");
                    if (IsSuccess == 1)
                    {
                        retStr = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are returned as formatted text instead of being rethrown, so callers
                // have to compare the result with "Success" to detect failure.
                retStr = ZipHelper.FormatException(ex).ToString();
            }
            return retStr;
        }
    }
}
