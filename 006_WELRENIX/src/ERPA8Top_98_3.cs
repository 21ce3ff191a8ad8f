/*
 * Builds SQL install scripts for a long list of tables, runs them as one batch, and returns a
 * Boolean from a single column check, as one method of the partial class ERPA8Top_98_3.
 * Initial_SQLTableInstallData fills an array slot by slot, first from this object's own
 * funSQLTableInstallData and then from 164 member fields, each given the same InstallData
 * instance, so every script is built from one set of settings. The filled array goes to
 * WLTBOXCreateDataBase.fun_UnionScript, and the string it returns is executed through SQLServerDb
 * with SqlStr. Every script is generated before anything is executed, and the column check runs
 * only after execution returns.
 */
using System;
using System.Data.SqlClient;
using System.EnterpriseServices;
using System.Windows.Forms;
using ClassLibraryMD.SimpleHelper;
using ClassLibraryMD;
using ClassLibraryMD.SimpleDB;
using ClassLibraryMD.SimpleXml;
using ClassLibraryMD.SimpleJson;
using WareHouseFinancialSoft.DataSets;
using DBUtility;
using WLTDALSQLServerUtility;
 
namespace WELRENIX
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
              
        /// <summary>
        /// SqlStr is never read or changed here; it is passed as it is to both SQLServerDb calls at
        /// the end. The Boolean result does not come from the execution step. It comes only from
        /// the final column lookup, so true tells the caller only that the AUTHORIZATIONTYPE column
        /// was found after the batch ran. Any exception from a generator, the union step or the
        /// execution step reaches the caller instead of a result.
        /// </summary>
        public Boolean Initial_SQLTableInstallData(string SqlStr,Initial_SQLTableInstallData InstallData)
        {
            // A null InstallData is replaced with the default settings, so
            // callers may pass null. The table-name check at the end reads
            // InstallData.Data_PeojectName, so it needs a non-null value from here on.
            if (InstallData==null)
            {
                // C# passes the parameter reference by value, so this reassignment changes only
                // the local copy. A caller that passed null still holds null afterward, and the
                // defaults apply only inside this call.
                InstallData = new Initial_SQLTableInstallData();
            }
            // The array has 166 slots, indices 0 to 165. Every write uses the form n+1 with n from
            // 0 to 164, so the first slot written is 1, which takes this object's own script. Slot
            // 0 is not assigned in this method and still holds its default null when the array is
            // handed on. Adding a generator means raising 165 as well as adding a line; otherwise
            // the new index n+1 falls outside the array and throws IndexOutOfRangeException.
            string[] dataPeojectScripts = new string[1+165];
            //设置EA_Customer的安装脚本
            dataPeojectScripts[0+1] = this.funSQLTableInstallData(InstallData);
            //设置EA_Users的安装脚本
            dataPeojectScripts[1+1] = this._ea_users_108_108.funSQLTableInstallData(InstallData);
            //设置EA_PersonalArchivesInformation的安装脚本
            dataPeojectScripts[2+1] = this._ea_personalarchivesinformation_133_133.funSQLTableInstallData(InstallData);
            //设置EA_PersonalArchivesDynamicAttributes的安装脚本
            dataPeojectScripts[3+1] = this._ea_personalarchivesdynamicattributes_14_14.funSQLTableInstallData(InstallData);
            //设置EA_PersonalArchivesDynamicAttributeValues_128100的安装脚本
            dataPeojectScripts[4+1] = this._ea_personalarchivesdynamicattributevalues_128100_6_6.funSQLTableInstallData(InstallData);
            //设置EA_PersonalDocumentManagement的安装脚本
            dataPeojectScripts[5+1] = this._ea_personaldocumentmanagement_19_19.funSQLTableInstallData(InstallData);
            //设置EA_CompanyArchivesInformation的安装脚本
            dataPeojectScripts[6+1] = this._ea_companyarchivesinformation_81_81.funSQLTableInstallData(InstallData);
            //设置EA_CompanyArchivesDynamicAttributes的安装脚本
            dataPeojectScripts[7+1] = this._ea_companyarchivesdynamicattributes_14_14.funSQLTableInstallData(InstallData);
            //设置EA_CompanyArchivesDynamicAttributeValues_81281的安装脚本
            dataPeojectScripts[8+1] = this._ea_companyarchivesdynamicattributevalues_81281_6_6.funSQLTableInstallData(InstallData);
            //设置EA_CompanyDocumentManagement的安装脚本
            dataPeojectScripts[9+1] = this._ea_companydocumentmanagement_19_19.funSQLTableInstallData(InstallData);
            //设置EA_ProductArchivesInformation的安装脚本
            dataPeojectScripts[10+1] = this._ea_productarchivesinformation_146_146.funSQLTableInstallData(InstallData);
            //设置EA_EAFocusOnInformation的安装脚本
            dataPeojectScripts[11+1] = this._ea_eafocusoninformation_13_13.funSQLTableInstallData(InstallData);
            // The number in each field name is not the array index: _34_ lands in slot 13, because
            // 12+1 is 13. Slots are set only by the index written on each line. Inserting an entry
            // in the middle therefore means renumbering every later index by hand, or one entry
            // overwrites another and a slot stays null.
            dataPeojectScripts[12+1] = this._34_ea_eaoasystemconfiguration_14_14.funSQLTableInstallData(InstallData);
            dataPeojectScripts[13+1] = this._35_ea_eaoawarningmessagerules_18_18.funSQLTableInstallData(InstallData);
            dataPeojectScripts[14+1] = this._36_ea_eaoasystemmessage_10_10.funSQLTableInstallData(InstallData);
            dataPeojectScripts[15+1] = this._37_ea_readstatisticRecordsinformation_13_13.funSQLTableInstallData(InstallData);
            dataPeojectScripts[16+1] = this._38_ea_eaoamessagesinformation_22_22.funSQLTableInstallData(InstallData);
            dataPeojectScripts[17+1] = this._39_ea_schedulinginformation_28_28.funSQLTableInstallData(InstallData);
            dataPeojectScripts[18+1] = this._40_ea_schedulingemployeeinformation_27_27.funSQLTableInstallData(InstallData);
            dataPeojectScripts[19+1] = this._41_ea_rolesarchivesinformation_12_12.funSQLTableInstallData(InstallData);
            dataPeojectScripts[20+1] = this._42_ea_authorityinformation_12_12.funSQLTableInstallData(InstallData);
            dataPeojectScripts[21+1] = this._43_ea_authorizationsettinginformation_11_11.funSQLTableInstallData(InstallData);
            dataPeojectScripts[22+1] = this._44_ea_datacompilebackupssettinginformation_11_11.funSQLTableInstallData(InstallData);
            dataPeojectScripts[23+1] = this._45_ea_systemlogrecordinformation_9_9.funSQLTableInstallData(InstallData);
            dataPeojectScripts[24+1] = this._46_ea_predefinedsettinginformation_8_8.funSQLTableInstallData(InstallData);
            dataPeojectScripts[25+1] = this._47_ea_sqlremotecommandsinformation_24_24.funSQLTableInstallData(InstallData);
            dataPeojectScripts[26+1] = this._48_ea_remotedevice_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[27+1] = this._49_ea_usagerecords_91_91.funSQLTableInstallData(InstallData);
            dataPeojectScripts[28+1] = this._50_ea_databasefieldcomparetime_10_10.funSQLTableInstallData(InstallData);
            dataPeojectScripts[29+1] = this._51_ea_onlineusers_10_10.funSQLTableInstallData(InstallData);
            dataPeojectScripts[30+1] = this._52_ea_locations_28_28.funSQLTableInstallData(InstallData);
            dataPeojectScripts[31+1] = this._53_ea_photopaper_30_30.funSQLTableInstallData(InstallData);
            dataPeojectScripts[32+1] = this._54_ea_photopaperfile_15_15.funSQLTableInstallData(InstallData);
            dataPeojectScripts[33+1] = this._55_ea_photographcompany_25_25.funSQLTableInstallData(InstallData);
            dataPeojectScripts[34+1] = this._56_ea_printpaper_23_23.funSQLTableInstallData(InstallData);
            dataPeojectScripts[35+1] = this._57_ea_printpaperfile_15_15.funSQLTableInstallData(InstallData);
            dataPeojectScripts[36+1] = this._58_ea_board_21_21.funSQLTableInstallData(InstallData);
            dataPeojectScripts[37+1] = this._59_ea_board_file_16_16.funSQLTableInstallData(InstallData);
            dataPeojectScripts[38+1] = this._60_ea_corporate_19_19.funSQLTableInstallData(InstallData);
            // _61_ea_accountsdata_71_71 fills slot 40 and is the first of several accountsdata
            // fields in this list. Each is a separate field with its own call and slot, and none
            // replaces another in the array.
            dataPeojectScripts[39+1] = this._61_ea_accountsdata_71_71.funSQLTableInstallData(InstallData);
            dataPeojectScripts[40+1] = this._62_ea_vip_105_105.funSQLTableInstallData(InstallData);
            dataPeojectScripts[41+1] = this._63_ea_vip_archived_111_111.funSQLTableInstallData(InstallData);
            dataPeojectScripts[42+1] = this._64_ea_vipobjectarchivedmatching_37_37.funSQLTableInstallData(InstallData);
            dataPeojectScripts[43+1] = this._65_ea_order_87_87.funSQLTableInstallData(InstallData);
            dataPeojectScripts[44+1] = this._66_ea_ordersub_113_113.funSQLTableInstallData(InstallData);
            dataPeojectScripts[45+1] = this._67_ea_orderstatus_11_11.funSQLTableInstallData(InstallData);
            // The prefixes jump from 67 to 69 here while the slots stay contiguous, 46 then 47.
            // Gaps in the field numbering never leave gaps in the array.
            dataPeojectScripts[46+1] = this._69_ea_product_45_45.funSQLTableInstallData(InstallData);
            dataPeojectScripts[47+1] = this._70_ea_productpromotionalvideo_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[48+1] = this._71_ea_productpromotionalpicture_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[49+1] = this._72_ea_productstatus_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[50+1] = this._73_ea_productform_36_36.funSQLTableInstallData(InstallData);
            dataPeojectScripts[51+1] = this._74_ea_productallocation_15_15.funSQLTableInstallData(InstallData);
            dataPeojectScripts[52+1] = this._75_ea_productcloudaddress_5_5.funSQLTableInstallData(InstallData);
            dataPeojectScripts[53+1] = this._76_ea_productunittype_10_10.funSQLTableInstallData(InstallData);
            dataPeojectScripts[54+1] = this._77_ea_productsubplatform_16_16.funSQLTableInstallData(InstallData);
            dataPeojectScripts[55+1] = this._78_ea_odldatabasefolder_15_15.funSQLTableInstallData(InstallData);
            dataPeojectScripts[56+1] = this._79_ea_odldatabaseoperationprocess_11_11.funSQLTableInstallData(InstallData);
            dataPeojectScripts[57+1] = this._80_ea_surveyindexobject_14_14.funSQLTableInstallData(InstallData);
            dataPeojectScripts[58+1] = this._81_ea_surveychart_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[59+1] = this._85_ea_dynamicoperationindexform_29_29.funSQLTableInstallData(InstallData);
            dataPeojectScripts[60+1] = this._86_ea_dynamicoperationindexformattribute_22_22.funSQLTableInstallData(InstallData);
            dataPeojectScripts[61+1] = this._87_ea_dynamicoperationindexformattributevalues_18_18.funSQLTableInstallData(InstallData);
            dataPeojectScripts[62+1] = this._88_ea_employeeauthorizationdata_13_13.funSQLTableInstallData(InstallData);
            // The same happens again: _88_ is in slot 63 and _91_ in slot 64, because only the
            // written index decides where a script sits.
            dataPeojectScripts[63+1] = this._91_ea_generateid_13_13.funSQLTableInstallData(InstallData);
            dataPeojectScripts[64+1] = this._92_ea_systemtablecusttomizeinformation_13_13.funSQLTableInstallData(InstallData);
            dataPeojectScripts[65+1] = this._93_ea_tableoperationrecords_17_17.funSQLTableInstallData(InstallData);
            dataPeojectScripts[66+1] = this._94_ea_config_9_9.funSQLTableInstallData(InstallData);
            dataPeojectScripts[67+1] = this._95_v_pkgm_satname_moduleinform_5_5.funSQLTableInstallData(InstallData);
            dataPeojectScripts[68+1] = this._96_ea_supporttemplate_22_22.funSQLTableInstallData(InstallData);
            dataPeojectScripts[69+1] = this._97_ea_supporttemplateconfig_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[70+1] = this._98_ea_supporttemplateparameters_10_10.funSQLTableInstallData(InstallData);
            dataPeojectScripts[71+1] = this._99_ea_supportagreement_13_13.funSQLTableInstallData(InstallData);
            dataPeojectScripts[72+1] = this._100_ea_supportprotocolparameters_8_8.funSQLTableInstallData(InstallData);
            dataPeojectScripts[73+1] = this._101_ea_addressbook_41_41.funSQLTableInstallData(InstallData);
            dataPeojectScripts[74+1] = this._102_ea_weekdiary_28_28.funSQLTableInstallData(InstallData);
            dataPeojectScripts[75+1] = this._103_ea_dynamicformconfigurationinformation_24_24.funSQLTableInstallData(InstallData);
            dataPeojectScripts[76+1] = this._104_ea_dynamicformconfigurationdetail_23_23.funSQLTableInstallData(InstallData);
            // Slot 78 holds _110_ea_employeeinformation_147_147. The employeeinformation fields
            // _177_ and _190_ further down take slots 126 and 137 and are called independently of
            // this one.
            dataPeojectScripts[77+1] = this._110_ea_employeeinformation_147_147.funSQLTableInstallData(InstallData);
            dataPeojectScripts[78+1] = this._111_ea_approvalprocesssettings_8_8.funSQLTableInstallData(InstallData);
            dataPeojectScripts[79+1] = this._112_ea_approvalprocessconfiguration_17_17.funSQLTableInstallData(InstallData);
            dataPeojectScripts[80+1] = this._113_ea_approvalconfigurationreview_9_9.funSQLTableInstallData(InstallData);
            dataPeojectScripts[81+1] = this._114_ea_approvalconfigurationrecords_22_22.funSQLTableInstallData(InstallData);
            dataPeojectScripts[82+1] = this._115_ea_businesstargetrecord_23_23.funSQLTableInstallData(InstallData);
            dataPeojectScripts[83+1] = this._116_ea_remotedatabasesynchronization_31_31.funSQLTableInstallData(InstallData);
            dataPeojectScripts[84+1] = this._117_ea_soldproduct_39_39.funSQLTableInstallData(InstallData);
            dataPeojectScripts[85+1] = this._119_ea_approvalprocessconfigurationinitiation_27_27.funSQLTableInstallData(InstallData);
            // These two fields have no leading number but follow the same pattern. They fill slots
            // 87 and 88 with what their funSQLTableInstallData returns for the shared InstallData.
            dataPeojectScripts[86+1] = this._divisionofauthority_separatepermissions_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[87+1] = this._existconditionsreturnbackups_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[88+1] = this._130_v_cs_rescan_5_5.funSQLTableInstallData(InstallData);
            dataPeojectScripts[89+1] = this._131_ea_studentdentryform_41_41.funSQLTableInstallData(InstallData);
            //设置t_ea_eacrmclientprojectinformationh的安装脚本
            dataPeojectScripts[90+1] = this._132_ea_eacrmclientprojectinformation_23_23.funSQLTableInstallData(InstallData);
            // _134_ takes slot 92, so from here on the prefix numbers and slot numbers are even
            // further apart than before.
            dataPeojectScripts[91+1] = this._134_ea_round_3_3.funSQLTableInstallData(InstallData);
            // _135_ea_personalarchivesinformation_182_182 is a different field from
            // _ea_personalarchivesinformation_133_133. Both scripts are generated and both stay in
            // the array, in slots 93 and 3.
            dataPeojectScripts[92+1] = this._135_ea_personalarchivesinformation_182_182.funSQLTableInstallData(InstallData);
            dataPeojectScripts[93+1] = this._136_ea_personalarchivesdynamicattributes_14_14.funSQLTableInstallData(InstallData);
            dataPeojectScripts[94+1] = this._137_ea_personalarchivesdynamicattributevalues_182100_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[95+1] = this._138_ea_personaldocumentmanagement_25_25.funSQLTableInstallData(InstallData);
            dataPeojectScripts[96+1] = this._139_ea_personaldocumentmanagement_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[97+1] = this._140_ea_companyarchivesinformation_116_116.funSQLTableInstallData(InstallData);
            dataPeojectScripts[98+1] = this._141_ea_companyarchivesdynamicattributes_14_14.funSQLTableInstallData(InstallData);
            dataPeojectScripts[99+1] = this._142_ea_companyarchivesdynamicattributevalues_116100_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[100+1] = this._143_ea_companydocumentmanagement_25_25.funSQLTableInstallData(InstallData);
            dataPeojectScripts[101+1] = this._144_ea_companydocumentmanagement_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[102+1] = this._145_ea_productarchivesinformation_181_181.funSQLTableInstallData(InstallData);
            // _148_ takes slot 104. The prefixes skip 146 and 147 here without leaving a gap in
            // the array.
            dataPeojectScripts[103+1] = this._148_ea_eacrmclientprojectdetailedinformation_38_38.funSQLTableInstallData(InstallData);
            dataPeojectScripts[104+1] = this._149_ea_offer_49_49.funSQLTableInstallData(InstallData);
            dataPeojectScripts[105+1] = this._150_ea_offer_file_45_45.funSQLTableInstallData(InstallData);
            dataPeojectScripts[106+1] = this._151_ea_offer_version_18_18.funSQLTableInstallData(InstallData);
            dataPeojectScripts[107+1] = this._153_ea_sendmail_33_33.funSQLTableInstallData(InstallData);
            dataPeojectScripts[108+1] = this._154_ea_contractreview_18_18.funSQLTableInstallData(InstallData);
            dataPeojectScripts[109+1] = this._155_ea_accountsdata_197_197.funSQLTableInstallData(InstallData);
            dataPeojectScripts[110+1] = this._156_ea_leads_201_201.funSQLTableInstallData(InstallData);
            dataPeojectScripts[111+1] = this._157_ea_entrustleads_111_111.funSQLTableInstallData(InstallData);
            dataPeojectScripts[112+1] = this._158_ea_opportunities_159_159.funSQLTableInstallData(InstallData);
            dataPeojectScripts[113+1] = this._159_ea_eacrmstatusconfiguration_11_11.funSQLTableInstallData(InstallData);
            dataPeojectScripts[114+1] = this._161_ea_eacrmpushstatusconfiguration_12_12.funSQLTableInstallData(InstallData);
            dataPeojectScripts[115+1] = this._162_ea_eacrmpushtaskconfiguration_14_14.funSQLTableInstallData(InstallData);
            dataPeojectScripts[116+1] = this._163_ea_eacrmprojectconfiguration_33_33.funSQLTableInstallData(InstallData);
            dataPeojectScripts[117+1] = this._164_ea_approvalprocessconfigurationinitiation_38_38.funSQLTableInstallData(InstallData);
            // Three accountsdata fields come in a row here: _166_, _167_ and _171_ in slots 119,
            // 120 and 121. They follow _155_ in slot 110 and come before _182_ and _187_ in slots
            // 130 and 135, and all of them are called independently.
            dataPeojectScripts[118+1] = this._166_ea_accountsdata_199_199.funSQLTableInstallData(InstallData);
            dataPeojectScripts[119+1] = this._167_ea_accountsdata_230_230.funSQLTableInstallData(InstallData);
            dataPeojectScripts[120+1] = this._171_ea_accountsdata_126_126.funSQLTableInstallData(InstallData);
            dataPeojectScripts[121+1] = this._172_ea_eacrmcompetitionform_33_33.funSQLTableInstallData(InstallData);
            // _173_ea_viewquerymerge_6_6 in slot 123 and _186_ea_viewquerymerge_9_9 in slot 134
            // are likewise two separate generators, and both scripts are kept.
            dataPeojectScripts[122+1] = this._173_ea_viewquerymerge_6_6.funSQLTableInstallData(InstallData);
            dataPeojectScripts[123+1] = this._175_ea_eacrmschedulinginformation_20_20.funSQLTableInstallData(InstallData);
            dataPeojectScripts[124+1] = this._176_ea_eacrmschedulingemployeeinformation_19_19.funSQLTableInstallData(InstallData);
            dataPeojectScripts[125+1] = this._177_ea_employeeinformation_154_154.funSQLTableInstallData(InstallData);
            dataPeojectScripts[126+1] = this._178_ea_eacrmmailsfrom_14_14.funSQLTableInstallData(InstallData);
            dataPeojectScripts[127+1] = this._179_ea_eacrmmailrelation_12_12.funSQLTableInstallData(InstallData);
            dataPeojectScripts[128+1] = this._180_ea_user_rules_9_9.funSQLTableInstallData(InstallData);
            dataPeojectScripts[129+1] = this._182_ea_accountsdata_205_205.funSQLTableInstallData(InstallData);
            dataPeojectScripts[130+1] = this._183_ea_tags_7_7.funSQLTableInstallData(InstallData);
            dataPeojectScripts[131+1] = this._184_ea_eactagslibrary_11_11.funSQLTableInstallData(InstallData);
            dataPeojectScripts[132+1] = this._185_ea_eactags_9_9.funSQLTableInstallData(InstallData);
            dataPeojectScripts[133+1] = this._186_ea_viewquerymerge_9_9.funSQLTableInstallData(InstallData);
            dataPeojectScripts[134+1] = this._187_ea_accountsdata_211_211.funSQLTableInstallData(InstallData);
            // _188_ea_contractorinformation_56_56 in slot 136 is the first of the
            // contractorinformation fields. The rest of the list mixes them with materialpurchase,
            // bidsremindersimulation, blacklistinformation and other fields, and each field,
            // whatever its base name, gets its own call and slot.
            dataPeojectScripts[135+1] = this._188_ea_contractorinformation_56_56.funSQLTableInstallData(InstallData);
            dataPeojectScripts[136+1] = this._190_ea_employeeinformation_156_156.funSQLTableInstallData(InstallData);
            dataPeojectScripts[137+1] = this._195_ea_personaldocumentmanagement_28_28.funSQLTableInstallData(InstallData);
            dataPeojectScripts[138+1] = this._196_ea_companydocumentmanagement_28_28.funSQLTableInstallData(InstallData);
            dataPeojectScripts[139+1] = this._197_ea_contractorinformation_59_59.funSQLTableInstallData(InstallData);
            dataPeojectScripts[140+1] = this._198_ea_procurementcontractor_33_33.funSQLTableInstallData(InstallData);
            dataPeojectScripts[141+1] = this._199_ea_contractorinformation_62_62.funSQLTableInstallData(InstallData);
            // _200_ and _201_ea_materialpurchase take slots 143 and 144, and _205_ later takes
            // slot 148, each with its own call.
            dataPeojectScripts[142+1] = this._200_ea_materialpurchase_56_56.funSQLTableInstallData(InstallData);
            dataPeojectScripts[143+1] = this._201_ea_materialpurchase_46_46.funSQLTableInstallData(InstallData);
            dataPeojectScripts[144+1] = this._202_ea_contractorinformation_65_65.funSQLTableInstallData(InstallData);
            dataPeojectScripts[145+1] = this._203_ea_contractorinformation_67_67.funSQLTableInstallData(InstallData);
            dataPeojectScripts[146+1] = this._204_ea_contractorinformation_70_70.funSQLTableInstallData(InstallData);
            dataPeojectScripts[147+1] = this._205_ea_materialpurchase_49_49.funSQLTableInstallData(InstallData);
            dataPeojectScripts[148+1] = this._206_ea_contractorinformation_76_76.funSQLTableInstallData(InstallData);
            dataPeojectScripts[149+1] = this._207_ea_contractorinformation_80_80.funSQLTableInstallData(InstallData);
            dataPeojectScripts[150+1] = this._208_ea_providerinformation_55_55.funSQLTableInstallData(InstallData);
            dataPeojectScripts[151+1] = this._209_ea_contractorinformation_82_82.funSQLTableInstallData(InstallData);
            // _210_ea_bidsremindersimulation takes slot 153, and _213_ takes slot 156 three lines
            // further on.
            dataPeojectScripts[152+1] = this._210_ea_bidsremindersimulation_24_24.funSQLTableInstallData(InstallData);
            dataPeojectScripts[153+1] = this._211_ea_contractorinformation_86_86.funSQLTableInstallData(InstallData);
            dataPeojectScripts[154+1] = this._212_ea_contractorinformation_89_89.funSQLTableInstallData(InstallData);
            dataPeojectScripts[155+1] = this._213_ea_bidsremindersimulation_27_27.funSQLTableInstallData(InstallData);
            dataPeojectScripts[156+1] = this._214_ea_contractorinformation_92_92.funSQLTableInstallData(InstallData);
            // _215_ea_blacklistinformation takes slot 158, and _219_ later takes slot 161.
            dataPeojectScripts[157+1] = this._215_ea_blacklistinformation_26_26.funSQLTableInstallData(InstallData);
            dataPeojectScripts[158+1] = this._216_ea_contractorinformation_95_95.funSQLTableInstallData(InstallData);
            dataPeojectScripts[159+1] = this._217_ea_contractorinformation_97_97.funSQLTableInstallData(InstallData);
            dataPeojectScripts[160+1] = this._219_ea_blacklistinformation_29_29.funSQLTableInstallData(InstallData);
            dataPeojectScripts[161+1] = this._220_ea_contractorinformation_100_100.funSQLTableInstallData(InstallData);
            dataPeojectScripts[162+1] = this._221_ea_contractorinformation_102_102.funSQLTableInstallData(InstallData);
            dataPeojectScripts[163+1] = this._222_ea_mailsettings_24_24.funSQLTableInstallData(InstallData);
            // This last entry writes index 165, the final slot of the 166-slot array. A line added
            // after it would need index 166 and a larger array size at the top.
            dataPeojectScripts[164+1] = this._223_ea_recipientbag_15_15.funSQLTableInstallData(InstallData);

            // This line runs only after every generator above has returned. An exception from any
            // funSQLTableInstallData leaves the method before fun_UnionScript is reached, so
            // nothing is executed. The array handed over has slot 0 unassigned and slots 1 to 165
            // in list order, and fun_UnionScript receives the scripts in that order.
            string sJoinScripts = WLTBOXCreateDataBase.fun_UnionScript(dataPeojectScripts);

            // The string returned by fun_UnionScript is executed with SqlStr. Any value this call
            // returns is not kept, so the method's outcome depends only on the column check that
            // follows. If this call throws, the exception leaves the method and the check is never
            // made.
            WLTDALSQLServerUtility.SQLServerDb.funSQL执行Script(sJoinScripts,SqlStr);

            // The table name is the project name followed by "_EA_APPROVALPROCESSCONFIGURATION".
            // For example, a project named "P1" is checked as
            // "P1_EA_APPROVALPROCESSCONFIGURATION", column AUTHORIZATIONTYPE.
            return SQLServerDb.funSQL检查表字段是否存在(InstallData.Data_PeojectName + "_EA_APPROVALPROCESSCONFIGURATION", "AUTHORIZATIONTYPE", SqlStr);
        }
      
    }

}
