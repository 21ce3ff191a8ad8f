/*
 * Seeds a newly installed database with its starting rows: one Users row for the administrator,
 * the 'Core' Organization with its user-group mapping, one Information row, eight Box rows, a
 * WServer row, Fiber and Sdh rows linking those boxes, two Resource rows, a menu item, and an
 * 'INFO' right granted to user '10000'. PresetData collects every statement in one builder from
 * HelpDAL and sends the finished script to DbHelperSQL.ExecuteSqlByTime in a single call. When the
 * edition is LightTour, it also adds an UPDATE whose value depends on the class's VersionOld
 * member. Statements keep the order in which they are appended, so rows that later rows name are
 * written first.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using DBUtility;

namespace WELRENIX
{
    public partial class Install
    {
        /// <summary>
        /// Returns true once the script has executed; an exception from building or running the
        /// script propagates instead of producing false. A null EditionName throws at the Trim
        /// call, which comes after the builder is filled but before execution, so no SQL is sent. A
        /// second call sends the same INSERTs with the same fixed key values again.
        /// </summary>
        public bool PresetData(string EditionName)
        {
            // Every statement below is appended to this one builder in call order, so the script
            // text runs top to bottom in exactly the order of these calls.
            StringBuilder ScriptStrBuilder = HelpDAL.GetScriptStrBuilder();
            // The administrator row goes in first because later rows refer to its Id '10000' as
            // UserId, BelongUserId and OpUserId. Verbatim strings are used so embedded single
            // quotes and backslashes reach SQL unchanged without C# escaping.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"		INSERT INTO [Users](Id,LoginName,Password,Name,ETSource,Position,Dept,ExtRight,
									    DelFlag,DataSource,OpUserId,OpLastDateTime)
									    VALUES('10000','Supervisor','<ADMIN_PASSWORD>','系统管理员',0,0,0,-1024
									    ,0,0,0,'2009-01-01 00:00:00')");
            // Each literal begins with a T-SQL line comment; the line break kept inside the
            // verbatim string is what puts the INSERT outside that comment, so the text and the
            // statement must not be joined onto one line.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"		--联系人地址表
										    INSERT INTO [LinkmanAddress](PartnerCode,Address,OpUserId,OpLastDateTime)
										    VALUES('Core','无','10000','2009-01-01 00:00:00')");
            // Creates organization code 'Core', which the LinkmanAddress, UserGroupMap and
            // Resource rows name as PartnerCode, OrgCode, OrgId or BelongOrgId. The column list
            // and VALUES list each have 34 entries, and they are matched by position, so adding a
            // column means inserting a value at the same place.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"		--机构表
										    INSERT INTO [Organization](Code,Name,SubName,ETSource,Address,READTYPE,HLEVEL,GROUPFLAG,
										    DBSID,RGROUP,HGROUP,COMPUTERID,DATAPUBLISHAPPLY,EDITPAREA,SMARTSOUL,PROMAPPLY,
													    CAPITALLEVEL,READPAERA,TUTOR,VPN,DATATRANSMODE,USCCSOURCE,HALL,DOWNURI,
													    USCC,CREDIT,BLACKLIST,INDEM,EID,INDUSTRY,EXTRA,DFLAG,OPUSERID,OPLASTDATETIME)
										    VALUES('Core','核心','核心','0','无','0','0','0','0','0','0','3400273','0','0','0',
									     '0','核心','核心','0','0','0','核心','核心','http://203.0.113.10:8700/','10000000051262009Q','0',
									     '1,501-wlthack','','0表示无数据','0','0','0','100001','2009-01-01 00:00:00')");
            // Maps user '10000' to group '0' in 'Core'. OrgDeptLinkGuid gets a bare NULL here, a
            // real database null, unlike the quoted 'NULL' text used for RightControlItems below.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--用户组映射
												    INSERT INTO [UserGroupMap](UserId,GroupId,OrgCode,Flag,OrgDeptLinkGuid,IsMain,OpUserId,
												    OpLastDateTime)
												    VALUES('10000','0','Core',1,NULL,'','10000','2009-01-01 00:00:00')");
            // GUId comes from newid(), so each run produces a new key instead of a fixed one. The
            // leading backslash in FileName is literal, because neither a C# verbatim string nor a
            // T-SQL string literal treats it as an escape.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--信息管理
										    INSERT INTO [Information](GUId,InfoType,InTime,ImpUrgLvl,Title,Content,FileName,FilePath,DataCode,
										    UpdateTime,OpUserId,OpLastDateTime,UpdateTimeTmp)
										    VALUES(newid(),'大事','2009-01-01 00:00:00','0','环网管理平台使用','<div>环网管理平台使用说明。</div>',
										    '\环网管理平台使用说明.ppt','','','2009-01-01 00:00:00','10000','2009-01-01 00:00:00',
										    '2009-01-01 00:00:00')");
            // One multi-row INSERT adds eight boxes: A6600-1 to -3, A6606-1 to -4 and A9407-1.
            // These BoxID values are the ones the Fiber and Sdh rows use in SrcBoxID, DestBoxID
            // and VectorBoxList, so renaming a box here means changing those strings too.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--机箱表
									    INSERT INTO [Box](BoxID,BoxName,IPAddr,Telnet,WebAccess,AccessIP,AccessPort,BoxVender,BoxModel,
									    BoxType,CompoSlotNum,AttribSlotNum,PowerSlotNum,ManageSlotNum,MonitorSlotNum,SelfPort,SuperBoxID,
									    OpUserID,OpLastDataTime) 
											    VALUES('A6600-1','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','S9303','机架式',18,
									    18,9,2,350,28,'0','100001','2009-01-01 00:00:00'),
									    ('A6600-2','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','S9303','机架式',18,
									    18,9,2,350,28,'0','100001','2009-01-01 00:00:00'),
									    ('A6600-3','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','S9303','机架式',18,
									    18,9,2,350,28,'0','100001','2009-01-01 00:00:00'),
									    ('A6606-1','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','Quidway A6606','机架式',8,
									    2,0,2,350,16,'0','100001','2009-01-01 00:00:00'),
									    ('A6606-2','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','Quidway A6606','机架式',8,
									    2,0,2,350,16,'0','100001','2009-01-01 00:00:00'),
									    ('A6606-3','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','Quidway A6606','机架式',8,
									    2,0,2,350,16,'0','100001','2009-01-01 00:00:00'),
									    ('A6606-4','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','Quidway A6606','机架式',8,
									    2,0,2,350,16,'0','100001','2009-01-01 00:00:00'),
									    ('A9407-1','主机房','127.0.0.1','0','0','127.0.0.1','5432','华为','S9303','机架式',4,
									    2,0,2,350,16,'0','100001','2009-01-01 00:00:00')");
            // Adds a single WServer row with all login counters at '0'.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--WServer表
									    INSERT INTO [WServer](WSID,WServerIP,WServerPort,CurrLogin,AverLogin,MinLogin,MaxLogin,OpLastTime,
									    DataSource,OpUserID,OpLastDataTime)
									    VALUES('WServer','127.0.0.1','8080','0','0','0','0','2009-01-01 00:00:00','0','100001','2009-01-01 00:00:00')");

            // Inserts 24 Fiber rows in two groups. There are twelve 2.5G rows per AM slot pair,
            // with Length 20, OccupyFlag 1 and a filled vector path. There are twelve 0.155G rows
            // with Length 30, OccupyFlag 0, DestSlotID and DestPortID '0', and empty vector lists.
            // In VectorBoxList, path entries are joined by '#', and each entry is written as box,
            // slot and port separated by commas. For example, 'A9407-1,1,1#A6606-2,8,15' names two
            // hops. Every row must keep 30 values to match the column list.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--	光纤表
				INSERT INTO [Fiber](FiberID, FiberName,	FiberType,	Footstep,	Purpose,	PrimaryUser,	Wavelength,	Parameter,	
					FiberCode,	FiberNum,	SrcBoxID,	SrcSlotID,	SrcPortID,	DestBoxID,	DestSlotID,	
					DestPortID,	VectorBoxList,	VectorSlotList,	VectorPortList,	BaseFiberPortID,	BaseFiberNode,	BaseFiberPort,	
					TransportCode,	TransportCoure,	Length,	OccupyFlag,	RemoteMonitorPort,	FiberFlow,	OpUserId,	OpLastDateTime)
				
				VALUES('A6600-1-AM1-P1','S9303/A6600-1:1(AM:1)――1#光板(2.5Gb):1','2.5G','3','','','1550','','','','A6600-1','13','1','A6600-3','11',
				'1','A9407-1,1,1#A6606-2,8,15','10,AM1,10','1,4,1','A6600-3-11-1','','','无','无',20,1,'88888888RI-230/C-1',0,'100001','2012-08-13 00:00:00'),
							('A6600-1-AM1-P1W','光板(2.5Gb):1','2.5G','3','','','1310','','','','A6600-1','13','1','A6600-1','12',
				'1','A9407-1,1,2#A6600-3,9,1','10,AM1,10','1,3,1',	'A6600-3-9-1','','',	'无',	'无',	20,	1,	'88888888RI-230/C-1',0,'100001','2012-08-13 00:00:00'),
							('A6600-1-AM2-P1','S9303/A6600-1:2(AM:2)――1#光板(2.5Gb):2','2.5G','3','','','1550','','','','A6600-1','16','1','A6600-2','14',
				'1','A9407-1,2,1','10,AM1,10','1,4,1','A6600-2-14-1','','','无',	'无',	20,	1,	'88888888RI-230/C-2',0,'100001','2012-08-13 00:00:00'),
							('A6600-1-AM2-P1W','2光板(2.5Gb):2','2.5G','3','','','1550','','','','A6600-1','16','1','A6600-1','15',
				'1','A9407-1,2,2','10,AM2,10','1,3,1',	'A6600-2-17-1','','',	'无',	'无',	20,	1,	'88888888RI-230/C-2',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM1-P1','S9303/A6600-2:1(AM:1)――1#光板(2.5Gb):1','2.5G','3','','','1550','','','','A6600-2','13','1','A6600-3','11',
				'1','A9407-1,3,1#A6606-1,4,15','10,AM1,10','1,4,1','A6600-3-11-3','','',
				'无',	'无',	20,	1,	'88888888RI-230/C-3',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM1-P1W','光板(2.5Gb):1','2.5G','3','','','1310','','','','A6600-2','13','1',
										'A6600-2','12','1','A9407-1,3,2#A6600-3,9,3','10,AM1,10','1,3,1',	
										'A6600-3-9-3','','',	'无',	'无',	20,	1,'88888888RI-230/C-3',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM2-P1','S9303/A6600-2:2(AM:2)――1#光板(2.5Gb):2','2.5G','3','','','1550','','','','A6600-2','16','1','A6600-1','13',
				'1','A9407-1,4,1#A9407-1,3,1#A9407-1,2,1','10,AM2,10','1,4,1','A9407-1-4-1','','','无',	'无',	20,	
				1,	'88888888RI-230/C-6',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM2-P1W','光板(2.5Gb):2','2.5G','3','','','1310','','','','A6600-2','16','1','A6600-2','15',
				'1','A9407-1,4,2#A9407-1,3,2#A9407-1,2,7','10,AM2,10','1,3,1',	'A9407-1-17-3','','',	'无',	'无',	20,	
				1,	'88888888RI-230/C-6',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM1-P1','S9303/A6600-3:1(AM:1)――1#光板(2.5Gb):1','2.5G','3','','','1550','','','','A6600-3','13','1',
				'A6600-2' ,'11','1',	'A9407-1,5,1#A9407-1,2,3','10,AM1,10','1,4,1','A9407-1-4-3','','',	'无',	'无',	20,	1,	
				'88888888RI-230/C-5',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM1-P1W','光板(2.5Gb):1','2.5G','3','','','1310','','','','A6600-3','13','1','A6600-3','12',
				'1','A9407-1,5,2#A9407-1,2,6','10,AM1,10','1,3,1',	'A9407-1-15-3','','',	'无',	'无',	20,	1,	'88888888RI-230/C-5',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM2-P1','S9303/A6600-3:2(AM:2)――1#光板(2.5Gb):2','2.5G','3','','','1550','','','','A6600-3','16','1','A6600-1','14',
				'1','A9407-1,3,2#A9407-1,4,2#A9407-1,5,1','10,AM2,10','1,4,1',	'A9407-1-4-1','','',	'无',	'无',	20,	1,	
				'88888888RI-230/C-4',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM2-P1W','1光板(2.5Gb):2','2.5G','3','','','1550','','','','A6600-3','16','1','A6600-2',
				'16','1','A9407-1,3,7,#A9407-1,4,1#A9407-1,5,2','10,AM2,10','1,3,1','A9407-1-3-2','','',	'无',	'无',	20,	
				1,	'88888888RI-230/C-4',0,'100001','2012-08-13 00:00:00'),
							('A6600-1-AM1-S1',	'S9303/A6600-1:1(AM:1)――电――1#光板(0.155Gb):3','0.155G',	 '3','','',	'1550',	'','',
				'','A6600-1',		'13',	'3',	'A6606-3',	'0',		'0',		'','','',	'','','',	'无',	'无',	30,	0,	'',0,
				'100001','2012-08-13 00:00:00'),
							('A6600-1-AM1-S2',	'S9303/A6600-1:1(AM:1)――2#光板(0.155Gb):4','0.155G',	'3','','',	'1550',		'',	'',
				'','A6600-1',		'13',	'4',	'A6606-3',	'0',		'0',		'','','',	'','','',	'无','无',30,	0,'',0,
				'100001','2012-08-13 00:00:00'),
							('A6600-1-AM2-S1',	'S9303/A6600-1:2(AM:2)――1#光板(0.155Gb):3','0.155G',	 '3','','',	'1550',	'',
				'','','A6600-1',	'16',	'3',	'A6606-2',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,	'',0,'100001','2012-08-13 00:00:00'),
							('A6600-1-AM2-S2',	'S9303/A6600-1:2(AM:2)――2#光板(0.155Gb):4','0.155G',	 '3','','',	'1550',	
				'','','','A6600-1',	'16',	'4',	'A6606-2',	'0',		'0',		'','','',	'','','',	'无',	'无',	30,	
				0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM1-S1',	'S9303/A6600-2:1(AM:1)――1#光板(0.155Gb):3'	,'0.155G',	'3','','',	'1550',	
				'','','','A6600-2',	'13',	'3',	'A6606-2',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM1-S2',	'S9303/A6600-2:1(AM:1)――2#光板(0.155Gb):4',	'0.155G',	'3','','',	
				'1550',	'','','','A6600-2',	'13',	'4',	'A6606-2',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM2-S1',	'S9303/A6600-2:2(AM:2)――1#光板(0.155Gb):5',	'0.155G',	'3','','',	
				'1550',	'','','','A6600-2',	'16',	'5',	'A6606-3',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-2-AM2-S2',	'S9303/A6600-2:2(AM:2)――2#光板(0.155Gb):6',	'0.155G',	'3','','',	
				'1550',	'','','','A6600-2',	'16',	'6',	'A6606-3',	'0',		'0',	'','','',	'','','',	'无',	'无',	
				30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM1-S1',	'S9303/A6600-3:1(AM:1)――1#光板(0.155Gb):3'	,'0.155G',	'3','','',	
				'1550',	'','','','A6600-3',	'13',	'3',	'A6606-1',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM1-S2',	'S9303/A6600-3:1(AM:1)――2#光板(0.155Gb):4'	,'0.155G',	'3','','',	
				'1550',	'','','','A6600-3',	'13',	'4',	'A6606-1',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM2-S1',	'S9303/A6600-3:2(AM:2)――1#光板(0.155Gb):3'	,'0.155G',	'3','','',	
				'1550',	'','','','A6600-3',	'16',	'3',	'A6606-4',	'0',		'0',		'','','',	'','','',	'无',	
				'无',	30,	0,'',0,'100001','2012-08-13 00:00:00'),
							('A6600-3-AM2-S2',	'S9303/A6600-3:2(AM:2)――2#光板(0.155Gb):4',	'0.155G',	'3','','',	
				'1550',	'','','','A6600-3',	'16',	'4',	'A6606-4',	'0',		'0',		'','','',	'','','',	'无',	'无',	
				30,	0,'',0,'100001','2012-08-13 00:00:00')");

            // Inserts six Sdh rows, two per A6600 box. The -am1-w and -am2-w rows of each box
            // share an SdhName and differ in SrcPortID, AMID and path lists. SdhID is lower-case,
            // while SrcBoxID uses the upper-case BoxID inserted above. DestBoxID, DestSlotID and
            // DestPortID are left empty, and only the vector lists carry the route. FootStep is
            // the only unquoted value; the others, including numbers like '150000', are passed as
            // text.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--	SDH通道表
					INSERT INTO [Sdh](SdhID,SdhName,FootStep,Level,AMID,FiberSys,Direction,SrcBoxID,SrcSlotID,SrcPortID,DestBoxID,DestSlotID,DestPortID,
					VectorBoxList,VectorSlotList,VectorPortList,BaseSdhID,BusinessType,BusinessNum,CIR,CBS,EIR,EBS,RequestBW,OpUserID,OpLastDataTime) 
						
						VALUES
		  ('a6600-1-1-am1-w',
		  'a6600-1(tester)第一内环tester-am1第一(r0)diyi-VC12(1829)',
		  5,
		  '3',
		  '1',
		  '1',
		  'r2l',
		  'A6600-1',
		  '4',
		  '1',
		  '',
		  '',
		  '',
		  'A9407-1,4,1#A9407-1,5,7#A9407-1,1,5',
		  '11,1,13',
		  'AM1,1,25',
		  '',
		  '',
		  '',
		  '0',
		  '150000',
		  '150000',
		  '150',
		  '',
		  '100001',
		  '2012-08-16 16:19:47'),
		  ('a6600-1-1-am2-w',
		  'a6600-1(tester)第一内环tester-am1第一(r0)diyi-VC12(1829)',
		  5,
		  '3',
		  '1',
		  '1',
		  'r2l',
		  'A6600-1',
		  '4',
		  '2',
		  '',
		  '',
		  '',
		  'A9407-1,4,2#A9407-1,5,8#A9407-1,1,6',
		  '11,2,13',
		  'AM2,0,25',
		  '',
		  '',
		  '',
		  '0',
		  '150000',
		  '150000',
		  '150',
		  '',
		  '100001',
		  '2012-08-16 16:19:47'),
		  ('a6600-2-1-am1-w',
		  'a6600-2(tester)第一内环tester-am1第一(r1)diyi-VC12(1828)',
		  5,
		  '3',
		  '1',
		  '1',
		  'r2l',
		  'A6600-2',
		  '3',
		  '1',
		  '',
		  '',
		  '',
		  'A9407-1,3,1#A9407-1,5,3',
		  '11,1,11',
		  'AM1,1,23',
		  '',
		  '',
		  '',
		  '0',
		  '150000',
		  '150000',
		  '150',
		  '',
		  '100001',
		  '2012-08-16 16:19:47'),
		  ('a6600-2-1-am2-w',
		  'a6600-2(tester)第一内环tester-am1第一(r1)diyi-VC12(1828)',
		  5,
		  '3',
		  '1',
		  '1',
		  'r2l',
		  'A6600-2',
		  '3',
		  '2',
		  '',
		  '',
		  '',
		  'A9407-1,3,3',
		  '11,2,12',
		  'AM2,0,23',
		  '',
		  '',
		  '',
		  '0',
		  '150000',
		  '150000',
		  '150',
		  '',
		  '100001',
		  '2012-08-16 16:19:47'),
		  ('a6600-3-1-am1-w',
		  'a6600-3(tester)第一内环tester-am1第一(r2)diyi-VC12(1827)',
		  5,
		  '3',
		  '1',
		  '1',
		  'r2l',
		  'A6600-3',
		  '3',
		  '1',
		  '',
		  '',
		  '',
		  'A9407-1,2,1',
		  '11,1,9',
		  'AM1,1,21',
		  '',
		  '',
		  '',
		  '0',
		  '150000',
		  '150000',
		  '150',
		  '',
		  '100001',
		  '2012-08-16 16:19:47'),
		  ('a6600-3-1-am2-w',
		  'a6600-3(tester)第一内环tester-am1第一(r2)diyi-VC12(1827)',
		  5,
		  '3',
		  '1',
		  '1',
		  'r2l',
		  'A6600-3',
		  '3',
		  '2',
		  '',
		  '',
		  '',
		  'A9407-1,2,2',
		  '11,2,9',
		  'AM2,0,21',
		  '',
		  '',
		  '',
		  '0',
		  '150000',
		  '150000',
		  '150',
		  '',
		  '100001',
		  '2012-08-16 16:19:47')
				");

            // Adds two Resource rows. Row '005' points to Common/CommonDiagnosis.aspx with
            // ViewType '2'. Row '099' points to ProTopology/ProTopology.aspx with ViewType '0',
            // and the edition branch at the end may overwrite that value. Each VALUES tuple
            // carries 25 entries matched by position to the column list.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--
				INSERT INTO [Resource](ResId, ResType, OrgId, ResName, Summary, AddinId, NId, RootUrl, BusUrl, BusParam, BusPageAction, 
				Wizard, Template, CreateTime, Sn, PId, ViewType, ImageMiddle, ImageBig, OpGrade, BelongOrgId, VisitControl, 
				BelongUserId, OpUserId, OpLastDateTime)
				VALUES(	'005','S14','Core','诊断API','SNMP+Ping诊断', 'Common', '001','Common/CommonDiagnosis.aspx',
				'0001','isModal=false&pageAction=cal&busType=SDH','1','0','0','2011-09-27 00:00:00','120','0','2','0','0','0',
				'Core','0','10000','100001','2009-01-01 00:00:00'),
				(		'099','S05','Core','网络','<br/><br/>网络拓扑，业务运行情况，以及人机交互图形视图',
				'ProTopology','004','ProTopology/ProTopology.aspx','0030','','1','InterspedentVUWizard','1','2009-09-07 17:35:59','30','0','0',
				 '','','0','Core','0','10000','100001','2012-12-12 16:23:57')
");

            // The LinkURL 'Common/CommonDiagnosis' is the RootUrl of Resource '005' without its
            // '.aspx' suffix.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--系统菜单表
					INSERT INTO [SystemMenus](MenuId,MenuName,PMenuId,GroupId,LinkURL,Notes,DataSource,OpUserId,OpLastDateTime) VALUES
											('SNMPDiagnosis','诊断','SNetworkManagement','0','Common/CommonDiagnosis',
											'SNMPDiagnosis','0','10002','2012-11-21 14:49:23')");
            // PCId and SCId are quoted, so these columns receive the four-character text NULL
            // rather than a database null.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--权限控制项
				INSERT INTO [RightControlItems](RCId, ItemType, ItemName, PCId, SCId, SV, OpUserId, OpLastDateTime)
				VALUES	('INFO','2','信息管理','NULL','NULL','int','10000','2009-01-01 00:00:00')");

            // Grants user '10000' OpRight '1' on RCId 'INFO'. It relies on the 'INFO' control item
            // appended just above and the user row appended first.
            HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--授权
										INSERT INTO [RCPowers](UserId,RCId,OpRight,OpUserId,OpLastDateTime)
										VALUES('10000','INFO','1','10000','2009-01-01 00:00:00')");
            // Trim lets surrounding whitespace in the edition name still match; any other edition
            // skips the branch and leaves Resource '099' at ViewType '0'.
            if (EditionName.Trim().Equals(WELRENIX.Edition.LightTour))//观光版的特殊处理
            {
                // Default wizard type for LightTour when VersionOld is anything other than
                // Advanced.
                string WizType = "1";
                // VersionOld is a class member, not an argument, so its value must be set before
                // PresetData is called for this check to pick '2'.
                if (VersionOld.Equals(WELRENIX.Edition.Advanced))//观光版的高级版
                {
                    // Worked case: EditionName LightTour and VersionOld Advanced produce UPDATE
                    // [Resource] SET ViewType='2' WHERE ResId='099'.
                    WizType = "2";
                }
                // Only the literals "1" or "2" are concatenated into this statement. It is
                // appended after the Resource INSERT, so at execution time row '099' already
                // exists for the WHERE clause to match.
                HelpDAL.AppendScriptStrBuilder(ScriptStrBuilder, @"--观光版向导类型
				UPDATE [Resource] SET ViewType='" + WizType + @"' WHERE ResId='099'");
            }
            // The whole accumulated script is executed in this one call; nothing reaches the
            // database before this point.
            DBUtility.DbHelperSQL.ExecuteSqlByTime(ScriptStrBuilder.ToString());
            // The caller gets true whenever no exception escapes ExecuteSqlByTime.
            return true;
        }
    }
}
