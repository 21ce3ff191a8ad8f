/*
 * Looks up a price execution trace for a cart item and returns it as a DataTable. When an item
 * number is given, it first runs the GetERPPriceEngineErrorTrace stored procedure and copies any
 * error text onto the model. It then builds one SQL text from fixed fragments plus two generated
 * serial numbers, and runs that text. Both database calls use the ERP context keyed by the model's
 * encrypt_str.
 */
#region 包含命名空间
using System;
using System.Text;
using System.Data;
using Model.JsonClass;
using Model;
#endregion

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERPV3环境获取价格执行轨迹接口
    /// </summary>
    public partial class ERPV3IITop_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取价格执行轨迹
        /// </summary>
        /// <param name="Model">购物车线上序列化实体</param>
        /// <returns>价格执行轨迹</returns>
        public override DataTable GetPriceTrackOnLine(GetPriceTrackOnLineRootObject Model)
        {
            // Overwrites whatever method value the caller set; the model is changed in place here
            // and again through error_msg.
            Model.method = "[METHOD_NAME]";
            StringBuilder str1 = new StringBuilder();
            DataTable AllDt = new DataTable();
            // CatId and MethodType stay empty unless a category is given, so their places in the
            // SQL text then get nothing added.
            string CatId = "";
            string MethodType = "";
            string Order_Sn = string.Empty;
            string String_Sn = string.Empty;
            string Appraisement_Unit_Sn = string.Empty;
            SqlDbParameters mySqlParams = new SqlDbParameters();
            // bpm_id is bound on every call, whatever the other inputs are.
            mySqlParams.Add("@itemBpmNo", Model.bpm_id);
            if (!string.IsNullOrEmpty(Model.params_category))
            {
                string f_category = Model.params_category;
                // For example, "A-B-C" gives three parts, and the whole array is passed as the
                // value of a single parameter.
                string[] s_f_category = f_category.Split(new char[] { '-' });
                CatId = "[CAT_ID]";
                MethodType = "[METHOD_TYPE]";
                mySqlParams.Add("@filter_category_part", s_f_category);
            }
            if (!string.IsNullOrEmpty(Model.item_no))
            {
                // A separate context is opened and disposed only for the trace lookup, before the
                // main query runs.
                using (var dbHda = new DbContext(CurrentDbContexFactory.ERPERPDbContex, Model.encrypt_str))
                {
                    StringList<string> itemParams = new StringList<string>(Model.item_no);
                    DataSet dsPrice = dbHda.ExecuteQueryDataSet("GetERPPriceEngineErrorTrace", itemParams, null, null, CommandType.StoredProcedure);
                    // Tables 1 and 2 are read only when the first result table has rows.
                    if (dsPrice.Tables[0].Rows.Count > 0)
                    {
                        if (dsPrice.Tables[1].Rows.Count > 0)
                        {
                            Model.error_msg = dsPrice.Tables[1].Rows[0][0].ToString();
                        }
                        if (dsPrice.Tables[2].Rows.Count > 0)
                        {
                            // If tables 1 and 2 both have rows, table 2's text wins because it is
                            // assigned last.
                            Model.error_msg = dsPrice.Tables[2].Rows[0][0].ToString();
                        }
                    }
                }
                // These values are set only when item_no is present and are empty otherwise. With
                // no category, CatId is empty and each one is just the suffix.
                Order_Sn = CatId + "[SN_SUFFIX]";
                String_Sn = CatId + "[SN_SUFFIX]";
                Appraisement_Unit_Sn = CatId + "[SN_SUFFIX]";
                mySqlParams.Add("[ITEM_PARAM]", Model.item_no);
            }
            // Both serials are generated on every call, with or without an item, using the same
            // encrypt_str and user_id but different name pairs.
            string Serial_Sn = CreateOrder_Sn(Model.encrypt_str, "ITEM_ORDER_SN", "C_PARAM", Model.user_id);
            string Op_Serial_Sn = CreateOrder_Sn(Model.encrypt_str, "OP_STRING_SN", "OP_STRING_RESULT", Model.user_id);
            // The append order defines the SQL text. Serials, sequence values and MethodType are
            // placed between fixed fragments at set positions, while bpm_id, the category parts
            // and item_no travel in mySqlParams.
            str1.Append("[SQL_PART_01]");
            str1.Append("[SQL_PART_02]");
            str1.Append("[SQL_PART_03]");
            str1.Append("[SQL_PART_04]");
            str1.Append("[SQL_PART_05]");
            str1.Append("[SQL_PART_06]");
            str1.Append("[SQL_PART_07]");
            str1.Append("[SQL_PART_08]");
            str1.Append("[SQL_PART_09]");
            str1.Append("[SQL_PART_10]");
            str1.Append("[SQL_PART_11]");
            str1.Append("[SQL_PART_12]");
            str1.Append("[SQL_PART_13]");
            str1.Append("[SQL_PART_14]");
            str1.Append("[SQL_PART_15]");
            str1.Append("[SQL_PART_16]");
            str1.Append("[SQL_PART_17]");
            str1.Append("[SQL_PART_18]");
            str1.Append("[SQL_PART_19]");
            str1.Append("[SQL_PART_20]");
            str1.Append("[SQL_PART_21]");
            str1.Append("[SQL_PART_22]");
            str1.Append("[SQL_PART_23]");
            str1.Append(Serial_Sn);
            str1.Append("[SQL_PART_24]");
            str1.Append("[SQL_PART_25]");
            str1.Append("[SQL_PART_26]" + Order_Sn);
            str1.Append("[SQL_PART_27]");
            str1.Append("[SQL_PART_28]");
            str1.Append("[SQL_PART_29]" + String_Sn);
            // This fragment is appended again here, after String_Sn, as it was after Order_Sn.
            str1.Append("[SQL_PART_27]");
            str1.Append("[SQL_PART_30]");
            str1.Append("[SQL_PART_31]" + Appraisement_Unit_Sn);
            str1.Append("[SQL_PART_32]");
            str1.Append("[SQL_PART_33]");
            str1.Append(Op_Serial_Sn);
            str1.Append("[SQL_PART_34]");
            str1.Append("[SQL_PART_35]" + MethodType);
            str1.Append("[SQL_PART_36]");
            str1.Append("[SQL_PART_37]");
            str1.Append("[SQL_PART_38]");
            str1.Append("[SQL_PART_39]");
            str1.Append("[SQL_PART_40]");
            using (var dbHda = new DbContext(CurrentDbContexFactory.ERPERPDbContex, Model.encrypt_str))
            {
                // The result replaces the empty table created at the start.
                AllDt = dbHda.ExecuteDataTable(str1.ToString(), mySqlParams, null, null, CommandType.Text);
            }
            return AllDt;
        }
    }
}
