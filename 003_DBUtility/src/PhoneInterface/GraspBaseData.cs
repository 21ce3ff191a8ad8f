/*
 * Turns an operator's entries in M_OperatorRight into data-access limits and serves merchant
 * workbench data. The limits come either as a SQL fragment to append to a caller's query or as a
 * "0"/"1" access flag. That flag is the kind of value the workbench counts accept as AccessTypeId.
 * Workbench methods take a BasePhoneInterface only for its DbName, which fills the {0} of the
 * CommonData.DBCon connection template, and each runs one parameterized query or insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace DBUtility
{
    /// <summary>
    /// 基础资料类别（操作员数据权限的类别）
    /// </summary>
    public enum GraspBaseDataEnum
    {
        BType,
        Area,
        Employee,
        Level,
        /// <summary>
        /// Like BType, this value filters on BTypeID in FormaCommand; its name is also the
        /// RightType used for merchant rights in the workbench counts.
        /// </summary>
        商家
    }

    /// <summary>
    /// 基础资料：操作员数据权限与经营户（商家）工作台数据
    /// </summary>
    public class GraspBaseData
    {
        #region 数据权限
        /// <summary>
        /// 默认实例
        /// </summary>
        public static GraspBaseData GetDefaultGraspBase()
        {
            return new GraspBaseData();
        }

        /// <summary>
        /// 按操作员的数据权限生成查询条件（经营户、职员、等级）
        /// 操作员没有该类权限记录时不受限
        /// </summary>
        public string FormaCommandParameter(string Operator, GraspBaseDataEnum type)
        {
            // Gives the same fragment as FormaCommandRight for the same arguments, since both
            // delegate to FormaCommand.
            return FormaCommand(Operator, type);
        }

        /// <summary>
        /// 按操作员的地区权限生成查询条件
        /// </summary>
        public string FormaCommandRight(string Operator, GraspBaseDataEnum type)
        {
            return FormaCommand(Operator, type);
        }

        /// <summary>
        /// Builds a fragment for a WHERE clause. Quotes in the operator name are doubled because it
        /// is embedded as a literal. Area, Employee and Level pick their own ID column, and any
        /// other type uses BTypeID. For operator "op1" and Area the result is " and (AreaID in
        /// (select RightID from M_OperatorRight where Operator='op1' and RightType='Area') or not
        /// exists (...same source...))".
        /// </summary>
        private static string FormaCommand(string Operator, GraspBaseDataEnum type)
        {
            string op = (Operator ?? string.Empty).Replace("'", "''");
            string column = type == GraspBaseDataEnum.Area ? "AreaID" : type == GraspBaseDataEnum.Employee ? "EmployeeID" : type == GraspBaseDataEnum.Level ? "LevelID" : "BTypeID";
            string right = string.Format("from M_OperatorRight where Operator='{0}' and RightType='{1}'", op, type);
            // The not-exists branch lets every row through when the operator has no rights of this
            // type, so no records means no limit. The leading " and" requires the caller's query
            // to already have a WHERE clause.
            return string.Format(" and ({0} in (select RightID {1}) or not exists (select 1 {1}))", column, right);
        }

        /// <summary>
        /// 访问类型：0 不受限，1 限于授权商家
        /// </summary>
        /// <param name="CompanyId">账套数据库名称</param>
        public string IsSuperUser(string CompanyId, string PersonId, GraspBaseDataEnum type, string BTypeId)
        {
            string sql = "select count(1) from M_OperatorRight where Operator=@Operator and RightType=@RightType";
            DataTable dt = SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, CompanyId), CommandType.Text, sql, new SqlDbParameters().Add("@Operator", PersonId).Add("@RightType", type.ToString()));
            // Any right of the type, however many, gives "1"; none gives "0".
            return Convert.ToInt32(dt.Rows[0][0]) == 0 ? "0" : "1";
        }
        #endregion

        #region 经营户工作台
        /// <summary>
        /// 按操作员权限和专卖类型查询经营户资料
        /// </summary>
        public static DataTable LookBtypeImage(BasePhoneInterface bpi, LookBtypeImageRootObject back)
        {
            // Delegates to the interface's own GetData, passing the request through.
            return bpi.GetData(back);
        }

        /// <summary>
        /// 查询对应单位是否已经开通
        /// </summary>
        public static DataTable GetCheckPhoneBType(BasePhoneInterface bpi, GetCheckPhoneBTypeObject back)
        {
            string sql = "select * from M_PhoneBType where BTypeID=@BTypeID";
            // Returns the opened-unit rows for the given BTypeID; an empty table means it is not
            // opened.
            return SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, bpi.DbName), CommandType.Text, sql, new SqlDbParameters().Add("@BTypeID", back.BTypeId));
        }

        /// <summary>
        /// 商家借用订单数：未借出、已借出、已结束
        /// </summary>
        public static DataTable GetWorkBenchBTypeColligateData(BasePhoneInterface bpi, GetBTypeAPARTotalObject model, string defaultValue)
        {
            // Counts orders by Status 0, 1 and 2. isnull turns a no-match sum into 0 instead of
            // NULL. An empty BTypeID counts across all merchants. AccessTypeId "0" lifts the
            // limit; any other value keeps only merchants in the operator's 商家 rights.
            string sql = @"select isnull(sum(case when Status=0 then 1 else 0 end),0) as UnLendOutOrderNum,
                                  isnull(sum(case when Status=1 then 1 else 0 end),0) as LendOutOrderNum,
                                  isnull(sum(case when Status=2 then 1 else 0 end),0) as ENDStatusOrderNum
                           from M_BTypeLendOrder
                           where (@BTypeID='' or BTypeID=@BTypeID)
                           and (@AccessTypeId='0' or BTypeID in (select RightID from M_OperatorRight where Operator=@PersonId and RightType=@RightType))";
            // A null BTypeId is sent as an empty string so it takes the all-merchants branch.
            SqlDbParameters p = new SqlDbParameters().Add("@BTypeID", model.BTypeId ?? string.Empty).Add("@AccessTypeId", model.AccessTypeId)
                .Add("@PersonId", model.PersonId).Add("@RightType", GraspBaseDataEnum.商家.ToString());
            return SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, bpi.DbName), CommandType.Text, sql, p);
        }

        /// <summary>
        /// 商家借用产品（按名称、类别、型号模糊查询）
        /// </summary>
        public static DataTable GetBTypeLendPType(BasePhoneInterface bpi, GetBTypeLendPTypeReportObject model)
        {
            string sql = @"select PTypeID,Name,TypeName,Model,Qty,LendDate from M_BTypeLendPType
                           where BTypeID=@BTypeID and Name like @Name and TypeName like @TypeName and Model like @Model order by LendDate";
            // Each filter is wrapped in % for a contains match. A null field concatenates as "%%",
            // which matches any non-null value.
            SqlDbParameters p = new SqlDbParameters().Add("@BTypeID", model.BTypeId).Add("@Name", "%" + model.Name + "%")
                .Add("@TypeName", "%" + model.TypeName + "%").Add("@Model", "%" + model.Model + "%");
            return SqlHelper.ExecuteTable(string.Format(CommonData.DBCon, bpi.DbName), CommandType.Text, sql, p);
        }

        /// <summary>
        /// 提交未完成原因
        /// </summary>
        public static bool SubmitWorkBenchUnfinishedReason(BasePhoneInterface bpi, SubmitWorkBenchUnfinishedReasonObject m)
        {
            string sql = "insert into M_WorkBenchUnfinishedReason(BTypeID,PersonID,Reason,BillDate) values(@BTypeID,@PersonID,@Reason,@BillDate)";
            using (DbContext db = new DbContext(string.Format(CommonData.DBCon, bpi.DbName), typeof(SqlClientFactory)))
            {
                // BillDate takes the application server clock, not the database's; returns true
                // when the row was inserted.
                return db.Execute(sql, new { BTypeID = m.BTypeId, PersonID = m.personid, Reason = m.Reason, BillDate = DateTime.Now }) > 0;
            }
        }
        #endregion
    }
}
