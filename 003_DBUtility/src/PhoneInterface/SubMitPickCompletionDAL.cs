/*
 * Reads account-set and version rows from the PDA client database, and finds or creates dispatch
 * share records. Each TestVersion and TestZT method runs one parameterized query through SqlHelper
 * or a DbContext and returns a DataTable or a bool. No state is kept between calls.
 * GetDispatchShareUrl looks up a stored share path by dispatch code; when none exists, it inserts
 * a new row inside a transaction and returns the new path.
 */
using System;
using System.Linq;
using Model.JsonClass;
using System.Data;
using DBUtility;
using Dapper;

namespace DBUtility.PhoneInterface
{
    public partial class SubMitPickCompletionDAL
    {


    }
    public class TestVersion
    {
        public DataTable GetList(string DbName)
        {

            // Returns sname for rows whose dbname equals DbName; a NULL dbname is compared as an
            // empty string.
            var sql = @"select  sname from   WsMNetVersion where isnull(dbname,'')=@dbname";


            return SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, sql, new SqlDbParameters().Add("@dbname", DbName));
        }
    }
    public class TestZT
    {
        public TestZT()
        { }
        public Boolean GetList(string ZTCode)
        {
            Boolean isyy = true;
            DataTable dt = new DataTable();

            // The five state flags and Flag must all be 0 for a row to count; ZTCode is passed as
            // a parameter, not concatenated.
            string link = @"delegateflag=0 and genarventoryflag=0 and openflag=0 and opentimeflag=0  and checkflag=0 and ztcode=@ZTCode and Flag=0";
            SqlDbParameters sqlParam = new SqlDbParameters();
            sqlParam.Add("@ZTCode", ZTCode);

            // UNION ALL keeps every matching wsmzt row, so each one adds a row after the two
            // constant rows.
            dt = SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, @"select year(getdate()) as nian,1 as flag,1 as isyy  union all select year(getdate()) as nian,1 as flag,0 as isyy  union all select  datepart(year,gettime) as nian ,1 as flag,0 as isyy  from wsmzt where   " + link, sqlParam);

            // The two constant rows are always there, so only a third row means a matching
            // account set.
            if (dt.Rows.Count > 2)//这个帐套还是地点
            {
                isyy = true;
            }
            else
            {
                isyy = false;
            }

            return isyy;
        }
        /// <summary>
        /// 判断虚拟系统账套是否能访问
        /// </summary>
        /// <param name="ZTCode"></param>
        /// <returns></returns>
        public Boolean GetListvirytual(string ZTCode, string virtualname)
        {
            Boolean isyy = false;
            DataTable dt = new DataTable();
            // Same filter as GetList, plus a name match against ITCode, or against ZTName when
            // ITCode is NULL.
            string link = "delegateflag=0 and genarventoryflag=0 and openflag=0 and opentimeflag=0  and checkflag=0 and ztcode=@ZTCode and isnull(ITCode,ZTName)=@VirtualName";
            SqlDbParameters sqlParam = new SqlDbParameters();
            sqlParam.Add("@ZTCode", ZTCode);
            sqlParam.Add("@VirtualName", virtualname);
            dt = SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, @"select year(getdate()) as nian,1 as flag,1 as isyy  union all select year(getdate()) as nian,1 as flag,0 as isyy  union all select  datepart(year,gettime) as nian ,1 as flag,0 as isyy  from wsmzt where   " + link, sqlParam);

            // As in GetList, the first two rows are constants: one matching wsmzt row gives 3 rows
            // and true, none gives 2 rows and false.
            if (dt.Rows.Count > 2)//这个帐套还是地点
            {
                isyy = true;
            }
            else
            {
                isyy = false;
            }

            return isyy;
        }
        /// <summary>
        /// 获取帐套信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAccountData(string VirtualPathName = "")
        {
            // A null argument becomes an empty string so the parameter always has a value; SQL
            // equality then matches only rows whose ITCode is '' and not those where it is NULL.
            if (string.IsNullOrEmpty(VirtualPathName))
            {
                VirtualPathName = string.Empty;
            }
            DataTable dtVirtualPath = new DataTable();
            var sql = " SELECT * FROM dbo.WSMZT t WITH(NOLOCK) WHERE ITCode=@ITCode";
            SqlDbParameters sqlParam = new SqlDbParameters();
            sqlParam.Add("@ITCode", VirtualPathName);
            // The context is disposed when the block ends, so the table is fully read before the
            // return completes.
            using (var db = new DbContext())
            {
                return DapperExtensions.ExecuteReaderTable(db, sql, sqlParam);
            }
        }
        /// <summary>
        /// 获取虚拟系统账套
        /// </summary>
        /// <returns></returns>
        public DataTable GetListvirtualData(string virtualname)
        {
            // EnterDate is the server's current time in style 120 (yyyy-mm-dd hh:mi:ss), and
            // ITCode is a constant empty column, so the result has the same columns as
            // GetListData.
            var sql = @"Select ZTCode,ZTName,LBCode As PathNumber,LBName As PathName," +
                "CONVERT(NVARCHAR(50),GETDATE(),120) As EnterDate,'' As ITCode From dbo.WsMLB " +
                "WITH(NOLOCK) WHERE LBName=@LBName";
            SqlDbParameters sqlParam = new SqlDbParameters();
            sqlParam.Add("@LBName", virtualname);
            return SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, sql, sqlParam);
        }
        /// <summary>
        /// 获取账套
        /// </summary>
        /// <returns></returns>
        public DataTable GetListData()
        {
            // Same columns as GetListvirtualData but with no WHERE clause, so every WsMLB row is
            // returned.
            var sql = @"Select ZTCode,ZTName,LBCode As PathNumber,LBName As PathName" +
                ",CONVERT(NVARCHAR(50),GETDATE(),120) As EnterDate,'' As ITCode From dbo.WsMLB " +
                "WITH(NOLOCK) ";
            return SqlHelper.ExecuteTable(SqlHelper.cnctStrPdaClient, CommandType.Text, sql);
        }



        /// <summary>
        /// 获取调度分享信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GetDispatchShareUrl(GetDispatchShareUrlObject model)
        {
            //调度分享路径
            string dispatchPath = string.Empty;

            var sql = @"SELECT dispatch_path FROM dbo.V8_WMSDataSync_DispatchDistributorsInformation t WITH(NOLOCK) WHERE dispatch_code=@DispatchCode";
            using (var db = new DbContext())
            {
                // The query only references DispatchCode; DriverName and LogisticCenterCode are
                // extra properties on the parameter object.
                dispatchPath = db.ExecuteSingle<string>(string.Empty, sql, new { model.DispatchCode, model.DriverName, model.LogisticCenterCode });//获取调度分享路径
                if (string.IsNullOrEmpty(dispatchPath))//此路径不存在时新建
                {
                    try
                    {
                        // The new path is a random GUID string, which is also stored as
                        // dispatch_path in the inserted row.
                        dispatchPath = Guid.NewGuid().ToString();
                        // The share code is the local time to the millisecond, so two calls in the
                        // same millisecond get the same code.
                        string shareCode = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                        string dispatchNumber = model.DispatchCode;
                        string carNumber = model.CarNumber;
                        string driverName = model.DriverName;
                        string logisticCenterCode = model.LogisticCenterCode;
                        string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        DateTime expireDate = DateTime.Now;
                        // The share expires seven days after creation; both times are stored as
                        // formatted strings.
                        expireDate = expireDate.AddDays(7);
                        var sqlParams = new
                        {
                            ShareCode = shareCode,
                            DispatchCode = dispatchNumber,
                            CarNumber = carNumber,
                            DriverName = driverName,
                            LogisticCenterCode = logisticCenterCode,
                            CreateTime = createTime,
                            ExpireTime = expireDate.ToString("yyyy-MM-dd HH:mm:ss"),
                            DispatchPath = dispatchPath
                        };

                        sql = @"INSERT INTO dbo.V8_WMSDataSync_DispatchDistributorsInformation(share_code,dispatch_code,car_number,driver_name,logistic_center_code,create_time,expire_time,dispatch_path) VALUES(@ShareCode,@DispatchCode,@CarNumber,@DriverName,@LogisticCenterCode,@CreateTime,@ExpireTime,@DispatchPath)";
                        db.BeginTransaction();
                        // If the insert affects no rows, the caller gets an empty string, but the
                        // transaction is still committed.
                        if (!(db.Execute(sql, sqlParams, db.Transaction) > 0))
                        {
                            dispatchPath = string.Empty;
                        }
                        db.Commit();
                    }
                    catch (Exception)
                    {
                        // The exception may occur before BeginTransaction, so rollback is
                        // attempted only when a transaction is open; the bare throw keeps the
                        // original stack trace.
                        if (db.IsTransaction)
                        {
                            db.Rollback();
                        }
                        throw;
                    }
                }
            }
            // Returns the existing path, a newly inserted GUID path, or an empty string when the
            // insert affected no rows.
            return dispatchPath;
        }

    }
}
