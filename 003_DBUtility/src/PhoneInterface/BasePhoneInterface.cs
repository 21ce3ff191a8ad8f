/*
 * Records reply or comment text on a dispatch bill's latest reject or supplement message, and
 * moves a dispatch bill of a given sub bill type to its finished state. DispatchGraspBillComment
 * picks one of several UPDATE statements by bill type and operation type, then runs it once in a
 * database context opened for the request's DepNoID. GetDispatchBillListSubBtype uses one
 * DispatchBillPubClass instance to run four steps in a fixed order: course record, body detail,
 * lock status, then the bill write. It returns their combined result, and every step runs even
 * when an earlier one returned false.
 */
using System;
using System.Linq;
using Model.Model;
using Model.JsonClass;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 移动端接口基类
    /// 提供公共模块处理方法，以供各功能接口使用
    /// </summary>
    abstract public partial class BasePhoneInterface
    {

        /// <summary>
        /// 保存发货单的驳回或补充意见
        /// </summary>
        /// <param name="back"></param>
        public void DispatchGraspBillComment(RootObject back)
        {
            try
            {
                string sql = string.Empty;

                // FHD and FHD_Box bills store the text in ReplySuggest, while FHD_RSM bills store
                // it in CommentSuggest.
                if (back.btype.Equals(Model.BillTypeDefine.BillTypeFHD))
                {
                    // Any optype other than TYPE_OF_REJECT takes the SUPPLEMENT update. A null
                    // btype or optype throws a NullReferenceException here, which the catch block
                    // logs and rethrows.
                    if (back.data.optype.Equals(Belrator_DispatchBillMessageOpType.TYPE_OF_REJECT))
                    {
                        // The subquery takes the largest id among this bill's REJECT messages, so
                        // only the newest one is updated and older messages keep their text. If
                        // the bill has no REJECT row, max returns NULL, ID = NULL matches nothing,
                        // and no row changes.
                        sql = @"UPDATE Belrator_DispatchBillMessage SET ReplySuggest = @comment
                                WHERE BillID = @billid
                                AND ID = (select max(id) from Belrator_DispatchBillMessage where BillID = @billid and OpType = 'REJECT')";
                    }
                    else
                    {
                        sql = @"UPDATE Belrator_DispatchBillMessage SET ReplySuggest = @comment
                                WHERE BillID = @billid
                                AND ID = (select max(id) from Belrator_DispatchBillMessage where BillID = @billid and OpType = 'SUPPLEMENT')";
                    }
                }
                else if (back.btype.Equals(Model.BillTypeDefine.BillTypeFHD_Box))
                {
                    if (back.data.optype.Equals(Belrator_DispatchBillMessageOpType.TYPE_OF_REJECT))
                    {
                        sql = @"UPDATE Belrator_DispatchBillMessage SET ReplySuggest = @comment
                                WHERE BillID = @billid
                                AND ID = (select max(id) from Belrator_DispatchBillMessage where BillID = @billid and OpType = 'REJECT')";
                    }
                    else
                    {
                        sql = @"UPDATE Belrator_DispatchBillMessage SET ReplySuggest = @comment
                                WHERE BillID = @billid
                                AND ID = (select max(id) from Belrator_DispatchBillMessage where BillID = @billid and OpType = 'SUPPLEMENT')";
                    }
                }
                else if (back.btype.Equals(Model.BillTypeDefine.BillTypeFHD_RSM))
                {
                    // The RSM branch uses the same newest-message rule as the other branches but
                    // writes CommentSuggest instead of ReplySuggest.
                    if (back.data.optype.Equals(Belrator_DispatchBillMessageOpType.TYPE_OF_REJECT))
                    {
                        sql = @"UPDATE Belrator_DispatchBillMessage SET CommentSuggest = @comment
                                WHERE BillID = @billid
                                AND ID = (select max(id) from Belrator_DispatchBillMessage where BillID = @billid and OpType = 'REJECT')";
                    }
                    else
                    {
                        sql = @"UPDATE Belrator_DispatchBillMessage SET CommentSuggest = @comment
                                WHERE BillID = @billid
                                AND ID = (select max(id) from Belrator_DispatchBillMessage where BillID = @billid and OpType = 'SUPPLEMENT')";
                    }
                }

                // The context is chosen by back.DepNoID and is disposed right after the single
                // statement. The anonymous object's property names bind to @comment and @billid.
                using (DBUtility.DbContext DB = DBUtilityInstance.GetRuntimeInstance().GetDbContext(back.DepNoID))
                {
                    DB.Execute(sql, new { comment = back.data.comment, billid = back.data.billid });
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so the caller knows the comment was not saved.
                LogHelper.Error("DispatchGraspBillComment error", ex.ToString());
                throw;
            }
        }

        public bool GetDispatchBillListSubBtype(GetDispatchBillListModel model, string BillType, string BillID)
        {
            // ret is combined with &= after each step. Because &= on bool does not short-circuit,
            // a false result does not stop the later steps from running, and the method returns
            // true only if all four steps return true.
            bool ret = true;
            //开始分发
            DispatchBillPubClass p = new DispatchBillPubClass();
            //发货单
            DispatchBillPubClass.Belrator_DispatchBillCourse _dispatch_bill_course = new DispatchBillPubClass.Belrator_DispatchBillCourse();
            _dispatch_bill_course.DepNoID = model.DepNoID;
            _dispatch_bill_course.BillType = BillType;
            _dispatch_bill_course.BillID = BillID;
            _dispatch_bill_course.OpType = string.Empty;
            // The course record marks the bill at step 5, shipment done, with an empty OpType and
            // BekUsedFlag.
            _dispatch_bill_course.NowStepName = DispatchBillPubClass.Steps.STEP_5_DONE;  //发货完成
            _dispatch_bill_course.Remarks = Model.BillStepRemarkDefine.RCVPort.STEP_5_DONE;
            _dispatch_bill_course.NowStepUser = model.Pkemp;
            // The step department is looked up from the user id in Pkemp rather than taken from
            // the model's DepNoID.
            _dispatch_bill_course.NowStepDepNo = DBUtilityInstance.GetRuntimeInstance().GetDepNoByUserID(model.Pkemp);
            // Formatting to seconds and parsing back drops the fractional part, so 10:15:30.742 is
            // stored as 10:15:30.
            _dispatch_bill_course.NowStepDate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            _dispatch_bill_course.BekUsedFlag = string.Empty;
            ret = p.Belrator_DispatchBillCourse_Set(_dispatch_bill_course);

            //发货通知单表体账号自定义项6二维码明细生成表
            DispatchBillPubClass.Belrator_DispatchBillBodyDetail _Belrator_DispatchBillBodyDetail = new DispatchBillPubClass.Belrator_DispatchBillBodyDetail();
            _Belrator_DispatchBillBodyDetail.DepNoID = model.DepNoID;
            _Belrator_DispatchBillBodyDetail.AutoID = model.AutoID;
            _Belrator_DispatchBillBodyDetail.BillType = BillType;
            _Belrator_DispatchBillBodyDetail.BillID = BillID;
            ret &= p.Belrator_DispatchBillBodyDetail_Set(_Belrator_DispatchBillBodyDetail);

            //设置锁定状态标志为已经被锁定
            DispatchBillPubClass.SubmitBillDispatchDataModel stateModel = new DispatchBillPubClass.SubmitBillDispatchDataModel();
            stateModel.DepNoID = model.DepNoID;
            stateModel.AutoID = model.AutoID;
            stateModel.BillType = BillType;
            stateModel.BillID = BillID;
            // The enum value is cast to int because LockStatus holds a numeric state.
            stateModel.LockStatus = (int)Belrator_DispatchBillLockStatus.State.LOCK_ON;
            ret &= p.SetLockStatus(stateModel);

            Model.JsonClass.DispatchWriteGraspBillModel billModel = new Model.JsonClass.DispatchWriteGraspBillModel();
            billModel.AutoID = model.AutoID;
            billModel.DepNoID = model.DepNoID;
            // The same Pkemp user recorded as the step user is written to FH_TXB. The receiving
            // department comes from SubDepNoID_RCV, while DepNoID keeps the model's own value.
            billModel.FH_TXB = model.Pkemp;
            billModel.BillClass = BillType;
            billModel.BillID = BillID;
            billModel.DepNoID_RCV = model.SubDepNoID_RCV;
            ret &= p.DispatchWriteGraspBillBySubBtype(billModel);

            return ret;
        }
    }

}
