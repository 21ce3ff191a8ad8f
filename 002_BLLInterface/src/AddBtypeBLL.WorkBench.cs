/*
 * Builds result dictionaries for the merchant workbench. One echoes the requested BTypeId, another
 * carries the lend-product report from GraspBaseData, and a helper adds a countdown column to a
 * lend table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace BLL.Interface
{
    public partial class AddBtypeBLL
    {
        #region 商家工作台
        /// <summary>
        /// 商家综合数据字典
        /// </summary>
        private Dictionary<string, object> GetWorkBenchBTypeColligateModel(BasePhoneInterface bpi, GetWorkBenchBTypeColligateDataObject model)
        {
            Dictionary<string, object> dic = GetMdsq();
            dic["BTypeId"] = model.BTypeId;
            return dic;
        }

        /// <summary>
        /// 商家借用产品报表字典，CountDownDays 为借用产品表
        /// </summary>
        private Dictionary<string, object> GetBTypeLendPTypeReport(BasePhoneInterface bpi, GetBTypeLendPTypeReportObject model)
        {
            Dictionary<string, object> dic = GetMdsq();
            dic["CountDownDays"] = GraspBaseData.GetBTypeLendPType(bpi, model);
            return dic;
        }

        /// <summary>
        /// 计算每个借用产品的倒计时天数（借用期限减去已借天数）
        /// </summary>
        private object SetCountDownDays(DataTable dt, int days)
        {
            // Adds the column to the passed table in place; a table that already has CountDownDays
            // makes Add throw, so call this once per table.
            dt.Columns.Add("CountDownDays", typeof(int));
            foreach (DataRow dr in dt.Rows)
            {
                // Remaining days are the term minus whole days since LendDate, ignoring time of
                // day. For example, a 30-day term lent ten days ago gives 20, and overdue loans go
                // negative.
                dr["CountDownDays"] = days - (DateTime.Today - Convert.ToDateTime(dr["LendDate"]).Date).Days;
            }
            return dt;
        }
        #endregion
    }
}
