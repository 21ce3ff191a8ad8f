/*
 * Generates CREATE TABLE scripts for business tables, each named as the project value from the
 * install data, an underscore and a fixed table name. The partial class has one method for the
 * customer table and many EATableScript instances as readonly fields, each bound to one table name
 * when the owner is constructed. EATableScript stores only that name and builds its script on
 * every call from the install data passed in, so nothing is cached. Every script declares an ID
 * nvarchar(50) column, and one exact table name gets one more column.
 */
namespace WELRENIX
{
    internal partial class ERPA8Top_98_3
    {
        #region 各表安装脚本
        /// <summary>
        /// EA_Customer 表的安装脚本
        /// </summary>
        public string funSQLTableInstallData(Initial_SQLTableInstallData InstallData)
        {
            // A new EATableScript is created on each call instead of using a stored one. Repeated
            // calls allocate again but return the same text for the same install data: with
            // project value "HR" the result is "CREATE TABLE [HR_EA_CUSTOMER]([ID]
            // nvarchar(50));".
            return new EATableScript("EA_CUSTOMER").funSQLTableInstallData(InstallData);
        }

        /// <summary>
        /// These initializers run when an ERPA8Top_98_3 is constructed, in the written order and
        /// before any constructor body, and each instance gets its own EATableScript objects. With
        /// project value "CRM" this one yields "CREATE TABLE [CRM_EA_USERS]([ID] nvarchar(50));".
        /// </summary>
        private readonly EATableScript _ea_users_108_108 = new EATableScript("EA_USERS");
        /// <summary>
        /// Digits in a field name never reach the script; only the constructor argument does. This
        /// field and the later one bound to EA_PERSONALARCHIVESINFORMATION therefore produce
        /// identical text for the same install data.
        /// </summary>
        private readonly EATableScript _ea_personalarchivesinformation_133_133 = new EATableScript("EA_PERSONALARCHIVESINFORMATION");
        private readonly EATableScript _ea_personalarchivesdynamicattributes_14_14 = new EATableScript("EA_PERSONALARCHIVESDYNAMICATTRIBUTES");
        /// <summary>
        /// The numeric tail belongs to the table name and is kept as written. With project "P" this
        /// targets [P_EA_PERSONALARCHIVESDYNAMICATTRIBUTEVALUES_128100], a different table from the
        /// _182100 name bound further down.
        /// </summary>
        private readonly EATableScript _ea_personalarchivesdynamicattributevalues_128100_6_6 = new EATableScript("EA_PERSONALARCHIVESDYNAMICATTRIBUTEVALUES_128100");
        private readonly EATableScript _ea_personaldocumentmanagement_19_19 = new EATableScript("EA_PERSONALDOCUMENTMANAGEMENT");
        private readonly EATableScript _ea_companyarchivesinformation_81_81 = new EATableScript("EA_COMPANYARCHIVESINFORMATION");
        private readonly EATableScript _ea_companyarchivesdynamicattributes_14_14 = new EATableScript("EA_COMPANYARCHIVESDYNAMICATTRIBUTES");
        /// <summary>
        /// In the same way, _81281 here and _116100 later are two distinct company attribute value
        /// tables, so their scripts differ even under one project value.
        /// </summary>
        private readonly EATableScript _ea_companyarchivesdynamicattributevalues_81281_6_6 = new EATableScript("EA_COMPANYARCHIVESDYNAMICATTRIBUTEVALUES_81281");
        private readonly EATableScript _ea_companydocumentmanagement_19_19 = new EATableScript("EA_COMPANYDOCUMENTMANAGEMENT");
        private readonly EATableScript _ea_productarchivesinformation_146_146 = new EATableScript("EA_PRODUCTARCHIVESINFORMATION");
        private readonly EATableScript _ea_eafocusoninformation_13_13 = new EATableScript("EA_EAFOCUSONINFORMATION");
        /// <summary>
        /// From here on, field names carry a number after the leading underscore, but the script
        /// still uses only the string argument, here giving [P_EA_EAOASYSTEMCONFIGURATION].
        /// </summary>
        private readonly EATableScript _34_ea_eaoasystemconfiguration_14_14 = new EATableScript("EA_EAOASYSTEMCONFIGURATION");
        private readonly EATableScript _35_ea_eaoawarningmessagerules_18_18 = new EATableScript("EA_EAOAWARNINGMESSAGERULES");
        private readonly EATableScript _36_ea_eaoasystemmessage_10_10 = new EATableScript("EA_EAOASYSTEMMESSAGE");
        private readonly EATableScript _37_ea_readstatisticRecordsinformation_13_13 = new EATableScript("EA_READSTATISTICRECORDSINFORMATION");
        private readonly EATableScript _38_ea_eaoamessagesinformation_22_22 = new EATableScript("EA_EAOAMESSAGESINFORMATION");
        private readonly EATableScript _39_ea_schedulinginformation_28_28 = new EATableScript("EA_SCHEDULINGINFORMATION");
        private readonly EATableScript _40_ea_schedulingemployeeinformation_27_27 = new EATableScript("EA_SCHEDULINGEMPLOYEEINFORMATION");
        private readonly EATableScript _41_ea_rolesarchivesinformation_12_12 = new EATableScript("EA_ROLESARCHIVESINFORMATION");
        private readonly EATableScript _42_ea_authorityinformation_12_12 = new EATableScript("EA_AUTHORITYINFORMATION");
        private readonly EATableScript _43_ea_authorizationsettinginformation_11_11 = new EATableScript("EA_AUTHORIZATIONSETTINGINFORMATION");
        private readonly EATableScript _44_ea_datacompilebackupssettinginformation_11_11 = new EATableScript("EA_DATACOMPILEBACKUPSSETTINGINFORMATION");
        private readonly EATableScript _45_ea_systemlogrecordinformation_9_9 = new EATableScript("EA_SYSTEMLOGRECORDINFORMATION");
        private readonly EATableScript _46_ea_predefinedsettinginformation_8_8 = new EATableScript("EA_PREDEFINEDSETTINGINFORMATION");
        private readonly EATableScript _47_ea_sqlremotecommandsinformation_24_24 = new EATableScript("EA_SQLREMOTECOMMANDSINFORMATION");
        private readonly EATableScript _48_ea_remotedevice_19_19 = new EATableScript("EA_REMOTEDEVICE");
        private readonly EATableScript _49_ea_usagerecords_91_91 = new EATableScript("EA_USAGERECORDS");
        private readonly EATableScript _50_ea_databasefieldcomparetime_10_10 = new EATableScript("EA_DATABASEFIELDCOMPARETIME");
        private readonly EATableScript _51_ea_onlineusers_10_10 = new EATableScript("EA_ONLINEUSERS");
        private readonly EATableScript _52_ea_locations_28_28 = new EATableScript("EA_LOCATIONS");
        private readonly EATableScript _53_ea_photopaper_30_30 = new EATableScript("EA_PHOTOPAPER");
        private readonly EATableScript _54_ea_photopaperfile_15_15 = new EATableScript("EA_PHOTOPAPERFILE");
        private readonly EATableScript _55_ea_photographcompany_25_25 = new EATableScript("EA_PHOTOGRAPHCOMPANY");
        private readonly EATableScript _56_ea_printpaper_23_23 = new EATableScript("EA_PRINTPAPER");
        private readonly EATableScript _57_ea_printpaperfile_15_15 = new EATableScript("EA_PRINTPAPERFILE");
        private readonly EATableScript _58_ea_board_21_21 = new EATableScript("EA_BOARD");
        /// <summary>
        /// Underscores inside a name are kept: [P_EA_BOARD_FILE] from this field and [P_EA_BOARD]
        /// from the previous one are separate names, so the two scripts don't clash.
        /// </summary>
        private readonly EATableScript _59_ea_board_file_16_16 = new EATableScript("EA_BOARD_FILE");
        private readonly EATableScript _60_ea_corporate_19_19 = new EATableScript("EA_CORPORATE");
        /// <summary>
        /// Several later fields are also bound to EA_ACCOUNTSDATA. All of them emit the same
        /// statement for a given project value, so any one of them gives the same result as the
        /// others.
        /// </summary>
        private readonly EATableScript _61_ea_accountsdata_71_71 = new EATableScript("EA_ACCOUNTSDATA");
        private readonly EATableScript _62_ea_vip_105_105 = new EATableScript("EA_VIP");
        private readonly EATableScript _63_ea_vip_archived_111_111 = new EATableScript("EA_VIP_ARCHIVED");
        private readonly EATableScript _64_ea_vipobjectarchivedmatching_37_37 = new EATableScript("EA_VIPOBJECTARCHIVEDMATCHING");
        private readonly EATableScript _65_ea_order_87_87 = new EATableScript("EA_ORDER");
        private readonly EATableScript _66_ea_ordersub_113_113 = new EATableScript("EA_ORDERSUB");
        private readonly EATableScript _67_ea_orderstatus_11_11 = new EATableScript("EA_ORDERSTATUS");
        /// <summary>
        /// EA_PRODUCT and the EA_PRODUCT... tables that follow are separate names. None of them
        /// equals the one special name, so each script holds only the ID column.
        /// </summary>
        private readonly EATableScript _69_ea_product_45_45 = new EATableScript("EA_PRODUCT");
        private readonly EATableScript _70_ea_productpromotionalvideo_6_6 = new EATableScript("EA_PRODUCTPROMOTIONALVIDEO");
        private readonly EATableScript _71_ea_productpromotionalpicture_6_6 = new EATableScript("EA_PRODUCTPROMOTIONALPICTURE");
        private readonly EATableScript _72_ea_productstatus_19_19 = new EATableScript("EA_PRODUCTSTATUS");
        private readonly EATableScript _73_ea_productform_36_36 = new EATableScript("EA_PRODUCTFORM");
        private readonly EATableScript _74_ea_productallocation_15_15 = new EATableScript("EA_PRODUCTALLOCATION");
        private readonly EATableScript _75_ea_productcloudaddress_5_5 = new EATableScript("EA_PRODUCTCLOUDADDRESS");
        private readonly EATableScript _76_ea_productunittype_10_10 = new EATableScript("EA_PRODUCTUNITTYPE");
        private readonly EATableScript _77_ea_productsubplatform_16_16 = new EATableScript("EA_PRODUCTSUBPLATFORM");
        private readonly EATableScript _78_ea_odldatabasefolder_15_15 = new EATableScript("EA_ODLDATABASEFOLDER");
        private readonly EATableScript _79_ea_odldatabaseoperationprocess_11_11 = new EATableScript("EA_ODLDATABASEOPERATIONPROCESS");
        private readonly EATableScript _80_ea_surveyindexobject_14_14 = new EATableScript("EA_SURVEYINDEXOBJECT");
        private readonly EATableScript _81_ea_surveychart_19_19 = new EATableScript("EA_SURVEYCHART");
        /// <summary>
        /// These three dynamic operation index tables each get the single ID column; a longer name
        /// does not change the column list.
        /// </summary>
        private readonly EATableScript _85_ea_dynamicoperationindexform_29_29 = new EATableScript("EA_DYNAMICOPERATIONINDEXFORM");
        private readonly EATableScript _86_ea_dynamicoperationindexformattribute_22_22 = new EATableScript("EA_DYNAMICOPERATIONINDEXFORMATTRIBUTE");
        private readonly EATableScript _87_ea_dynamicoperationindexformattributevalues_18_18 = new EATableScript("EA_DYNAMICOPERATIONINDEXFORMATTRIBUTEVALUES");
        private readonly EATableScript _88_ea_employeeauthorizationdata_13_13 = new EATableScript("EA_EMPLOYEEAUTHORIZATIONDATA");
        private readonly EATableScript _91_ea_generateid_13_13 = new EATableScript("EA_GENERATEID");
        private readonly EATableScript _92_ea_systemtablecusttomizeinformation_13_13 = new EATableScript("EA_SYSTEMTABLECUSTTOMIZEINFORMATION");
        private readonly EATableScript _93_ea_tableoperationrecords_17_17 = new EATableScript("EA_TABLEOPERATIONRECORDS");
        private readonly EATableScript _94_ea_config_9_9 = new EATableScript("EA_CONFIG");
        /// <summary>
        /// Nothing branches on the V_ start of this name, so it gets a CREATE TABLE like the rest:
        /// [P_V_PKGM_SATNAME_MODULEINFORM] under project "P".
        /// </summary>
        private readonly EATableScript _95_v_pkgm_satname_moduleinform_5_5 = new EATableScript("V_PKGM_SATNAME_MODULEINFORM");
        private readonly EATableScript _96_ea_supporttemplate_22_22 = new EATableScript("EA_SUPPORTTEMPLATE");
        private readonly EATableScript _97_ea_supporttemplateconfig_19_19 = new EATableScript("EA_SUPPORTTEMPLATECONFIG");
        private readonly EATableScript _98_ea_supporttemplateparameters_10_10 = new EATableScript("EA_SUPPORTTEMPLATEPARAMETERS");
        private readonly EATableScript _99_ea_supportagreement_13_13 = new EATableScript("EA_SUPPORTAGREEMENT");
        private readonly EATableScript _100_ea_supportprotocolparameters_8_8 = new EATableScript("EA_SUPPORTPROTOCOLPARAMETERS");
        private readonly EATableScript _101_ea_addressbook_41_41 = new EATableScript("EA_ADDRESSBOOK");
        private readonly EATableScript _102_ea_weekdiary_28_28 = new EATableScript("EA_WEEKDIARY");
        private readonly EATableScript _103_ea_dynamicformconfigurationinformation_24_24 = new EATableScript("EA_DYNAMICFORMCONFIGURATIONINFORMATION");
        private readonly EATableScript _104_ea_dynamicformconfigurationdetail_23_23 = new EATableScript("EA_DYNAMICFORMCONFIGURATIONDETAIL");
        private readonly EATableScript _110_ea_employeeinformation_147_147 = new EATableScript("EA_EMPLOYEEINFORMATION");
        /// <summary>
        /// EA_APPROVALPROCESSSETTINGS is not the special name, so its script has the ID column
        /// alone.
        /// </summary>
        private readonly EATableScript _111_ea_approvalprocesssettings_8_8 = new EATableScript("EA_APPROVALPROCESSSETTINGS");
        /// <summary>
        /// This is the only name the check in EATableScript matches: under project "P" the script
        /// is "CREATE TABLE [P_EA_APPROVALPROCESSCONFIGURATION]([ID] nvarchar(50),
        /// [AUTHORIZATIONTYPE] nvarchar(50));".
        /// </summary>
        private readonly EATableScript _112_ea_approvalprocessconfiguration_17_17 = new EATableScript("EA_APPROVALPROCESSCONFIGURATION");
        /// <summary>
        /// This name and the next share the EA_APPROVALCONFIGURATION stem but are not the whole
        /// special name, so neither gets the extra column.
        /// </summary>
        private readonly EATableScript _113_ea_approvalconfigurationreview_9_9 = new EATableScript("EA_APPROVALCONFIGURATIONREVIEW");
        private readonly EATableScript _114_ea_approvalconfigurationrecords_22_22 = new EATableScript("EA_APPROVALCONFIGURATIONRECORDS");
        private readonly EATableScript _115_ea_businesstargetrecord_23_23 = new EATableScript("EA_BUSINESSTARGETRECORD");
        private readonly EATableScript _116_ea_remotedatabasesynchronization_31_31 = new EATableScript("EA_REMOTEDATABASESYNCHRONIZATION");
        private readonly EATableScript _117_ea_soldproduct_39_39 = new EATableScript("EA_SOLDPRODUCT");
        /// <summary>
        /// This name starts with the special name but is longer, and string == compares whole
        /// strings. Its script therefore has only the ID column, as does the later field bound to
        /// the same name.
        /// </summary>
        private readonly EATableScript _119_ea_approvalprocessconfigurationinitiation_27_27 = new EATableScript("EA_APPROVALPROCESSCONFIGURATIONINITIATION");
        /// <summary>
        /// This name has no EA_ prefix, yet the project prefix is still added, giving
        /// [P_DIVISIONOFAUTHORITY_SEPARATEPERMISSIONS]; the next field works the same way.
        /// </summary>
        private readonly EATableScript _divisionofauthority_separatepermissions_6_6 = new EATableScript("DIVISIONOFAUTHORITY_SEPARATEPERMISSIONS");
        private readonly EATableScript _existconditionsreturnbackups_6_6 = new EATableScript("EXISTCONDITIONSRETURNBACKUPS");
        /// <summary>
        /// Another V_ name handled exactly like the tables, which yields [P_V_CS_RESCAN].
        /// </summary>
        private readonly EATableScript _130_v_cs_rescan_5_5 = new EATableScript("V_CS_RESCAN");
        private readonly EATableScript _131_ea_studentdentryform_41_41 = new EATableScript("EA_STUDENTDENTRYFORM");
        private readonly EATableScript _132_ea_eacrmclientprojectinformation_23_23 = new EATableScript("EA_EACRMCLIENTPROJECTINFORMATION");
        private readonly EATableScript _134_ea_round_3_3 = new EATableScript("EA_ROUND");
        /// <summary>
        /// This is the second field bound to EA_PERSONALARCHIVESINFORMATION; the different numbers
        /// in the two field names leave the generated text unchanged.
        /// </summary>
        private readonly EATableScript _135_ea_personalarchivesinformation_182_182 = new EATableScript("EA_PERSONALARCHIVESINFORMATION");
        private readonly EATableScript _136_ea_personalarchivesdynamicattributes_14_14 = new EATableScript("EA_PERSONALARCHIVESDYNAMICATTRIBUTES");
        /// <summary>
        /// Its _182100 tail names a table distinct from the _128100 one near the top, so this
        /// script is not a duplicate.
        /// </summary>
        private readonly EATableScript _137_ea_personalarchivesdynamicattributevalues_182100_6_6 = new EATableScript("EA_PERSONALARCHIVESDYNAMICATTRIBUTEVALUES_182100");
        /// <summary>
        /// This field and the next are bound to the same EA_PERSONALDOCUMENTMANAGEMENT name. With
        /// project "P" both return "CREATE TABLE [P_EA_PERSONALDOCUMENTMANAGEMENT]([ID]
        /// nvarchar(50));".
        /// </summary>
        private readonly EATableScript _138_ea_personaldocumentmanagement_25_25 = new EATableScript("EA_PERSONALDOCUMENTMANAGEMENT");
        private readonly EATableScript _139_ea_personaldocumentmanagement_19_19 = new EATableScript("EA_PERSONALDOCUMENTMANAGEMENT");
        private readonly EATableScript _140_ea_companyarchivesinformation_116_116 = new EATableScript("EA_COMPANYARCHIVESINFORMATION");
        private readonly EATableScript _141_ea_companyarchivesdynamicattributes_14_14 = new EATableScript("EA_COMPANYARCHIVESDYNAMICATTRIBUTES");
        private readonly EATableScript _142_ea_companyarchivesdynamicattributevalues_116100_6_6 = new EATableScript("EA_COMPANYARCHIVESDYNAMICATTRIBUTEVALUES_116100");
        /// <summary>
        /// The company document table follows the same pattern: this field and the next yield the
        /// same statement.
        /// </summary>
        private readonly EATableScript _143_ea_companydocumentmanagement_25_25 = new EATableScript("EA_COMPANYDOCUMENTMANAGEMENT");
        private readonly EATableScript _144_ea_companydocumentmanagement_19_19 = new EATableScript("EA_COMPANYDOCUMENTMANAGEMENT");
        private readonly EATableScript _145_ea_productarchivesinformation_181_181 = new EATableScript("EA_PRODUCTARCHIVESINFORMATION");
        private readonly EATableScript _148_ea_eacrmclientprojectdetailedinformation_38_38 = new EATableScript("EA_EACRMCLIENTPROJECTDETAILEDINFORMATION");
        /// <summary>
        /// EA_OFFER and the EA_OFFER_FILE on the next line are distinct names, like the board pair
        /// above, so their scripts target separate tables.
        /// </summary>
        private readonly EATableScript _149_ea_offer_49_49 = new EATableScript("EA_OFFER");
        private readonly EATableScript _150_ea_offer_file_45_45 = new EATableScript("EA_OFFER_FILE");
        private readonly EATableScript _151_ea_offer_version_18_18 = new EATableScript("EA_OFFER_VERSION");
        private readonly EATableScript _153_ea_sendmail_33_33 = new EATableScript("EA_SENDMAIL");
        private readonly EATableScript _154_ea_contractreview_18_18 = new EATableScript("EA_CONTRACTREVIEW");
        /// <summary>
        /// EA_ACCOUNTSDATA again: like its other bindings above and below, this field returns
        /// [P_EA_ACCOUNTSDATA] under project "P".
        /// </summary>
        private readonly EATableScript _155_ea_accountsdata_197_197 = new EATableScript("EA_ACCOUNTSDATA");
        private readonly EATableScript _156_ea_leads_201_201 = new EATableScript("EA_LEADS");
        private readonly EATableScript _157_ea_entrustleads_111_111 = new EATableScript("EA_ENTRUSTLEADS");
        private readonly EATableScript _158_ea_opportunities_159_159 = new EATableScript("EA_OPPORTUNITIES");
        /// <summary>
        /// The EA_EACRM...CONFIGURATION tables from here on end in CONFIGURATION, but none of them
        /// is the approval name, so none gets the extra column.
        /// </summary>
        private readonly EATableScript _159_ea_eacrmstatusconfiguration_11_11 = new EATableScript("EA_EACRMSTATUSCONFIGURATION");
        private readonly EATableScript _161_ea_eacrmpushstatusconfiguration_12_12 = new EATableScript("EA_EACRMPUSHSTATUSCONFIGURATION");
        private readonly EATableScript _162_ea_eacrmpushtaskconfiguration_14_14 = new EATableScript("EA_EACRMPUSHTASKCONFIGURATION");
        private readonly EATableScript _163_ea_eacrmprojectconfiguration_33_33 = new EATableScript("EA_EACRMPROJECTCONFIGURATION");
        /// <summary>
        /// This repeats the initiation table bound earlier and gives the same ID-only statement.
        /// </summary>
        private readonly EATableScript _164_ea_approvalprocessconfigurationinitiation_38_38 = new EATableScript("EA_APPROVALPROCESSCONFIGURATIONINITIATION");
        private readonly EATableScript _166_ea_accountsdata_199_199 = new EATableScript("EA_ACCOUNTSDATA");
        private readonly EATableScript _167_ea_accountsdata_230_230 = new EATableScript("EA_ACCOUNTSDATA");
        private readonly EATableScript _171_ea_accountsdata_126_126 = new EATableScript("EA_ACCOUNTSDATA");
        private readonly EATableScript _172_ea_eacrmcompetitionform_33_33 = new EATableScript("EA_EACRMCOMPETITIONFORM");
        private readonly EATableScript _173_ea_viewquerymerge_6_6 = new EATableScript("EA_VIEWQUERYMERGE");
        private readonly EATableScript _175_ea_eacrmschedulinginformation_20_20 = new EATableScript("EA_EACRMSCHEDULINGINFORMATION");
        private readonly EATableScript _176_ea_eacrmschedulingemployeeinformation_19_19 = new EATableScript("EA_EACRMSCHEDULINGEMPLOYEEINFORMATION");
        private readonly EATableScript _177_ea_employeeinformation_154_154 = new EATableScript("EA_EMPLOYEEINFORMATION");
        private readonly EATableScript _178_ea_eacrmmailsfrom_14_14 = new EATableScript("EA_EACRMMAILSFROM");
        private readonly EATableScript _179_ea_eacrmmailrelation_12_12 = new EATableScript("EA_EACRMMAILRELATION");
        private readonly EATableScript _180_ea_user_rules_9_9 = new EATableScript("EA_USER_RULES");
        /// <summary>
        /// Two more EA_ACCOUNTSDATA fields here and a few lines down give that same single
        /// statement.
        /// </summary>
        private readonly EATableScript _182_ea_accountsdata_205_205 = new EATableScript("EA_ACCOUNTSDATA");
        private readonly EATableScript _183_ea_tags_7_7 = new EATableScript("EA_TAGS");
        private readonly EATableScript _184_ea_eactagslibrary_11_11 = new EATableScript("EA_EACTAGSLIBRARY");
        private readonly EATableScript _185_ea_eactags_9_9 = new EATableScript("EA_EACTAGS");
        /// <summary>
        /// This is the second EA_VIEWQUERYMERGE field and matches the earlier one exactly in
        /// output.
        /// </summary>
        private readonly EATableScript _186_ea_viewquerymerge_9_9 = new EATableScript("EA_VIEWQUERYMERGE");
        private readonly EATableScript _187_ea_accountsdata_211_211 = new EATableScript("EA_ACCOUNTSDATA");
        /// <summary>
        /// This is the first of many EA_CONTRACTORINFORMATION fields that run to the end of the
        /// list. Whichever one is used, the statement is the same for one project value.
        /// </summary>
        private readonly EATableScript _188_ea_contractorinformation_56_56 = new EATableScript("EA_CONTRACTORINFORMATION");
        /// <summary>
        /// EA_EMPLOYEEINFORMATION appears for the third time here, and the three fields give the
        /// same script.
        /// </summary>
        private readonly EATableScript _190_ea_employeeinformation_156_156 = new EATableScript("EA_EMPLOYEEINFORMATION");
        private readonly EATableScript _195_ea_personaldocumentmanagement_28_28 = new EATableScript("EA_PERSONALDOCUMENTMANAGEMENT");
        private readonly EATableScript _196_ea_companydocumentmanagement_28_28 = new EATableScript("EA_COMPANYDOCUMENTMANAGEMENT");
        private readonly EATableScript _197_ea_contractorinformation_59_59 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _198_ea_procurementcontractor_33_33 = new EATableScript("EA_PROCUREMENTCONTRACTOR");
        private readonly EATableScript _199_ea_contractorinformation_62_62 = new EATableScript("EA_CONTRACTORINFORMATION");
        /// <summary>
        /// This field, the next one and one a few lines down all share EA_MATERIALPURCHASE, so all
        /// three emit one identical statement.
        /// </summary>
        private readonly EATableScript _200_ea_materialpurchase_56_56 = new EATableScript("EA_MATERIALPURCHASE");
        private readonly EATableScript _201_ea_materialpurchase_46_46 = new EATableScript("EA_MATERIALPURCHASE");
        private readonly EATableScript _202_ea_contractorinformation_65_65 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _203_ea_contractorinformation_67_67 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _204_ea_contractorinformation_70_70 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _205_ea_materialpurchase_49_49 = new EATableScript("EA_MATERIALPURCHASE");
        private readonly EATableScript _206_ea_contractorinformation_76_76 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _207_ea_contractorinformation_80_80 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _208_ea_providerinformation_55_55 = new EATableScript("EA_PROVIDERINFORMATION");
        private readonly EATableScript _209_ea_contractorinformation_82_82 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _210_ea_bidsremindersimulation_24_24 = new EATableScript("EA_BIDSREMINDERSIMULATION");
        private readonly EATableScript _211_ea_contractorinformation_86_86 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _212_ea_contractorinformation_89_89 = new EATableScript("EA_CONTRACTORINFORMATION");
        /// <summary>
        /// This is the second field bound to EA_BIDSREMINDERSIMULATION and matches the one three
        /// fields up.
        /// </summary>
        private readonly EATableScript _213_ea_bidsremindersimulation_27_27 = new EATableScript("EA_BIDSREMINDERSIMULATION");
        private readonly EATableScript _214_ea_contractorinformation_92_92 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _215_ea_blacklistinformation_26_26 = new EATableScript("EA_BLACKLISTINFORMATION");
        private readonly EATableScript _216_ea_contractorinformation_95_95 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _217_ea_contractorinformation_97_97 = new EATableScript("EA_CONTRACTORINFORMATION");
        /// <summary>
        /// EA_BLACKLISTINFORMATION again, the same name as the field three lines up.
        /// </summary>
        private readonly EATableScript _219_ea_blacklistinformation_29_29 = new EATableScript("EA_BLACKLISTINFORMATION");
        private readonly EATableScript _220_ea_contractorinformation_100_100 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _221_ea_contractorinformation_102_102 = new EATableScript("EA_CONTRACTORINFORMATION");
        private readonly EATableScript _222_ea_mailsettings_24_24 = new EATableScript("EA_MAILSETTINGS");
        /// <summary>
        /// This is the last field; like every other, it is created together with the instance, not
        /// when its script is asked for.
        /// </summary>
        private readonly EATableScript _223_ea_recipientbag_15_15 = new EATableScript("EA_RECIPIENTBAG");
        #endregion
    }

