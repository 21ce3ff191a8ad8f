/*
 * The partial Install class supplies setup and upgrade steps. It builds SQL text for the login
 * screen, fetches a registration value from a remote service keyed by a machine code, runs
 * versioned data migrations, installs stored procedures from .sql files under the working
 * directory, deletes directory trees and sets the shared VersionValidation flag from
 * edition-specific server data. UpdateDataEdition writes VersionValidation, and UpgradeTableData
 * reads it as the default when looking up the stored version, so calling them in a different order
 * can change which version is chosen. Errors in the upgrade and install steps are logged and
 * returned as false instead of being thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DBUtility;

namespace WELRENIX
{
    public partial class Install
    {
        /// <summary>
        /// Returns SQL text without running it: three statements joined by semicolons, for the
        /// caller to execute as one batch. isReturnOK is always true.
        /// </summary>
        public PubReturnExTable GetLoginUserSqlStr()
        {
            var _retMD = new PubReturnExTable();
            _retMD.isReturnOK = true;
            // This message is replaced by the SQL text below, so on return _InfoData holds the
            // statements, not this message.
            _retMD._InfoData = "返回SQL成功";

            //开始获取所有的SQL语句
            var wltdecrsql = new StringBuilder();
            // Lists users whose deleteflag is 0, joined to their branch. The display name is YONGH
            // and XINGM joined by a space.
            wltdecrsql.Append("select xm.MYFLAG,xm.YKFLAG,xm.YONGH||' '||xm.XINGM as yhmc,xm.FENGS,jk.MENGC as fengsname from  SJ_YONGHJB xm,SJ_FENGSBZ jk where xm.FENGS=jk.ID and xm.deleteflag=0 ;");
            wltdecrsql.Append("select PROPERTYNAME as ckey,PROPERTYVALUE as cvalue from ZENRAROCONFIG;");
            // The batch also purges layout panel rows flagged as deleted, so running it changes
            // data as well as reading it.
            wltdecrsql.Append("delete from REQLAYOUTPANNELDATA where delete_flag=1;");
            _retMD._InfoData = wltdecrsql.ToString();

            return _retMD;
        }

        public string isping()
        {
            // The base URL returned here is the one GetZhuCeinfo appends its service path to.
            var retstr = isPingPer(PublicTools.wltzcurl1, PublicTools.wltzcurl2); //判断这两个URL是否能PING通
            return retstr;
        }

        public string GetZhuCeinfo(string virtualname)
        {
            var str = "";
            try
            {
                var httpRespons = new Hashtable();
                // The machine code is the CPU code prefixed with "WLTMD". It is trimmed, encrypted
                // and posted as the "webname" field.
                httpRespons.Add("webname", desEncryptor.Encrypt(GetProductPCMACaddress(virtualname).ToString().Trim(), "YOUR_DES_KEY"));
                var _zhuycurl = isping() + "/ralmevelMDServer/ralmevel_getZhuCe_171.asp"; //注册码校验的URL
                var xdoc = POSTRequestHelper.POSTXml(_zhuycurl, "UTF-8", httpRespons);
                XmlNodeList content;
                var root = xdoc.DocumentElement;
                content = root.ChildNodes;
                var sContent = string.Empty;
                // The inner text of every child of the root element is concatenated with no
                // separator.
                foreach (XmlNode c in content)
                {
                    sContent = sContent + c.InnerText; //读取注册码
                }

                var result = sContent;
                // The reply is expected as "Right~value". For example, "Right~ABC" yields "ABC",
                // and any other first segment leaves str empty. "Right" without a "~" throws on
                // index 1, and the catch below swallows it.
                string[] tmepstr = result.Split('~');
                if (tmepstr[0]== "Right")
                {
                    var value = tmepstr[1];
                    str = value;
                }
            }
            catch
            {
            }

            // Network, XML and parse failures all end here with an empty string, so callers cannot
            // tell a failure from a rejected code.
            return str;
        }

        public string GetProductPCMACaddress(string virtualname)
        {
            var mac = GetMyCPUCode(virtualname);
            mac = "WLTMD" + mac;
            return mac;
        }

        /// <summary>
        /// 升级WLT内置表的数据内容
        /// </summary>
        /// <returns></returns>
        public bool UpgradeTableData(string SqlDbs, string EditionName, string SerVer, string SerEdition, bool CopyRightShow)
        {
            var _NowExeVersion = 0.00;
            try
            {
                //第一步：获取客户配置文件的版本号,和升级程序的版本号
                IDataParameter[] isqlname = { new MallocDataParamete("ralmevel_name", EditionName) };
                var PubInfoList = DataProvider.CreateInterface().GetPubConfigInfo("get_RalmevelXmlInfo76", isqlname);
                var vvl = Convert.ToString(VersionValidation);
                // Keeps the text before the first '#' of the VER value. VersionValidation, as a
                // string, is the default. For example, "77#x" gives 77, so the steps for 77
                // through 80 run and the 76 step is skipped.
                var _custcode = PubInfoList.GetValueByKey("VER", vvl).ToStringEx().Split('#')[0];
                _NowExeVersion = _custcode.ObjectToDoubleMust();
                //20220902升级版本开始 修改内容：在诊所端删除无用的字段
                if(_NowExeVersion <= 76)
                {
                    // Each check is independent and the checks run in ascending order, so an older
                    // database passes through every later step in turn.
                    var hv76 = new HistoricalVersion76();
                    hv76.Upgrade76(SqlDbs , EditionName , SerVer , SerEdition, CopyRightShow, _NowExeVersion);
                }
                //20220902升级版本结束

                //20221021升级版本开始 修改内容：将称重记录展示表内部名称更新
                if (_NowExeVersion <= 77)
                {
                    var hv77 = new HistoricalVersion77();
                    hv77.Upgrade77(EditionName);
                }
                //20221021升级版本结束

                //20221028升级版本开始 修改内容：建立对称重记录表的视图
                if (_NowExeVersion <= 78)
                {
                    var hv78 = new HistoricalVersion78();
                    hv78.Upgrade78(EditionName , _NowExeVersion);
                }
                //20221028升级版本结束

                //20221104升级版本开始 修改内容：在回收工作台中增加疫苗接种统计
                if (_NowExeVersion <= 79)
                {
                    var hv79 = new HistoricalVersion79();
                    // && short-circuits. If TableStructure returns false, the two data steps are
                    // skipped, but the upgrade still continues with the checks that follow.
                    var _rMD = hv79.TableStructure() && hv79.TableData(EditionName) && hv79.TableChuOldData(EditionName);
                }
                //20221104升级版本结束

                //20221107升级版本开始 修改内容：卡二的情况，区分药品和疫苗
                if (_NowExeVersion <= 80)
                { 
                    var hv80 = new HistoricalVersion80();
                    hv80.TableStructure();
                }
                //20221107升级版本结束

                var installer = CreateInterfaceFactory.CreateInterface(EditionName);
                // The reload runs only when VersionOld is set. The existing note says it causes
                // lag.
                if (!VersionOld.ObjectNull())
                {
                    installer.UpgradeSuccessReLoad(); //重新加载预警和报表数据，导致卡顿
                }

                // Editions ending in "773" run script MDPP_DB_9 and all others run MDPP_DB_51.
                // MDPP_DB_173 follows for every edition.
                if (EditionName.Right(3) == "773")
                {
                    DataProvider.CreateInterface().DoOrder(PubInfoList.GetSQLScript("MDPP_DB_9"));
                }
                else
                {
                    DataProvider.CreateInterface().DoOrder(PubInfoList.GetSQLScript("MDPP_DB_51"));
                }
                DataProvider.CreateInterface().DoOrder(PubInfoList.GetSQLScript("MDPP_DB_173"));
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged and yields false. Steps that finished
                // before the failure stay applied.
                var contBuilder = "升级诊所模式Lib数据库脚本出错;";
                var _LogFile = new string[2];
                _LogFile[0] = "是否继续执行客户端立刻退出下一步";
                _LogFile[1] = ex.ToString() + Environment.NewLine + contBuilder;
                LogFile.INSTANCE.AppendLogFile(contBuilder, _LogFile);
                return false;
            }

            return true;
        }

        public bool InstallStoredProcedure(string SerVer, string SerEdition, string EditionName)
        {
            //获取小于BS数据库当前客户的所有过程和函数
            var setIntercalate = new SetIntercalate();
            // When a row matches, EditionName is replaced by its Property value, which selects the
            // edition folder read below.
            var dsSoft = setIntercalate.GetSoftDataSource("Name='" + EditionName + "该版本小于等于BS的数据源'");
            if (dsSoft.Rows.Count > 0)
            {
                EditionName = dsSoft.Rows[0]["Property"].ToString();
            }

            var strDropProSql = GetDropProSQL();
            var sb = new StringBuilder();

            try
            {
                //批量创建过程，函数
                var modlist = new DirectoryInfo(Directory.GetCurrentDirectory()+@"\Lib").GetFileSystemInfos();
                // The comparison is exact string equality, so names ending in ".SQL" are not
                // picked up.
                var resultlist = modlist.Where(file => file.Name.Right(4) == ".sql").ToList();
                // Shared scripts run first in mode 0, then the edition folder in mode 1. zhuceBS
                // is overwritten, so only an exception stops this step.
                var zhuceBS = RunSysSP(resultlist.ToArray(), 0, "");
                // A missing edition folder throws here, and the catch logs it and returns false.
                var dir = new DirectoryInfo(Directory.GetCurrentDirectory() + @"\Lib\" + EditionName).GetFileSystemInfos();
                zhuceBS = RunSysSP(dir, 1, EditionName);
                var filename = Directory.GetCurrentDirectory() + @"\Sql\MDPPEngine_ConfigVersion.txt";
                // The version config file is removed only after both batches have run.
                if (File.Exists(filename)) File.Delete(filename);
            }
            catch (Exception ex)
            {
                var contBuilder = "初始化诊所数据库出错;";
                var _LogFile = new string[2];
                _LogFile[0] = "是否继续执行客户端立刻退出下一步";
                _LogFile[1] = ex.ToString() + Environment.NewLine + contBuilder;
                LogFile.INSTANCE.AppendLogFile(contBuilder, _LogFile);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        /// <returns></returns>
        public bool DeleteDir(string file)
        {
            try
            {
                //先清除该目录下的所有文件属性
                var dir = new DirectoryInfo(file);
                // Clearing attributes removes read-only flags so the deletes below succeed. If the
                // path is missing, this throws and the method returns false before the Exists
                // check is reached.
                dir.Attributes = FileAttributes.Normal;
                File.SetAttributes(file, FileAttributes.Normal);

                //判断目录是否存在
                if (Directory.Exists(file))
                {
                    var fileList = Directory.GetFileSystemEntries(file);
                    for (var i = 0; i < fileList.Length; i++)
                    {
                        //判断是否文件
                        var fileStr = fileList[i];
                        if (File.Exists(fileStr))
                        {
                            File.SetAttributes(fileStr, FileAttributes.Normal);
                            File.Delete(fileStr); //删除文件      
                        }
                        else
                        {
                            // Any entry that is not a file is treated as a subdirectory and
                            // cleared recursively.
                            DeleteDir(fileStr); //删除子目录
                        }
                    }

                    // Directory.Delete without the recursive flag only succeeds because the loop
                    // has already emptied the folder.
                    Directory.Delete(file); //删除已空文件夹  
                }

                return true;
            }
            catch (Exception)
            {
                // A failure partway through leaves a partly deleted tree and returns false.
                return false;
            }
        }

        public bool UpdateDataEdition(string EditionName)
        {
            var servername = "";
            var EditionCode = "fromresource";
            var VersionCode = "";

            // Selects the server by edition: "SD" exactly, then "KA3_PERSON" exactly, then
            // anything containing "KA3". "KA3_PERSON" must be tested before the general KA3 case.
            // Other editions keep an empty server name.
            if (EditionName.ToUpper() == "SD")
            {
                EditionCode = "validationcode";
                servername = PublicTools.GetPropertyValue(PublicTools.default_wltzcurl1, "address");
            }
            else if (EditionName.ToUpper() == "KA3_PERSON")
            {
                EditionCode = "file";
                servername = PublicTools.GetPropertyValue(PublicTools.wltsdcurl1, "address");
            }
            else if (EditionName.ToUpper().Contains("KA3"))
            {
                EditionCode = "file";
                servername = PublicTools.GetPropertyValue(PublicTools.wltkatscurl2, "address");
            }
            var _getvcpostparam = "WLTTAG/WLTXLZ/" + EditionName.ToUpper() ;
            // Requests the version code with the path "WLTTAG/WLTXLZ/" plus the upper-cased
            // edition.
            var resultret = PublicTools.GetVCCode(this.GetType(), servername, _getvcpostparam, EditionName, "VersionCode");
            VersionCode = resultret;
            var dr = GetSoftDataSource();
            // For "773" editions, the config value is replaced with the "value" property of the
            // fetched version code before the check below.
            if (EditionName.ToUpper().Contains("773"))
            {
                dr.PubConfig.Name = "JY虚拟号串码(有效期至2022年元月18日)";
                dr.PubConfig.Value = PublicTools.GetPropertyValue(VersionCode, "value");
            }            
            var str = dr.PubConfig.Value;
            // IndexOf greater than 0 requires the marker to appear after the first character. A
            // value that starts with "MD5:" gives false. The result is stored in the shared flag
            // and returned.
            VersionValidation = str.IndexOf("MD5:" + PublicTools.GetPropertyValue(PublicTools.default_wltzcurl2, "address")) > 0;
            return VersionValidation;
        }

    }
}
