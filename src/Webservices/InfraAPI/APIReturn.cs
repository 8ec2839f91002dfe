namespace LORBEFEN.Webservices.InfraAPI {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="APIReturn", Namespace="http://schemas.datacontract.org/2004/07/Infra.API.Common")]
    public enum APIReturn {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_SUCCESS = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_LOOKUP = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_NOPAGER = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_NOINTMSG = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_NOEMAIL = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_NOSTAKEHOLDERS = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_ASSETAMBIGUOUS = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_CUSTOMERAMBIGUOUS = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_ORGANIZATIONAMBIGUOUS = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_LOCATIONAMBIGUOUS = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_CONTRACTAMBIGUOUS = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_EXTSUPPLIERAMBIGUOUS = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_OFFICERAMBIGUOUS = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_INVALIDTRAVERSALDEPTH = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_INVALIDFREQUENCY = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_SOURCENOTFOUND = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_INVALIDLOOKUPFORMAT = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_LOOKUPREFNOTFOUND = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_AMBIGUOUS = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_ATTRIBUTEENTITYNOTSPECIFIED = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_INVALIDEMAILPRIORITY = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_TASKENTITY = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_SYSPARAMSECURITYPROFILE = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_ASSETPROFILEEXISTS = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_REQUESTASSETLINKEXISTS = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_REQUESTASSETLINKDOESNOTEXIST = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_ASSETPROFILEDOESNOTEXIST = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_INVALIDDATEFORMAT = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_PARTITION = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_AVAILABILITY = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_AVNOTENABLED = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_REQUESTSTAKEHOLDERLINKEXISTS = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_LINKEXISTS = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_WARNING_LINKNOTEXISTS = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ITEM_LOCKED = 1001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPCONFIGITEM = 1021,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPCUSTOMER = 1022,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPORGANIZATION = 1023,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPLOCATION = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPCONTRACT = 1025,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPEXTSUPPLIER = 1026,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPSTENCIL = 1027,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPOFFICER = 1028,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPIPGROUP = 1029,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPCMGROUP = 1030,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPCALL = 1031,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPREQUEST = 1032,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPTASK = 1033,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPBULLETIN = 1034,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPKNOWLEDGE = 1035,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPATTRIBUTE = 1036,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPSECURITYPROFILE = 1037,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPKNOWLEDGEMAJORTYPE = 1040,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPSTAKEHOLDER = 1041,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_QUERY = 1100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOGINFAIL = 1101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_INVALIDID = 1102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOOFFICERGROUPSPEC = 1103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_INVALIDDATABASEID = 1104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEREQUEST = 1110,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_REQUESTDOESNOTEXIST = 1111,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_REQUESTLOCKED = 1112,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_MSGNOCONFIG = 1120,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TASKDOESNOTEXIST = 1130,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TASKLOCKED = 1131,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATECALL = 1140,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CALLDOESNOTEXIST = 1141,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CALLREASONMANDATORY = 1142,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CALLLOCKED = 1143,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEASSET = 1150,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ASSETDOESNOTEXIST = 1151,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ASSETALREADYDELETED = 1153,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ASSETSALREADYLINKED = 1154,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ASSETCONTRACTALREADYLINKED = 1156,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ASSETCONTRACTNOTLINKED = 1157,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ASSETSTATIC = 1158,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATECONTRACT = 1160,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CONTRACTDOESNOTEXIST = 1161,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CONTRACTALREADYDELETED = 1162,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEOFFICER = 1170,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CUSTOMERDOESNOTEXIST = 1171,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CUSTOMERALREADYDELETED = 1172,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEORGANIZATION = 1180,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ORGANIZATIONDOESNOTEXIST = 1181,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ORGANIZATIONALREADYDELETED = 1182,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATELOCATION = 1190,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOCATIONDOESNOTEXIST = 1191,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOCATIONALREADYDELETED = 1192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEEXTSUPPLIER = 1200,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_EXTSUPPLIERDOESNOTEXIST = 1201,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_EXTSUPPLIERALREADYDELETED = 1202,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEBULLETIN = 1210,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_BULLETINDOESNOTEXIST = 1211,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_BULLETINALREADYDELETED = 1212,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_BULLETINNOTDATE = 1214,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_BULLETINEXPIRESBEFOREACTIVE = 1215,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_BULLETINLOCKED = 1216,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_EXECQRYNOTFOUND = 1220,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_EXECQRYNOCONNDB = 1221,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ATTRIBUTENOTFOUND = 1230,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ENTITYNOTFOUND = 1231,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ATTRIBUTEUNABLEALLOCREF = 1232,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ATTRIBUTEFORENITTYNOTFOUND = 1233,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATEKNOWLEDGE = 1240,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_KNOWLEDGEDOESNOTEXIST = 1241,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_KNOWLEDGEALREADYDELETED = 1242,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOOBJECT = 1250,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOFILENAME = 1251,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_ZEROFILESIZE = 1252,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_OBJECTCONTAINEDVIRUS = 1253,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_OBJECTUNABLETOATTACH = 1254,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TASKENTITY = 1255,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPBBPRIORITY = 1260,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_EMAILPERMISSION = 1261,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOCREATESTAKEHOLDER = 1262,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_STAKEHOLDERNOTFOUND = 1263,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_UNABLETOUPDATESTAKEHOLDER = 1264,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_STAKEHOLDER_EXISTS = 1265,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPAGREEMENT = 1266,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_CALLTAKEACTION = 1267,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TASKTAKEACTION = 1268,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_REQUESTTAKEACTION = 1269,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_LOOKUPEXTOFFICER = 1270,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_EXTOFFICERDOESNOTEXIST = 1271,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_OFFICERCONTRACTALREADYLINKED = 1272,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_OFFICERCONTRACTNOTLINKED = 1273,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_PARTITIONING = 1274,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_REQUESTCIDOESNOTEXIST = 1275,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOLICCHANGE = 1300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOLICHELP = 1301,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOLICKB = 1302,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOLICATTR = 1303,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOLICEMAIL = 1304,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOTCHANGEOFFICER = 1310,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOTHELPOFFICER = 1311,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_NOPERMISSION = 1312,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TIMESHEETDATEREQUIRED = 1313,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TIMESHEETINVALIDDATEFORMAT = 1314,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TIMESHEETINVALIDCALL = 1314,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_TIMESHEETINVALIDTASK = 1315,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_AVAILABILITY = 1316,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        API_ERROR_AVNOTENABLED = 1317,
    }
}