    /// <summary>
    /// 一个业务表的建表脚本：表名为 项目名_表名
    /// </summary>
    internal class EATableScript
    {
        /// <summary>
        /// The name is set once in the constructor and is readonly. It is the class's only state,
        /// so an instance's output changes only with the install data passed in.
        /// </summary>
        private readonly string _tableName;

        /// <summary>
        /// The name is stored as given, with no trimming or case change. Because the later check is
        /// case-sensitive, "ea_approvalprocessconfiguration" would not get the extra column.
        /// </summary>
        public EATableScript(string tableName)
        {
            _tableName = tableName;
        }

        /// <summary>
        /// InstallData must not be null: its Data_PeojectName is read without a check, so a null
        /// argument raises NullReferenceException.
        /// </summary>
        public string funSQLTableInstallData(Initial_SQLTableInstallData InstallData)
        {
            // String == is ordinal and compares whole strings, so only
            // EA_APPROVALPROCESSCONFIGURATION adds ", [AUTHORIZATIONTYPE] nvarchar(50)". Every
            // other name, and a null name, gets an empty string.
            var columns = _tableName == "EA_APPROVALPROCESSCONFIGURATION" ? ", [AUTHORIZATIONTYPE] nvarchar(50)" : string.Empty;
            // The name is wrapped in brackets and the statement ends with a semicolon, so several
            // scripts can be joined into one batch. There is no existence check, so the table must
            // not exist yet. A null project value concatenates as empty, giving [_EA_USERS].
            return "CREATE TABLE [" + InstallData.Data_PeojectName + "_" + _tableName + "]([ID] nvarchar(50)" + columns + ");";
        }
    }
}
