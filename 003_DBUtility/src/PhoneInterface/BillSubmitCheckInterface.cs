/*
 * Runs the pre-submit control checks for a bill and returns the first one that blocks it. It first
 * reads on/off switches from the model's control-item list into the inherited flag fields. It then
 * runs each enabled check in a fixed order: negative inventory, below minimum sale price, below
 * recent purchase price, purchase-price anomaly. Each check picks a stored SQL text by product
 * property type and queries the database chosen by user type. It passes the product GUID, the
 * priced-order flag and the staff GUID as parameters. The first check that returns rows fills
 * ControlItemData and ItemMsgData and returns at once, so later checks never run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseTools;
using Model;
using SConstant;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using DBUtility.SqlServer;
using AndroidGARMELIA.Entity;
using DBUtility.Simple;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Has no state of its own; the check flags it reads and writes are members inherited from
    /// BasePhoneInterface.
    /// </summary>
    class BillSubmitCheckInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns a result whose ControlItemData names the failing control and whose ItemMsgData
        /// holds one message per returned row. When no enabled check returns rows, the result
        /// object comes back without ControlItemData set here.
        /// </summary>
        public override SubmitCheckControlItem ForcedToSubmitBill(SubmitCheckModel Model)
        {
            string sqlString = string.Empty;
            SubmitCheckControlItem _resultData = new SubmitCheckControlItem();
            MsgDatas _msgItem = null;
            List<MsgDatas> _msgList = new List<MsgDatas>();
            DataTable dataTable = new DataTable();
            //判断是否正价单据
            Boolean isPricedOrder = IsPricedOrder(check_is_priced(Model), shopid(Model));
            String messagePublict = string.Empty;
            // Reassigned from one of two stored strings in each purchase-price check before that
            // check's SQL text is built.
            String buyEditPriceRole = "0";
            #region 获取控制选项信息
            // The control list is parsed only when this length exceeds 2000. Otherwise no flag is
            // assigned here and the flags keep whatever values they already had.
            if (NCommon.GetListStringLength(ControlItem(Model)) > 2000)
            {
                // Walks the list in fixed strides of 40 starting at 4. With a length of 2004, i
                // takes 4, 44, 84 and so on, up to the last value below 2004. The control name is
                // read at i and its value at i + 4.
                for (int i = 4; i < NCommon.GetListStringLength(ControlItem(Model)); i += 40)
                {
                    // Names that match no case are skipped. A flag becomes true only when its
                    // value item is exactly the string "True", so "true" or "1" leaves it false.
                    switch (ControlItemType.ConvertToControlItemEnum(NCommon.GetListItem(ControlItem(Model), i)))
                    {
                        case ControlItemEnum.虚库存预警:
                            VirtualInventoryNegativeControlBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.销售录入负库存校验:
                            InventoryNegativeCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.售价高于最近进价预警控制:
                            TopBuyPriceCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.售价低于最低零售价限制:
                            LowSalePriceCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.售价低于最近进价限制:
                            SaleBelowRecBuyPriceCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.售价低于成本价限制:
                            SaleBelowCostPriceCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.进价异动预警控制:
                            BuyCostPriceAbnormalCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                        case ControlItemEnum.售价异动预警控制:
                            SaleCostPriceAbnormalCheckBool = NCommon.GetListItem(ControlItem(Model), i + 4) == "True";
                            break;
                    }
                }
            }
            #endregion
            #region 虚库存预警检查
            if (VirtualInventoryNegativeControlBool)
            {
            }
            #endregion
            #region 负库存限制录入检查
            if (InventoryNegativeCheckBool)
            {
                sqlString = string.Empty;
                // int.Parse throws if the property type is not numeric. If it matches neither
                // type, sqlString stays empty and the query still runs with it.
                if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.材料属性)
                {
                    sqlString += string.Format(SqlHelper.GetNewSqlString(8095728), SConfig.SystemName);
                }
                else if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.房私属性)
                {
                    sqlString += string.Format(SqlHelper.GetNewSqlString(8098544), SConfig.SystemName);
                }

                // The connection comes from the model's user type, and the using block disposes it
                // before the rows are read below.
                using (DbContext dbc = ConstantDB.GetInstance().getDbcByUtype(usertype(Model)))
                {
                    dataTable = DbHelperSQL.Query(dbc,
                    sqlString,
                    new SqlParameter("@PGUID", check_proid_or_pguid(Model)),
                    new SqlParameter("@IsPriced", isPricedOrder),
                    new SqlParameter("@StaffGUID", managerguid(Model)));
                }
                // Any returned row means the check failed. Each row needs a "msg" column, and each
                // value is turned into its own message ending in a newline.
                if (dataTable.Rows.Count > 0)
                {
                    _msgList = new List<MsgDatas>();
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        _msgItem = new MsgDatas();

                        _msgItem.msg = (dataTable.Rows[i]["msg"]).ToString() + Environment.NewLine;
                        _msgList.Add(_msgItem);

                    }
                    // The extra lookup below runs only when the app-action flag in the model's
                    // isApp list is exactly "True".
                    if (NCommon.GetListItem(isApp(Model), SConstant.SConfig.IsAppActionVersion) == "True")
                    {
                        // The shop id and product id are formatted straight into the SQL text, and
                        // the same three parameters are passed as in the main query.
                        messagePublict = string.Format(SqlHelper.GetNewSqlString(8100858), shopid(Model), check_proid_or_pguid(Model));

                        using (DbContext dbc = ConstantDB.GetInstance().getDbcByUtype(usertype(Model)))
                        {
                            dataTable = DbHelperSQL.Query(dbc,
                            messagePublict,
                            new SqlParameter("@PGUID", check_proid_or_pguid(Model)),
                            new SqlParameter("@IsPriced", isPricedOrder),
                            new SqlParameter("@StaffGUID", managerguid(Model)));
                        }
                        // Only the first row is used. Its proid is appended to the OtherData list
                        // of the result's item entry for the negative-inventory control, which
                        // must be a List<string>; SingleOrDefault throws if more than one entry
                        // has that name. The proid is also added to the messages, followed by the
                        // instruction to pick a serial number.
                        if (dataTable.Rows.Count > 0)
                        {
                            ((List<string>)(_resultData.ItemList.Where(a => a.ItemName == ControlItemEnum.销售录入负库存校验).SingleOrDefault().OtherData)).Add(dataTable.Rows[0]["proid"].ToString());
                            _msgItem = new MsgDatas();
                            _msgItem.msg = "【机型代码】：" + dataTable.Rows[0]["proid"].ToString();
                            _msgList.Add(_msgItem);
                            _msgItem = new MsgDatas();
                            _msgItem.msg = " 销售页面需要选定指定串号进行销售操作!";
                            _msgList.Add(_msgItem);
                        }
                    }
                    // Fills the control name, control way, submit type and error text from the
                    // same enum member, so the caller can see which check stopped the bill.
                    _resultData.ControlItemData = new SubmitCheckControlItemData();
                    _resultData.ControlItemData.ControlItemHave = SubmitControlItem.销售录入负库存校验.ToString();
                    _resultData.ControlItemData.ControlWay = ControlWay.销售录入负库存校验.ToString();
                    _resultData.ControlItemData.ControlBillSubmitType = ControlBillSubmitType.销售录入负库存校验.ToString();
                    _resultData.ControlItemData.ControlMsg = ControlItemErrorMsg.负库存禁止销售录入;
                    _resultData.ItemMsgData = _msgList;
                    // Returning here skips all later checks.
                    return _resultData;
                }
            }
            #endregion
            #region 低于最低售价检查
            if (LowSalePriceCheckBool)
            {
                string msg = String.Empty;
                // The product id is spliced into the SQL text rather than passed as a parameter.
                // The 材料属性 variant also formats in the system name.
                if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.材料属性)
                {
                    msg = string.Format(SqlHelper.GetNewSqlString(8100978),SConfig.SystemName, checkPRO_ID(Model).SpliceSQL(SqlHelper.GetNewString(1752)));
                }
                else if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.房私属性)
                {
                    msg = string.Format(SqlHelper.GetNewSqlString(8103474),checkPRO_ID(Model).SpliceSQL(SqlHelper.GetNewString(1752)));
                }
                // Like the negative-inventory check, this query receives the same three parameters
                // whether or not the SQL text uses them.
                using (DbContext dbc = ConstantDB.GetInstance().getDbcByUtype(usertype(Model)))
                {
                    dataTable = DbHelperSQL.Query(dbc,
                    msg,
                    new SqlParameter("@PGUID", check_proid_or_pguid(Model)),
                    new SqlParameter("@IsPriced", isPricedOrder),
                    new SqlParameter("@StaffGUID", managerguid(Model)));
                }
                // This check has no app-only branch; it only collects the row messages and
                // returns.
                if (dataTable.Rows.Count > 0)
                {
                    _msgList = new List<MsgDatas>();
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        _msgItem = new MsgDatas();

                        _msgItem.msg = (dataTable.Rows[i]["msg"]).ToString() + Environment.NewLine;
                        _msgList.Add(_msgItem);

                    }
                    _resultData.ControlItemData = new SubmitCheckControlItemData();
                    _resultData.ControlItemData.ControlItemHave = SubmitControlItem.售价低于最低售价限制.ToString();
                    _resultData.ControlItemData.ControlWay = ControlWay.售价低于最低售价限制.ToString();
                    _resultData.ControlItemData.ControlBillSubmitType = ControlBillSubmitType.售价低于最低售价限制.ToString();
                    _resultData.ControlItemData.ControlMsg = ControlItemErrorMsg.售价低于最低售价限制;
                    _resultData.ItemMsgData = _msgList;
                    return _resultData;
                }
            }
            #endregion
            #region 低于最近进价检查
            if (SaleBelowRecBuyPriceCheckBool)
            {
                // Picks one of two stored role strings by the priced-order flag; it is spliced
                // into the SQL text below.
                if (isPricedOrder)
                {
                    buyEditPriceRole = SqlHelper.GetNewString(1751);
                }
                else
                {
                    buyEditPriceRole = SqlHelper.GetNewString(1750);
                }
                string msg = string.Empty;
                if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.材料属性)
                {
                    // The 材料属性 variant formats the system name in twice, together with the spliced
                    // role and the product id spliced with the property type.
                    msg = string.Format(SqlHelper.GetNewSqlString(8105316), SConfig.SystemName, SqlHelper.GetNewSqlString(1750).SpliceSQL(buyEditPriceRole), SConfig.SystemName, check_proid_or_pguid(Model).SpliceSQL2(propertyType(Model)));
                }
                else if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.房私属性)
                {
                    // The 房私属性 variant nests the role splice inside the product-id splice and uses
                    // a single format slot.
                    msg = string.Format(SqlHelper.GetNewSqlString(8107324), check_proid_or_pguid(Model).SpliceSQL(SqlHelper.GetNewString(1753).SpliceSQL(buyEditPriceRole), SqlHelper.GetNewString(1750)));
                }
                using (DbContext dbc = ConstantDB.GetInstance().getDbcByUtype(usertype(Model)))
                {
                    dataTable = DbHelperSQL.Query(dbc,
                    msg,
                    new SqlParameter("@PGUID", check_proid_or_pguid(Model)),
                    new SqlParameter("@IsPriced", isPricedOrder),
                    new SqlParameter("@StaffGUID", managerguid(Model)));
                }
                // Reached only when the negative-inventory and minimum-price checks found no rows
                // or were disabled.
                if (dataTable.Rows.Count > 0)
                {
                    _msgList = new List<MsgDatas>();
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        _msgItem = new MsgDatas();

                        _msgItem.msg = (dataTable.Rows[i]["msg"]).ToString() + Environment.NewLine;
                        _msgList.Add(_msgItem);

                    }
                    _resultData.ControlItemData = new SubmitCheckControlItemData();
                    _resultData.ControlItemData.ControlItemHave = SubmitControlItem.售价低于最近进价限制.ToString();
                    _resultData.ControlItemData.ControlWay = ControlWay.售价低于最近进价限制.ToString();
                    _resultData.ControlItemData.ControlBillSubmitType = ControlBillSubmitType.售价低于最近进价限制.ToString();
                    _resultData.ControlItemData.ControlMsg = ControlItemErrorMsg.售价低于最近进价限制;
                    _resultData.ItemMsgData = _msgList;
                    return _resultData;
                }
            }
            #endregion
            #region 进价异动预警
            // Builds its SQL text the same way as the recent-purchase-price check, with its own
            // stored SQL numbers.
            if (BuyCostPriceAbnormalCheckBool)
            {
                // Recomputed here because this block can run without the previous one.
                if (isPricedOrder)
                {
                    buyEditPriceRole = SqlHelper.GetNewString(1751);
                }
                else
                {
                    buyEditPriceRole = SqlHelper.GetNewString(1750);
                }
                string msg = string.Empty;
                if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.材料属性)
                {
                    // Same argument layout as the 材料属性 branch of the recent-purchase-price check.
                    msg = string.Format(SqlHelper.GetNewSqlString(8109638), SConfig.SystemName, SqlHelper.GetNewSqlString(1750).SpliceSQL(buyEditPriceRole), SConfig.SystemName, check_proid_or_pguid(Model).SpliceSQL2(propertyType(Model)));
                }
                else if (int.Parse(propertyType(Model)) == (int)PRODUCTTYPE.房私属性)
                {
                    msg = string.Format(SqlHelper.GetNewSqlString(8112118),check_proid_or_pguid(Model).SpliceSQL(SqlHelper.GetNewString(1753).SpliceSQL(buyEditPriceRole), SqlHelper.GetNewString(1750)));
                }
                using (DbContext dbc = ConstantDB.GetInstance().getDbcByUtype(usertype(Model)))
                {
                    dataTable = DbHelperSQL.Query(dbc,
                    msg,
                    new SqlParameter("@PGUID", check_proid_or_pguid(Model)),
                    new SqlParameter("@IsPriced", isPricedOrder),
                    new SqlParameter("@StaffGUID", managerguid(Model)));
                }
                // Reaching this test means every earlier enabled check returned no rows.
                if (dataTable.Rows.Count > 0)
                {
                    _msgList = new List<MsgDatas>();
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        _msgItem = new MsgDatas();

                        _msgItem.msg = (dataTable.Rows[i]["msg"]).ToString() + Environment.NewLine;
                        _msgList.Add(_msgItem);

                    }
                    _resultData.ControlItemData = new SubmitCheckControlItemData();
                    _resultData.ControlItemData.ControlItemHave = SubmitControlItem.进价异动预警控制.ToString();
                    _resultData.ControlItemData.ControlWay = ControlWay.进价异动预警控制.ToString();
                    _resultData.ControlItemData.ControlBillSubmitType = ControlBillSubmitType.进价异动预警控制.ToString();
                    _resultData.ControlItemData.ControlMsg = ControlItemErrorMsg.进价异动预警控制;
                    _resultData.ItemMsgData = _msgList;
                    // Last point at which a check can stop the bill.
                    return _resultData;
                }
            }
            #endregion
            #region 售价异动预警
            if (SaleCostPriceAbnormalCheckBool)
            {

            }
            #endregion
            // Reached when no enabled check returned rows. Nothing has been written to
            // ControlItemData or ItemMsgData here.
            return _resultData;
        }
    }
}
