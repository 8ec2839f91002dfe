#pragma warning disable 1591

namespace LORBEFEN.Webservices.InfraAPI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServiceManagerClient : System.ServiceModel.ClientBase<IServiceManager>, IServiceManager {
        
        public ServiceManagerClient() {
        }
        
        public ServiceManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttributeResponse IServiceManager.AttributeDelete(AttributeDeleteRequest request) {
            return base.Channel.AttributeDelete(request);
        }
        
        public int AttributeDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            AttributeDeleteRequest inValue = new AttributeDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            AttributeResponse retVal = ((IServiceManager)(this)).AttributeDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttributeRetrieveResponse IServiceManager.AttributeRetrieve(AttributeRetrieveRequest request) {
            return base.Channel.AttributeRetrieve(request);
        }
        
        public APIReturn AttributeRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            AttributeRetrieveRequest inValue = new AttributeRetrieveRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            AttributeRetrieveResponse retVal = ((IServiceManager)(this)).AttributeRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskRetrieveResponse IServiceManager.TaskRetrieve(TaskRetrieveRequest request) {
            return base.Channel.TaskRetrieve(request);
        }
        
        public APIReturn TaskRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            TaskRetrieveRequest inValue = new TaskRetrieveRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            TaskRetrieveResponse retVal = ((IServiceManager)(this)).TaskRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskForwardInt(TaskInternalRequest request) {
            return base.Channel.TaskForwardInt(request);
        }
        
        public int TaskForwardInt(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lFwdOfficer, string lFwdGroup, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskInternalRequest inValue = new TaskInternalRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lFwdGroup = lFwdGroup;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskForwardInt(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskTimesheetCreate(TaskTimesheetCreateRequest request) {
            return base.Channel.TaskTimesheetCreate(request);
        }
        
        public int TaskTimesheetCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskTimesheetCreateRequest inValue = new TaskTimesheetCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHistoryOrder = nHistoryOrder;
            inValue.lTimesheetAction = lTimesheetAction;
            inValue.sHistoryDesc = sHistoryDesc;
            inValue.dStartDate = dStartDate;
            inValue.dEndDate = dEndDate;
            inValue.nExpenses = nExpenses;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskTimesheetCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskTimesheetUpdate(TaskTimesheetUpdateRequest request) {
            return base.Channel.TaskTimesheetUpdate(request);
        }
        
        public int TaskTimesheetUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskTimesheetUpdateRequest inValue = new TaskTimesheetUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHistoryOrder = nHistoryOrder;
            inValue.lTimesheetAction = lTimesheetAction;
            inValue.sHistoryDesc = sHistoryDesc;
            inValue.dStartDate = dStartDate;
            inValue.dEndDate = dEndDate;
            inValue.nExpenses = nExpenses;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskTimesheetUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskTimesheetDelete(TaskTimesheetDeleteRequest request) {
            return base.Channel.TaskTimesheetDelete(request);
        }
        
        public int TaskTimesheetDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskTimesheetDeleteRequest inValue = new TaskTimesheetDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHistoryOrder = nHistoryOrder;
            inValue.lTimesheetAction = lTimesheetAction;
            inValue.sHistoryDesc = sHistoryDesc;
            inValue.dStartDate = dStartDate;
            inValue.dEndDate = dEndDate;
            inValue.nExpenses = nExpenses;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskTimesheetDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskCreateOutage(TaskCreateOutageRequest request) {
            return base.Channel.TaskCreateOutage(request);
        }
        
        public int TaskCreateOutage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lCMDBItem, string lOutageType, System.DateTime dOutageEnd, System.DateTime dOutageStart, string sOutageDesc, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskCreateOutageRequest inValue = new TaskCreateOutageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lCMDBItem = lCMDBItem;
            inValue.lOutageType = lOutageType;
            inValue.dOutageEnd = dOutageEnd;
            inValue.dOutageStart = dOutageStart;
            inValue.sOutageDesc = sOutageDesc;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskCreateOutage(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskRetrieveResponse IServiceManager.TaskFindLinkedOutage(TaskFindLinkedOutageRequest request) {
            return base.Channel.TaskFindLinkedOutage(request);
        }
        
        public APIReturn TaskFindLinkedOutage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            TaskFindLinkedOutageRequest inValue = new TaskFindLinkedOutageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            TaskRetrieveResponse retVal = ((IServiceManager)(this)).TaskFindLinkedOutage(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemResponse IServiceManager.CMDBItemCreate(CMDBItemCreateRequest request) {
            return base.Channel.CMDBItemCreate(request);
        }
        
        public int CMDBItemCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sAssetRef, string sTitle, string sVersion, int nVersionOrder, string lCMDBEntityType, string lEntityClass, string lManufacturer, string lModelType, string sSerialNo, bool bAssetCatalog, bool bBaseline, bool bTemplateInd, string lCompany, string lCustomer, string lLocation, string lCriticality, string lPhysicalStatus, string lServiceLevel, System.Nullable<System.DateTime> dLastChecked, System.Nullable<System.DateTime> dPurchased, string lExternalSupplier, string lFinancialCategory, string lFinancialStatus, string lPurchaseMethod, System.DateTime dDisposalDate, string lDisposalMethod, string sDescription, string lTimeZone, string sFloor, string sRoom, string yLite, string sChargingArrangement, string sServiceAccess, string sServiceAvailability, string sServiceBackupRecovery, string sServicsTarget, string sTargetAudience, string sTraining, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CMDBItemCreateRequest inValue = new CMDBItemCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sAssetRef = sAssetRef;
            inValue.sTitle = sTitle;
            inValue.sVersion = sVersion;
            inValue.nVersionOrder = nVersionOrder;
            inValue.lCMDBEntityType = lCMDBEntityType;
            inValue.lEntityClass = lEntityClass;
            inValue.lManufacturer = lManufacturer;
            inValue.lModelType = lModelType;
            inValue.sSerialNo = sSerialNo;
            inValue.bAssetCatalog = bAssetCatalog;
            inValue.bBaseline = bBaseline;
            inValue.bTemplateInd = bTemplateInd;
            inValue.lCompany = lCompany;
            inValue.lCustomer = lCustomer;
            inValue.lLocation = lLocation;
            inValue.lCriticality = lCriticality;
            inValue.lPhysicalStatus = lPhysicalStatus;
            inValue.lServiceLevel = lServiceLevel;
            inValue.dLastChecked = dLastChecked;
            inValue.dPurchased = dPurchased;
            inValue.lExternalSupplier = lExternalSupplier;
            inValue.lFinancialCategory = lFinancialCategory;
            inValue.lFinancialStatus = lFinancialStatus;
            inValue.lPurchaseMethod = lPurchaseMethod;
            inValue.dDisposalDate = dDisposalDate;
            inValue.lDisposalMethod = lDisposalMethod;
            inValue.sDescription = sDescription;
            inValue.lTimeZone = lTimeZone;
            inValue.sFloor = sFloor;
            inValue.sRoom = sRoom;
            inValue.yLite = yLite;
            inValue.sChargingArrangement = sChargingArrangement;
            inValue.sServiceAccess = sServiceAccess;
            inValue.sServiceAvailability = sServiceAvailability;
            inValue.sServiceBackupRecovery = sServiceBackupRecovery;
            inValue.sServicsTarget = sServicsTarget;
            inValue.sTargetAudience = sTargetAudience;
            inValue.sTraining = sTraining;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemResponse retVal = ((IServiceManager)(this)).CMDBItemCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemResponse IServiceManager.CMDBItemUpdate(CMDBItemUpdateRequest request) {
            return base.Channel.CMDBItemUpdate(request);
        }
        
        public int CMDBItemUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sAssetRef, string sTitle, string sVersion, int nVersionOrder, string lCMDBEntityType, string lEntityClass, string lManufacturer, string lModelType, string sSerialNo, bool bAssetCatalog, bool bBaseline, bool bTemplateInd, string lCompany, string lCustomer, string lLocation, string lCriticality, string lPhysicalStatus, string lServiceLevel, System.Nullable<System.DateTime> dLastChecked, System.Nullable<System.DateTime> dPurchased, string lExternalSupplier, string lFinancialCategory, string lFinancialStatus, string lPurchaseMethod, System.DateTime dDisposalDate, string lDisposalMethod, string sDescription, string lTimeZone, string sFloor, string sRoom, string yLite, string sChargingArrangement, string sServiceAccess, string sServiceAvailability, string sServiceBackupRecovery, string sServicsTarget, string sTargetAudience, string sTraining, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CMDBItemUpdateRequest inValue = new CMDBItemUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sAssetRef = sAssetRef;
            inValue.sTitle = sTitle;
            inValue.sVersion = sVersion;
            inValue.nVersionOrder = nVersionOrder;
            inValue.lCMDBEntityType = lCMDBEntityType;
            inValue.lEntityClass = lEntityClass;
            inValue.lManufacturer = lManufacturer;
            inValue.lModelType = lModelType;
            inValue.sSerialNo = sSerialNo;
            inValue.bAssetCatalog = bAssetCatalog;
            inValue.bBaseline = bBaseline;
            inValue.bTemplateInd = bTemplateInd;
            inValue.lCompany = lCompany;
            inValue.lCustomer = lCustomer;
            inValue.lLocation = lLocation;
            inValue.lCriticality = lCriticality;
            inValue.lPhysicalStatus = lPhysicalStatus;
            inValue.lServiceLevel = lServiceLevel;
            inValue.dLastChecked = dLastChecked;
            inValue.dPurchased = dPurchased;
            inValue.lExternalSupplier = lExternalSupplier;
            inValue.lFinancialCategory = lFinancialCategory;
            inValue.lFinancialStatus = lFinancialStatus;
            inValue.lPurchaseMethod = lPurchaseMethod;
            inValue.dDisposalDate = dDisposalDate;
            inValue.lDisposalMethod = lDisposalMethod;
            inValue.sDescription = sDescription;
            inValue.lTimeZone = lTimeZone;
            inValue.sFloor = sFloor;
            inValue.sRoom = sRoom;
            inValue.yLite = yLite;
            inValue.sChargingArrangement = sChargingArrangement;
            inValue.sServiceAccess = sServiceAccess;
            inValue.sServiceAvailability = sServiceAvailability;
            inValue.sServiceBackupRecovery = sServiceBackupRecovery;
            inValue.sServicsTarget = sServicsTarget;
            inValue.sTargetAudience = sTargetAudience;
            inValue.sTraining = sTraining;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemResponse retVal = ((IServiceManager)(this)).CMDBItemUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemResponse IServiceManager.CMDBItemDelete(CMDBItemDeleteRequest request) {
            return base.Channel.CMDBItemDelete(request);
        }
        
        public int CMDBItemDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CMDBItemDeleteRequest inValue = new CMDBItemDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemResponse retVal = ((IServiceManager)(this)).CMDBItemDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemRetrieveResponse IServiceManager.CMDBItemRetrieve(CMDBItemEntityRequest request) {
            return base.Channel.CMDBItemRetrieve(request);
        }
        
        public APIReturn CMDBItemRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            CMDBItemEntityRequest inValue = new CMDBItemEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemRetrieveResponse retVal = ((IServiceManager)(this)).CMDBItemRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemResponse IServiceManager.CMDBItemClone(CMDBItemCloneRequest request) {
            return base.Channel.CMDBItemClone(request);
        }
        
        public int CMDBItemClone(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lEntityRefCloneTo, string sNewVersionNumber, bool bCopyLink, bool yCloneNew, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CMDBItemCloneRequest inValue = new CMDBItemCloneRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lEntityRefCloneTo = lEntityRefCloneTo;
            inValue.sNewVersionNumber = sNewVersionNumber;
            inValue.bCopyLink = bCopyLink;
            inValue.yCloneNew = yCloneNew;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemResponse retVal = ((IServiceManager)(this)).CMDBItemClone(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemResponse IServiceManager.CMDBItemLink(CMDBItemLinkRequest request) {
            return base.Channel.CMDBItemLink(request);
        }
        
        public int CMDBItemLink(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lCMDBItemA, string lCMDBItemB, string lLinkStatus, int nCMDBLinkType, bool bAImpactsB, bool bBImpactsA, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CMDBItemLinkRequest inValue = new CMDBItemLinkRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lCMDBItemA = lCMDBItemA;
            inValue.lCMDBItemB = lCMDBItemB;
            inValue.lLinkStatus = lLinkStatus;
            inValue.nCMDBLinkType = nCMDBLinkType;
            inValue.bAImpactsB = bAImpactsB;
            inValue.bBImpactsA = bBImpactsA;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemResponse retVal = ((IServiceManager)(this)).CMDBItemLink(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CMDBItemResponse IServiceManager.CMDBItemLinkDelete(CMDBItemLinkDeleteRequest request) {
            return base.Channel.CMDBItemLinkDelete(request);
        }
        
        public int CMDBItemLinkDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CMDBItemLinkDeleteRequest inValue = new CMDBItemLinkDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            CMDBItemResponse retVal = ((IServiceManager)(this)).CMDBItemLinkDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SubscriberGroupResponse IServiceManager.SubscriberGroupCreate(SubscriberGroupCreateRequest request) {
            return base.Channel.SubscriberGroupCreate(request);
        }
        
        public int SubscriberGroupCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sGroupName, string sDescription, string lPhysicalStatus, string lServiceLevel, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            SubscriberGroupCreateRequest inValue = new SubscriberGroupCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sGroupName = sGroupName;
            inValue.sDescription = sDescription;
            inValue.lPhysicalStatus = lPhysicalStatus;
            inValue.lServiceLevel = lServiceLevel;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            SubscriberGroupResponse retVal = ((IServiceManager)(this)).SubscriberGroupCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SubscriberGroupResponse IServiceManager.SubscriberGroupUpdate(SubscriberGroupUpdateRequest request) {
            return base.Channel.SubscriberGroupUpdate(request);
        }
        
        public int SubscriberGroupUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sGroupName, string sDescription, string lPhysicalStatus, string lServiceLevel, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            SubscriberGroupUpdateRequest inValue = new SubscriberGroupUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sGroupName = sGroupName;
            inValue.sDescription = sDescription;
            inValue.lPhysicalStatus = lPhysicalStatus;
            inValue.lServiceLevel = lServiceLevel;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            SubscriberGroupResponse retVal = ((IServiceManager)(this)).SubscriberGroupUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SubscriberGroupResponse IServiceManager.SubscriberGroupDelete(SubscriberGroupDeleteRequest request) {
            return base.Channel.SubscriberGroupDelete(request);
        }
        
        public int SubscriberGroupDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            SubscriberGroupDeleteRequest inValue = new SubscriberGroupDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            SubscriberGroupResponse retVal = ((IServiceManager)(this)).SubscriberGroupDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SubscriberGroupRetrieveResponse IServiceManager.SubscriberGroupRetrieve(SubscriberGroupEntityRequest request) {
            return base.Channel.SubscriberGroupRetrieve(request);
        }
        
        public APIReturn SubscriberGroupRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            SubscriberGroupEntityRequest inValue = new SubscriberGroupEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            SubscriberGroupRetrieveResponse retVal = ((IServiceManager)(this)).SubscriberGroupRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JurisdictionResponse IServiceManager.JurisdictionCreate(JurisdictionCreateRequest request) {
            return base.Channel.JurisdictionCreate(request);
        }
        
        public int JurisdictionCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sGroupName, string sDescription, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            JurisdictionCreateRequest inValue = new JurisdictionCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sGroupName = sGroupName;
            inValue.sDescription = sDescription;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            JurisdictionResponse retVal = ((IServiceManager)(this)).JurisdictionCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JurisdictionResponse IServiceManager.JurisdictionUpdate(JurisdictionUpdateRequest request) {
            return base.Channel.JurisdictionUpdate(request);
        }
        
        public int JurisdictionUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sGroupName, string sDescription, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            JurisdictionUpdateRequest inValue = new JurisdictionUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sGroupName = sGroupName;
            inValue.sDescription = sDescription;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            JurisdictionResponse retVal = ((IServiceManager)(this)).JurisdictionUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JurisdictionResponse IServiceManager.JurisdictionDelete(JurisdictionDeleteRequest request) {
            return base.Channel.JurisdictionDelete(request);
        }
        
        public int JurisdictionDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            JurisdictionDeleteRequest inValue = new JurisdictionDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            JurisdictionResponse retVal = ((IServiceManager)(this)).JurisdictionDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JurisdictionRetrieveResponse IServiceManager.JurisdictionRetrieve(JurisdictionEntityRequest request) {
            return base.Channel.JurisdictionRetrieve(request);
        }
        
        public APIReturn JurisdictionRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            JurisdictionEntityRequest inValue = new JurisdictionEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            JurisdictionRetrieveResponse retVal = ((IServiceManager)(this)).JurisdictionRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CostCentreResponse IServiceManager.CostCenterCreate(CostCentreCreateRequest request) {
            return base.Channel.CostCenterCreate(request);
        }
        
        public int CostCenterCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sGroupName, string sDescription, string lCategory, string lParentCostCenter, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CostCentreCreateRequest inValue = new CostCentreCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sGroupName = sGroupName;
            inValue.sDescription = sDescription;
            inValue.lCategory = lCategory;
            inValue.lParentCostCenter = lParentCostCenter;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CostCentreResponse retVal = ((IServiceManager)(this)).CostCenterCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CostCentreResponse IServiceManager.CostCenterUpdate(CostCentreUpdateRequest request) {
            return base.Channel.CostCenterUpdate(request);
        }
        
        public int CostCenterUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sGroupName, string sDescription, string lCategory, string lParentCostCenter, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CostCentreUpdateRequest inValue = new CostCentreUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sGroupName = sGroupName;
            inValue.sDescription = sDescription;
            inValue.lCategory = lCategory;
            inValue.lParentCostCenter = lParentCostCenter;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CostCentreResponse retVal = ((IServiceManager)(this)).CostCenterUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CostCentreResponse IServiceManager.CostCenterDelete(CostCentreDeleteRequest request) {
            return base.Channel.CostCenterDelete(request);
        }
        
        public int CostCenterDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CostCentreDeleteRequest inValue = new CostCentreDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            CostCentreResponse retVal = ((IServiceManager)(this)).CostCenterDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CostCentreRetrieveResponse IServiceManager.CostCenterRetrieve(CostCentreEntityRequest request) {
            return base.Channel.CostCenterRetrieve(request);
        }
        
        public APIReturn CostCenterRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            CostCentreEntityRequest inValue = new CostCentreEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            CostCentreRetrieveResponse retVal = ((IServiceManager)(this)).CostCenterRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AvailabilityRetrieveResponse IServiceManager.AvailabilityItemDependencies(AvailabilityItemDependenciesRequest request) {
            return base.Channel.AvailabilityItemDependencies(request);
        }
        
        public APIReturn AvailabilityItemDependencies(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sItemRefs, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            AvailabilityItemDependenciesRequest inValue = new AvailabilityItemDependenciesRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sItemRefs = sItemRefs;
            inValue.aCustomParameters = aCustomParameters;
            AvailabilityRetrieveResponse retVal = ((IServiceManager)(this)).AvailabilityItemDependencies(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AvailabilityRetrieveResponse IServiceManager.AvailabilityFindCurrentOutage(AvailabilityFindCurrentOutageRequest request) {
            return base.Channel.AvailabilityFindCurrentOutage(request);
        }
        
        public APIReturn AvailabilityFindCurrentOutage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            AvailabilityFindCurrentOutageRequest inValue = new AvailabilityFindCurrentOutageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            AvailabilityRetrieveResponse retVal = ((IServiceManager)(this)).AvailabilityFindCurrentOutage(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AvailabilityRetrieveResponse IServiceManager.AvailabilityFindItemOutages(AvailabilityFindItemOutagesRequest request) {
            return base.Channel.AvailabilityFindItemOutages(request);
        }
        
        public APIReturn AvailabilityFindItemOutages(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.DateTime dOutageEnd, System.DateTime dOutageStart, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            AvailabilityFindItemOutagesRequest inValue = new AvailabilityFindItemOutagesRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.dOutageEnd = dOutageEnd;
            inValue.dOutageStart = dOutageStart;
            inValue.aCustomParameters = aCustomParameters;
            AvailabilityRetrieveResponse retVal = ((IServiceManager)(this)).AvailabilityFindItemOutages(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AvailabilityResponse IServiceManager.AvailabilityOutageUpdate(AvailabilityOutageUpdateRequest request) {
            return base.Channel.AvailabilityOutageUpdate(request);
        }
        
        public int AvailabilityOutageUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nOutageRef, System.DateTime dOutageEnd, System.DateTime dOutageStart, string sOutageDesc, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            AvailabilityOutageUpdateRequest inValue = new AvailabilityOutageUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nOutageRef = nOutageRef;
            inValue.dOutageEnd = dOutageEnd;
            inValue.dOutageStart = dOutageStart;
            inValue.sOutageDesc = sOutageDesc;
            inValue.aCustomParameters = aCustomParameters;
            AvailabilityResponse retVal = ((IServiceManager)(this)).AvailabilityOutageUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttributeResponse IServiceManager.AttributeCreate(AttributeCreateRequest request) {
            return base.Channel.AttributeCreate(request);
        }
        
        public int AttributeCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHdRef, int nEntityType, string lTier1, string lTier2, string lTier3, string sValue1, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            AttributeCreateRequest inValue = new AttributeCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHdRef = nHdRef;
            inValue.nEntityType = nEntityType;
            inValue.lTier1 = lTier1;
            inValue.lTier2 = lTier2;
            inValue.lTier3 = lTier3;
            inValue.sValue1 = sValue1;
            inValue.aCustomParameters = aCustomParameters;
            AttributeResponse retVal = ((IServiceManager)(this)).AttributeCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttributeResponse IServiceManager.AttributeUpdate(AttributeUpdateRequest request) {
            return base.Channel.AttributeUpdate(request);
        }
        
        public int AttributeUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sValue1, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            AttributeUpdateRequest inValue = new AttributeUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sValue1 = sValue1;
            inValue.aCustomParameters = aCustomParameters;
            AttributeResponse retVal = ((IServiceManager)(this)).AttributeUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StakeholderResponse IServiceManager.StakeholderDelete(StakeholderDeleteRequest request) {
            return base.Channel.StakeholderDelete(request);
        }
        
        public int StakeholderDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            StakeholderDeleteRequest inValue = new StakeholderDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            StakeholderResponse retVal = ((IServiceManager)(this)).StakeholderDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StakeholderRetrieveResponse IServiceManager.StakeholderRetrieve(StakeholderEntityRequest request) {
            return base.Channel.StakeholderRetrieve(request);
        }
        
        public APIReturn StakeholderRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            StakeholderEntityRequest inValue = new StakeholderEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            StakeholderRetrieveResponse retVal = ((IServiceManager)(this)).StakeholderRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BulletinResponse IServiceManager.BulletinCreate(BulletinCreateRequest request) {
            return base.Channel.BulletinCreate(request);
        }
        
        public int BulletinCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sTitle, System.DateTime dDateActive, System.Nullable<System.DateTime> dDateExpire, bool bIsHTML, string sBody, string lPriority, int nCallNo, int nRequestNo, int nTaskNo, string yExtPortalVisible, string yPortalVisible, string yAlertInd, string yInternalInd, string yMailInd, string yPagerInd, string lCMGroup, string lIPKGroup, string yFilterRecipientsByGroup, string lPartition, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            BulletinCreateRequest inValue = new BulletinCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sTitle = sTitle;
            inValue.dDateActive = dDateActive;
            inValue.dDateExpire = dDateExpire;
            inValue.bIsHTML = bIsHTML;
            inValue.sBody = sBody;
            inValue.lPriority = lPriority;
            inValue.nCallNo = nCallNo;
            inValue.nRequestNo = nRequestNo;
            inValue.nTaskNo = nTaskNo;
            inValue.yExtPortalVisible = yExtPortalVisible;
            inValue.yPortalVisible = yPortalVisible;
            inValue.yAlertInd = yAlertInd;
            inValue.yInternalInd = yInternalInd;
            inValue.yMailInd = yMailInd;
            inValue.yPagerInd = yPagerInd;
            inValue.lCMGroup = lCMGroup;
            inValue.lIPKGroup = lIPKGroup;
            inValue.yFilterRecipientsByGroup = yFilterRecipientsByGroup;
            inValue.lPartition = lPartition;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            BulletinResponse retVal = ((IServiceManager)(this)).BulletinCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BulletinResponse IServiceManager.BulletinUpdate(BulletinUpdateRequest request) {
            return base.Channel.BulletinUpdate(request);
        }
        
        public int BulletinUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sTitle, System.DateTime dDateActive, System.Nullable<System.DateTime> dDateExpire, bool bIsHTML, string sBody, string lPriority, int nCallNo, int nRequestNo, int nTaskNo, string yExtPortalVisible, string yPortalVisible, string yAlertInd, string yInternalInd, string yMailInd, string yPagerInd, string lCMGroup, string lIPKGroup, string yFilterRecipientsByGroup, string lPartition, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            BulletinUpdateRequest inValue = new BulletinUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sTitle = sTitle;
            inValue.dDateActive = dDateActive;
            inValue.dDateExpire = dDateExpire;
            inValue.bIsHTML = bIsHTML;
            inValue.sBody = sBody;
            inValue.lPriority = lPriority;
            inValue.nCallNo = nCallNo;
            inValue.nRequestNo = nRequestNo;
            inValue.nTaskNo = nTaskNo;
            inValue.yExtPortalVisible = yExtPortalVisible;
            inValue.yPortalVisible = yPortalVisible;
            inValue.yAlertInd = yAlertInd;
            inValue.yInternalInd = yInternalInd;
            inValue.yMailInd = yMailInd;
            inValue.yPagerInd = yPagerInd;
            inValue.lCMGroup = lCMGroup;
            inValue.lIPKGroup = lIPKGroup;
            inValue.yFilterRecipientsByGroup = yFilterRecipientsByGroup;
            inValue.lPartition = lPartition;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            BulletinResponse retVal = ((IServiceManager)(this)).BulletinUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BulletinResponse IServiceManager.BulletinDelete(BulletinDeleteRequest request) {
            return base.Channel.BulletinDelete(request);
        }
        
        public int BulletinDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            BulletinDeleteRequest inValue = new BulletinDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            BulletinResponse retVal = ((IServiceManager)(this)).BulletinDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BulletinRetrieveResponse IServiceManager.BulletinRetrieve(BulletinEntityRequest request) {
            return base.Channel.BulletinRetrieve(request);
        }
        
        public APIReturn BulletinRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            BulletinEntityRequest inValue = new BulletinEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            BulletinRetrieveResponse retVal = ((IServiceManager)(this)).BulletinRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IServiceManager.MessageSendMessage(MessageRequest request) {
            return base.Channel.MessageSendMessage(request);
        }
        
        public APIReturn MessageSendMessage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sFromEmailID, string lSentBy, CRTEntityForEmail eEntityType, int nEntityRef, MailPriority ePriority, string sSubject, MessageMMAType eMMAMessageType, int nMessageMapRef, int nMessageType, InfraTextFormat eFormat, int nPagerMapRef, int nPagerType, string lRecipientRef, MessageRecipientType eRecipientType, bool bEmail, bool bInternal, bool bPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage) {
            MessageRequest inValue = new MessageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.sFromEmailID = sFromEmailID;
            inValue.lSentBy = lSentBy;
            inValue.eEntityType = eEntityType;
            inValue.nEntityRef = nEntityRef;
            inValue.ePriority = ePriority;
            inValue.sSubject = sSubject;
            inValue.eMMAMessageType = eMMAMessageType;
            inValue.nMessageMapRef = nMessageMapRef;
            inValue.nMessageType = nMessageType;
            inValue.eFormat = eFormat;
            inValue.nPagerMapRef = nPagerMapRef;
            inValue.nPagerType = nPagerType;
            inValue.lRecipientRef = lRecipientRef;
            inValue.eRecipientType = eRecipientType;
            inValue.bEmail = bEmail;
            inValue.bInternal = bInternal;
            inValue.bPager = bPager;
            inValue.aCustomParameters = aCustomParameters;
            MessageResponse retVal = ((IServiceManager)(this)).MessageSendMessage(inValue);
            sMessage = retVal.sMessage;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IServiceManager.MessageSendMessageByTemplate(MessageByTemplateRequest request) {
            return base.Channel.MessageSendMessageByTemplate(request);
        }
        
        public APIReturn MessageSendMessageByTemplate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sTemplateName, string sSubject, MailPriority ePriority, string lRecipientRef, MessageRecipientType eRecipientType, string sEmailID, string lSentBy, string sFromEmailID, int nEntityRef, MessageMMAType eMMAMessageType, bool bEmail, bool bInternal, bool bPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage) {
            MessageByTemplateRequest inValue = new MessageByTemplateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.sTemplateName = sTemplateName;
            inValue.sSubject = sSubject;
            inValue.ePriority = ePriority;
            inValue.lRecipientRef = lRecipientRef;
            inValue.eRecipientType = eRecipientType;
            inValue.sEmailID = sEmailID;
            inValue.lSentBy = lSentBy;
            inValue.sFromEmailID = sFromEmailID;
            inValue.nEntityRef = nEntityRef;
            inValue.eMMAMessageType = eMMAMessageType;
            inValue.bEmail = bEmail;
            inValue.bInternal = bInternal;
            inValue.bPager = bPager;
            inValue.aCustomParameters = aCustomParameters;
            MessageResponse retVal = ((IServiceManager)(this)).MessageSendMessageByTemplate(inValue);
            sMessage = retVal.sMessage;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MessageResponse IServiceManager.MessageStakeHolders(MessageStakeholdersRequest request) {
            return base.Channel.MessageStakeHolders(request);
        }
        
        public APIReturn MessageStakeHolders(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sFromEmailID, string lSentBy, CRTEntityForEmailStakeholders eEntityType, int nEntityRef, MailPriority ePriority, string sSubject, MessageMMAType eMMAMessageType, StakeholderEntityCategoryForEmail eRecipientTypes, int nMessageMapRef, int nMessageType, InfraTextFormat eFormat, int nPagerMapRef, int nPagerType, bool bEmail, bool bInternal, bool bPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage) {
            MessageStakeholdersRequest inValue = new MessageStakeholdersRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.sFromEmailID = sFromEmailID;
            inValue.lSentBy = lSentBy;
            inValue.eEntityType = eEntityType;
            inValue.nEntityRef = nEntityRef;
            inValue.ePriority = ePriority;
            inValue.sSubject = sSubject;
            inValue.eMMAMessageType = eMMAMessageType;
            inValue.eRecipientTypes = eRecipientTypes;
            inValue.nMessageMapRef = nMessageMapRef;
            inValue.nMessageType = nMessageType;
            inValue.eFormat = eFormat;
            inValue.nPagerMapRef = nPagerMapRef;
            inValue.nPagerType = nPagerType;
            inValue.bEmail = bEmail;
            inValue.bInternal = bInternal;
            inValue.bPager = bPager;
            inValue.aCustomParameters = aCustomParameters;
            MessageResponse retVal = ((IServiceManager)(this)).MessageStakeHolders(inValue);
            sMessage = retVal.sMessage;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddNoteResponse IServiceManager.AddNote(AddNoteRequest request) {
            return base.Channel.AddNote(request);
        }
        
        public int AddNote(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, CRTEntity eEntityType, bool bIsHTML, string sNoteText, bool bEmail, bool bEmailForum, bool bInternal, bool bPager, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            AddNoteRequest inValue = new AddNoteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.eEntityType = eEntityType;
            inValue.bIsHTML = bIsHTML;
            inValue.sNoteText = sNoteText;
            inValue.bEmail = bEmail;
            inValue.bEmailForum = bEmailForum;
            inValue.bInternal = bInternal;
            inValue.bPager = bPager;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            AddNoteResponse retVal = ((IServiceManager)(this)).AddNote(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ObjectResponse IServiceManager.ObjectAttach(ObjectRequest request) {
            return base.Channel.ObjectAttach(request);
        }
        
        public int ObjectAttach(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, EntityType eEntityType, string sFileName, byte[] xContent, int nContentSize, string sObjectAbstract, string sObjectTitle, string yLite, int nVersion, int nVersionOrder, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ObjectRequest inValue = new ObjectRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.eEntityType = eEntityType;
            inValue.sFileName = sFileName;
            inValue.xContent = xContent;
            inValue.nContentSize = nContentSize;
            inValue.sObjectAbstract = sObjectAbstract;
            inValue.sObjectTitle = sObjectTitle;
            inValue.yLite = yLite;
            inValue.nVersion = nVersion;
            inValue.nVersionOrder = nVersionOrder;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            ObjectResponse retVal = ((IServiceManager)(this)).ObjectAttach(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallCreate(CallCreateRequest request) {
            return base.Channel.CallCreate(request);
        }
        
        public int CallCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lTemplateRef, string sCallRef, string lCustomer, string lLocation, string lOrgnization, string lConfigItem, string lFwdOfficer, string lService, string lServiceAction, string lServiceBundle, string lImpact, string lPriority, string lUrgency, string lFwdGroup, string lIPKStatus, string lIPKStream, string sActionDescription, string sProblemDescription, string yPortal, string lType, System.DateTime dActionEnd, System.DateTime dActionStart, string lActionType, int nEstimatedHours, int nEstimatedMins, double nExpenses, bool bCreateOutage, System.DateTime dOutageEnd, System.DateTime dOutageStart, string lOutageType, string sOutageDesc, string sOutageItemList, string lCallStatus, string lPartition, string lSecurity, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallCreateRequest inValue = new CallCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lTemplateRef = lTemplateRef;
            inValue.sCallRef = sCallRef;
            inValue.lCustomer = lCustomer;
            inValue.lLocation = lLocation;
            inValue.lOrgnization = lOrgnization;
            inValue.lConfigItem = lConfigItem;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lService = lService;
            inValue.lServiceAction = lServiceAction;
            inValue.lServiceBundle = lServiceBundle;
            inValue.lImpact = lImpact;
            inValue.lPriority = lPriority;
            inValue.lUrgency = lUrgency;
            inValue.lFwdGroup = lFwdGroup;
            inValue.lIPKStatus = lIPKStatus;
            inValue.lIPKStream = lIPKStream;
            inValue.sActionDescription = sActionDescription;
            inValue.sProblemDescription = sProblemDescription;
            inValue.yPortal = yPortal;
            inValue.lType = lType;
            inValue.dActionEnd = dActionEnd;
            inValue.dActionStart = dActionStart;
            inValue.lActionType = lActionType;
            inValue.nEstimatedHours = nEstimatedHours;
            inValue.nEstimatedMins = nEstimatedMins;
            inValue.nExpenses = nExpenses;
            inValue.bCreateOutage = bCreateOutage;
            inValue.dOutageEnd = dOutageEnd;
            inValue.dOutageStart = dOutageStart;
            inValue.lOutageType = lOutageType;
            inValue.sOutageDesc = sOutageDesc;
            inValue.sOutageItemList = sOutageItemList;
            inValue.lCallStatus = lCallStatus;
            inValue.lPartition = lPartition;
            inValue.lSecurity = lSecurity;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallUpdate(CallUpdateRequest request) {
            return base.Channel.CallUpdate(request);
        }
        
        public int CallUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lTemplateRef, string sCallRef, string lCustomer, string lLocation, string lOrgnization, string lConfigItem, string lFwdOfficer, string lService, string lServiceAction, string lServiceBundle, string lImpact, string lPriority, string lUrgency, string lFwdGroup, string lIPKStatus, string lIPKStream, string sActionDescription, string sProblemDescription, string yPortal, string lType, System.DateTime dActionEnd, System.DateTime dActionStart, string lActionType, int nEstimatedHours, int nEstimatedMins, double nExpenses, bool bCreateOutage, System.DateTime dOutageEnd, System.DateTime dOutageStart, string lOutageType, string sOutageDesc, string sOutageItemList, string lCallStatus, string lPartition, string lSecurity, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallUpdateRequest inValue = new CallUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lTemplateRef = lTemplateRef;
            inValue.sCallRef = sCallRef;
            inValue.lCustomer = lCustomer;
            inValue.lLocation = lLocation;
            inValue.lOrgnization = lOrgnization;
            inValue.lConfigItem = lConfigItem;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lService = lService;
            inValue.lServiceAction = lServiceAction;
            inValue.lServiceBundle = lServiceBundle;
            inValue.lImpact = lImpact;
            inValue.lPriority = lPriority;
            inValue.lUrgency = lUrgency;
            inValue.lFwdGroup = lFwdGroup;
            inValue.lIPKStatus = lIPKStatus;
            inValue.lIPKStream = lIPKStream;
            inValue.sActionDescription = sActionDescription;
            inValue.sProblemDescription = sProblemDescription;
            inValue.yPortal = yPortal;
            inValue.lType = lType;
            inValue.dActionEnd = dActionEnd;
            inValue.dActionStart = dActionStart;
            inValue.lActionType = lActionType;
            inValue.nEstimatedHours = nEstimatedHours;
            inValue.nEstimatedMins = nEstimatedMins;
            inValue.nExpenses = nExpenses;
            inValue.bCreateOutage = bCreateOutage;
            inValue.dOutageEnd = dOutageEnd;
            inValue.dOutageStart = dOutageStart;
            inValue.lOutageType = lOutageType;
            inValue.sOutageDesc = sOutageDesc;
            inValue.sOutageItemList = sOutageItemList;
            inValue.lCallStatus = lCallStatus;
            inValue.lPartition = lPartition;
            inValue.lSecurity = lSecurity;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallClose(CallCloseRequest request) {
            return base.Channel.CallClose(request);
        }
        
        public int CallClose(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lReason, string lCallStatus, string sOneLiner, bool bCloneToKnowledgeBank, bool bEmailCustomer, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallCloseRequest inValue = new CallCloseRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lReason = lReason;
            inValue.lCallStatus = lCallStatus;
            inValue.sOneLiner = sOneLiner;
            inValue.bCloneToKnowledgeBank = bCloneToKnowledgeBank;
            inValue.bEmailCustomer = bEmailCustomer;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallClose(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallRetrieveResponse IServiceManager.CallRetrieve(CallRetrieveRequest request) {
            return base.Channel.CallRetrieve(request);
        }
        
        public APIReturn CallRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            CallRetrieveRequest inValue = new CallRetrieveRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            CallRetrieveResponse retVal = ((IServiceManager)(this)).CallRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallForwardInternal(CallInternalRequest request) {
            return base.Channel.CallForwardInternal(request);
        }
        
        public int CallForwardInternal(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lFwdOfficer, string lFwdGroup, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallInternalRequest inValue = new CallInternalRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lFwdGroup = lFwdGroup;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallForwardInternal(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallForwardExternal(CallExternalRequest request) {
            return base.Channel.CallForwardExternal(request);
        }
        
        public int CallForwardExternal(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lFwdOfficer, string lExternalSupplier, string lContract, string sJobRef, string yEmailSupplier, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallExternalRequest inValue = new CallExternalRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lExternalSupplier = lExternalSupplier;
            inValue.lContract = lContract;
            inValue.sJobRef = sJobRef;
            inValue.yEmailSupplier = yEmailSupplier;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallForwardExternal(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallTimesheetCreate(CallTimesheetCreateRequest request) {
            return base.Channel.CallTimesheetCreate(request);
        }
        
        public int CallTimesheetCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallTimesheetCreateRequest inValue = new CallTimesheetCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHistoryOrder = nHistoryOrder;
            inValue.lTimesheetAction = lTimesheetAction;
            inValue.sHistoryDesc = sHistoryDesc;
            inValue.dStartDate = dStartDate;
            inValue.dEndDate = dEndDate;
            inValue.nExpenses = nExpenses;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallTimesheetCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallTimesheetUpdate(CallTimesheetUpdateRequest request) {
            return base.Channel.CallTimesheetUpdate(request);
        }
        
        public int CallTimesheetUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallTimesheetUpdateRequest inValue = new CallTimesheetUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHistoryOrder = nHistoryOrder;
            inValue.lTimesheetAction = lTimesheetAction;
            inValue.sHistoryDesc = sHistoryDesc;
            inValue.dStartDate = dStartDate;
            inValue.dEndDate = dEndDate;
            inValue.nExpenses = nExpenses;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallTimesheetUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallTimesheetDelete(CallTimesheetDeleteRequest request) {
            return base.Channel.CallTimesheetDelete(request);
        }
        
        public int CallTimesheetDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallTimesheetDeleteRequest inValue = new CallTimesheetDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.nHistoryOrder = nHistoryOrder;
            inValue.lTimesheetAction = lTimesheetAction;
            inValue.sHistoryDesc = sHistoryDesc;
            inValue.dStartDate = dStartDate;
            inValue.dEndDate = dEndDate;
            inValue.nExpenses = nExpenses;
            inValue.yPortal = yPortal;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallTimesheetDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallRetrieveResponse IServiceManager.CallFindLinkedOutage(CallFindLinkedOutageRequest request) {
            return base.Channel.CallFindLinkedOutage(request);
        }
        
        public APIReturn CallFindLinkedOutage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            CallFindLinkedOutageRequest inValue = new CallFindLinkedOutageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            CallRetrieveResponse retVal = ((IServiceManager)(this)).CallFindLinkedOutage(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CallResponse IServiceManager.CallMessageForum(CallMessageForumRequest request) {
            return base.Channel.CallMessageForum(request);
        }
        
        public int CallMessageForum(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, bool bForumNotLinked, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            CallMessageForumRequest inValue = new CallMessageForumRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.bForumNotLinked = bForumNotLinked;
            inValue.aCustomParameters = aCustomParameters;
            CallResponse retVal = ((IServiceManager)(this)).CallMessageForum(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowResponse IServiceManager.WorkflowCreate(WorkflowCreateRequest request) {
            return base.Channel.WorkflowCreate(request);
        }
        
        public int WorkflowCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lTemplateRef, string sRequestRef, string sTitle, string lCustomer, string lFwdOfficer, string lLocation, string lOrganization, string lPriority, string lRisk, string lType, System.DateTime dImpEnd, System.DateTime dImpStart, System.DateTime dTargetDate, string lFwdGroup, string sDescription, string lActionType, string yPortal, string sActionDescription, string lRequestPhase, string lRequestStatus, string lSecurityProfile, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            WorkflowCreateRequest inValue = new WorkflowCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lTemplateRef = lTemplateRef;
            inValue.sRequestRef = sRequestRef;
            inValue.sTitle = sTitle;
            inValue.lCustomer = lCustomer;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lLocation = lLocation;
            inValue.lOrganization = lOrganization;
            inValue.lPriority = lPriority;
            inValue.lRisk = lRisk;
            inValue.lType = lType;
            inValue.dImpEnd = dImpEnd;
            inValue.dImpStart = dImpStart;
            inValue.dTargetDate = dTargetDate;
            inValue.lFwdGroup = lFwdGroup;
            inValue.sDescription = sDescription;
            inValue.lActionType = lActionType;
            inValue.yPortal = yPortal;
            inValue.sActionDescription = sActionDescription;
            inValue.lRequestPhase = lRequestPhase;
            inValue.lRequestStatus = lRequestStatus;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowResponse retVal = ((IServiceManager)(this)).WorkflowCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowResponse IServiceManager.WorkflowUpdate(WorkflowUpdateRequest request) {
            return base.Channel.WorkflowUpdate(request);
        }
        
        public int WorkflowUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lTemplateRef, string sRequestRef, string sTitle, string lCustomer, string lFwdOfficer, string lLocation, string lOrganization, string lPriority, string lRisk, string lType, System.DateTime dImpEnd, System.DateTime dImpStart, System.DateTime dTargetDate, string lFwdGroup, string sDescription, string lActionType, string yPortal, string sActionDescription, string lRequestPhase, string lRequestStatus, string lSecurityProfile, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            WorkflowUpdateRequest inValue = new WorkflowUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lTemplateRef = lTemplateRef;
            inValue.sRequestRef = sRequestRef;
            inValue.sTitle = sTitle;
            inValue.lCustomer = lCustomer;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lLocation = lLocation;
            inValue.lOrganization = lOrganization;
            inValue.lPriority = lPriority;
            inValue.lRisk = lRisk;
            inValue.lType = lType;
            inValue.dImpEnd = dImpEnd;
            inValue.dImpStart = dImpStart;
            inValue.dTargetDate = dTargetDate;
            inValue.lFwdGroup = lFwdGroup;
            inValue.sDescription = sDescription;
            inValue.lActionType = lActionType;
            inValue.yPortal = yPortal;
            inValue.sActionDescription = sActionDescription;
            inValue.lRequestPhase = lRequestPhase;
            inValue.lRequestStatus = lRequestStatus;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowResponse retVal = ((IServiceManager)(this)).WorkflowUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowResponse IServiceManager.WorkflowComplete(WorkflowCompleteRequest request) {
            return base.Channel.WorkflowComplete(request);
        }
        
        public int WorkflowComplete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lImpState, string lImpProfile, System.Nullable<System.DateTime> dImpReviewDate, string lStatus, string sDetail, bool bEmailOwner, bool bEmailRequestor, bool bPagerOwner, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            WorkflowCompleteRequest inValue = new WorkflowCompleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lImpState = lImpState;
            inValue.lImpProfile = lImpProfile;
            inValue.dImpReviewDate = dImpReviewDate;
            inValue.lStatus = lStatus;
            inValue.sDetail = sDetail;
            inValue.bEmailOwner = bEmailOwner;
            inValue.bEmailRequestor = bEmailRequestor;
            inValue.bPagerOwner = bPagerOwner;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowResponse retVal = ((IServiceManager)(this)).WorkflowComplete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowRetrieveResponse IServiceManager.WorkflowRetrieve(WorkflowRetrieveRequest request) {
            return base.Channel.WorkflowRetrieve(request);
        }
        
        public APIReturn WorkflowRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            WorkflowRetrieveRequest inValue = new WorkflowRetrieveRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowRetrieveResponse retVal = ((IServiceManager)(this)).WorkflowRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowResponse IServiceManager.WorkflowForwardInternal(WorkflowInternalRequest request) {
            return base.Channel.WorkflowForwardInternal(request);
        }
        
        public int WorkflowForwardInternal(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lFwdOfficer, string lFwdGroup, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            WorkflowInternalRequest inValue = new WorkflowInternalRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.lFwdGroup = lFwdGroup;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowResponse retVal = ((IServiceManager)(this)).WorkflowForwardInternal(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowResponse IServiceManager.WorkflowAuthorize(WorkflowAuthorizeRequest request) {
            return base.Channel.WorkflowAuthorize(request);
        }
        
        public int WorkflowAuthorize(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lStatus, string sPassword, string sComments, bool bEmailRequestor, string sActionDesc, string yAuthorized, string lActionType, string lAuthorizeStatus, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            WorkflowAuthorizeRequest inValue = new WorkflowAuthorizeRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lStatus = lStatus;
            inValue.sPassword = sPassword;
            inValue.sComments = sComments;
            inValue.bEmailRequestor = bEmailRequestor;
            inValue.sActionDesc = sActionDesc;
            inValue.yAuthorized = yAuthorized;
            inValue.lActionType = lActionType;
            inValue.lAuthorizeStatus = lAuthorizeStatus;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowResponse retVal = ((IServiceManager)(this)).WorkflowAuthorize(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowResponse IServiceManager.WorkflowCreateOutage(WorkflowCreateOutageRequest request) {
            return base.Channel.WorkflowCreateOutage(request);
        }
        
        public int WorkflowCreateOutage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lCMDBItem, string lOutageType, System.DateTime dOutageEnd, System.DateTime dOutageStart, string sOutageDesc, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            WorkflowCreateOutageRequest inValue = new WorkflowCreateOutageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lCMDBItem = lCMDBItem;
            inValue.lOutageType = lOutageType;
            inValue.dOutageEnd = dOutageEnd;
            inValue.dOutageStart = dOutageStart;
            inValue.sOutageDesc = sOutageDesc;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowResponse retVal = ((IServiceManager)(this)).WorkflowCreateOutage(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WorkflowRetrieveResponse IServiceManager.WorkflowFindLinkedOutage(WorkflowFindLinkedOutageRequest request) {
            return base.Channel.WorkflowFindLinkedOutage(request);
        }
        
        public APIReturn WorkflowFindLinkedOutage(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            WorkflowFindLinkedOutageRequest inValue = new WorkflowFindLinkedOutageRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            WorkflowRetrieveResponse retVal = ((IServiceManager)(this)).WorkflowFindLinkedOutage(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskUpdate(TaskUpdateRequest request) {
            return base.Channel.TaskUpdate(request);
        }
        
        public int TaskUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sTitle, int nOrder, string lType, string lPriority, string lPhase, System.Nullable<System.DateTime> dPlannedStart, int nPlannedTimeHrs, int nPlannedTimeMins, System.Nullable<System.DateTime> dTargetDate, string lFwdOfficer, string yAutoCalculate, string yRecalculateDependent, string lActionType, string lFwdGroup, string sActionDesc, System.Nullable<System.DateTime> dActionStart, System.Nullable<System.DateTime> dActionEnd, int nActionTimeHrs, int nActionTimeMins, string lTaskStatus, string lSecurity, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskUpdateRequest inValue = new TaskUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sTitle = sTitle;
            inValue.nOrder = nOrder;
            inValue.lType = lType;
            inValue.lPriority = lPriority;
            inValue.lPhase = lPhase;
            inValue.dPlannedStart = dPlannedStart;
            inValue.nPlannedTimeHrs = nPlannedTimeHrs;
            inValue.nPlannedTimeMins = nPlannedTimeMins;
            inValue.dTargetDate = dTargetDate;
            inValue.lFwdOfficer = lFwdOfficer;
            inValue.yAutoCalculate = yAutoCalculate;
            inValue.yRecalculateDependent = yRecalculateDependent;
            inValue.lActionType = lActionType;
            inValue.lFwdGroup = lFwdGroup;
            inValue.sActionDesc = sActionDesc;
            inValue.dActionStart = dActionStart;
            inValue.dActionEnd = dActionEnd;
            inValue.nActionTimeHrs = nActionTimeHrs;
            inValue.nActionTimeMins = nActionTimeMins;
            inValue.lTaskStatus = lTaskStatus;
            inValue.lSecurity = lSecurity;
            inValue.bSendEmail = bSendEmail;
            inValue.bSendPager = bSendPager;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TaskResponse IServiceManager.TaskComplete(TaskCompleteRequest request) {
            return base.Channel.TaskComplete(request);
        }
        
        public int TaskComplete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string yApproved, string sActionDesc, string sPassword, string lSecurityProfile, string yPortal, string lActionType, System.Nullable<System.DateTime> dActionEnd, System.Nullable<System.DateTime> dActionStart, int nHrs, int nMins, double nExpenses, string lTaskStatus, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            TaskCompleteRequest inValue = new TaskCompleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.yApproved = yApproved;
            inValue.sActionDesc = sActionDesc;
            inValue.sPassword = sPassword;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.yPortal = yPortal;
            inValue.lActionType = lActionType;
            inValue.dActionEnd = dActionEnd;
            inValue.dActionStart = dActionStart;
            inValue.nHrs = nHrs;
            inValue.nMins = nMins;
            inValue.nExpenses = nExpenses;
            inValue.lTaskStatus = lTaskStatus;
            inValue.aCustomParameters = aCustomParameters;
            TaskResponse retVal = ((IServiceManager)(this)).TaskComplete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse IServiceManager.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public APIReturn Login(string sUserID, string sPassword, string sDatabase, out string sMessage, out string sID) {
            LoginRequest inValue = new LoginRequest();
            inValue.sUserID = sUserID;
            inValue.sPassword = sPassword;
            inValue.sDatabase = sDatabase;
            LoginResponse retVal = ((IServiceManager)(this)).Login(inValue);
            sMessage = retVal.sMessage;
            sID = retVal.sID;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoutResponse IServiceManager.Logout(LogoutRequest request) {
            return base.Channel.Logout(request);
        }
        
        public APIReturn Logout(string sID, out string sMessage) {
            LogoutRequest inValue = new LogoutRequest();
            inValue.sID = sID;
            LogoutResponse retVal = ((IServiceManager)(this)).Logout(inValue);
            sMessage = retVal.sMessage;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteQueryIntResponse IServiceManager.ExecuteQueryAction(ExecuteQueryActionRequest request) {
            return base.Channel.ExecuteQueryAction(request);
        }
        
        public APIReturn ExecuteQueryAction(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sQueryName, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out int nRecordsAffected) {
            ExecuteQueryActionRequest inValue = new ExecuteQueryActionRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.sQueryName = sQueryName;
            inValue.aCustomParameters = aCustomParameters;
            ExecuteQueryIntResponse retVal = ((IServiceManager)(this)).ExecuteQueryAction(inValue);
            sMessage = retVal.sMessage;
            nRecordsAffected = retVal.nRecordsAffected;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteQueryTableResponse IServiceManager.ExecuteQuery(ExecuteQueryRequest request) {
            return base.Channel.ExecuteQuery(request);
        }
        
        public APIReturn ExecuteQuery(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sQueryName, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            ExecuteQueryRequest inValue = new ExecuteQueryRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.sQueryName = sQueryName;
            inValue.aCustomParameters = aCustomParameters;
            ExecuteQueryTableResponse retVal = ((IServiceManager)(this)).ExecuteQuery(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AllocateRefResponse IServiceManager.ExecuteAllocateRef(AllocateRefRequest request) {
            return base.Channel.ExecuteAllocateRef(request);
        }
        
        public APIReturn ExecuteAllocateRef(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sTableName, out string sMessage, out int nRef) {
            AllocateRefRequest inValue = new AllocateRefRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.sTableName = sTableName;
            AllocateRefResponse retVal = ((IServiceManager)(this)).ExecuteAllocateRef(inValue);
            sMessage = retVal.sMessage;
            nRef = retVal.nRef;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientCompanyResponse IServiceManager.OrganizationCreate(ClientCompanyCreateRequest request) {
            return base.Channel.OrganizationCreate(request);
        }
        
        public int OrganizationCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string lParentCompany, string sDesc, string lLocation, string lProfile, string lServiceLevel, bool bExternalSupplier, string lExtStatus, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ClientCompanyCreateRequest inValue = new ClientCompanyCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sName = sName;
            inValue.lParentCompany = lParentCompany;
            inValue.sDesc = sDesc;
            inValue.lLocation = lLocation;
            inValue.lProfile = lProfile;
            inValue.lServiceLevel = lServiceLevel;
            inValue.bExternalSupplier = bExternalSupplier;
            inValue.lExtStatus = lExtStatus;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ClientCompanyResponse retVal = ((IServiceManager)(this)).OrganizationCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientCompanyResponse IServiceManager.OrganizationUpdate(ClientCompanyUpdateRequest request) {
            return base.Channel.OrganizationUpdate(request);
        }
        
        public int OrganizationUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string lParentCompany, string sDesc, string lLocation, string lProfile, string lServiceLevel, bool bExternalSupplier, string lExtStatus, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ClientCompanyUpdateRequest inValue = new ClientCompanyUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sName = sName;
            inValue.lParentCompany = lParentCompany;
            inValue.sDesc = sDesc;
            inValue.lLocation = lLocation;
            inValue.lProfile = lProfile;
            inValue.lServiceLevel = lServiceLevel;
            inValue.bExternalSupplier = bExternalSupplier;
            inValue.lExtStatus = lExtStatus;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ClientCompanyResponse retVal = ((IServiceManager)(this)).OrganizationUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientCompanyResponse IServiceManager.OrganizationDelete(ClientCompanyDeleteRequest request) {
            return base.Channel.OrganizationDelete(request);
        }
        
        public int OrganizationDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ClientCompanyDeleteRequest inValue = new ClientCompanyDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ClientCompanyResponse retVal = ((IServiceManager)(this)).OrganizationDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClientCompanyRetrieveResponse IServiceManager.OrganizationRetrieve(ClientCompanyEntityRequest request) {
            return base.Channel.OrganizationRetrieve(request);
        }
        
        public APIReturn OrganizationRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            ClientCompanyEntityRequest inValue = new ClientCompanyEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            ClientCompanyRetrieveResponse retVal = ((IServiceManager)(this)).OrganizationRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LocationResponse IServiceManager.LocationCreate(LocationCreateRequest request) {
            return base.Channel.LocationCreate(request);
        }
        
        public int LocationCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string sAddressLine1, string sAddressLine2, string sState, string sSuburb, string sPostCode, string sCountry, string sTelephone, string sFacsimile, string lOrganization, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            LocationCreateRequest inValue = new LocationCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sName = sName;
            inValue.sAddressLine1 = sAddressLine1;
            inValue.sAddressLine2 = sAddressLine2;
            inValue.sState = sState;
            inValue.sSuburb = sSuburb;
            inValue.sPostCode = sPostCode;
            inValue.sCountry = sCountry;
            inValue.sTelephone = sTelephone;
            inValue.sFacsimile = sFacsimile;
            inValue.lOrganization = lOrganization;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            LocationResponse retVal = ((IServiceManager)(this)).LocationCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LocationResponse IServiceManager.LocationUpdate(LocationUpdateRequest request) {
            return base.Channel.LocationUpdate(request);
        }
        
        public int LocationUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string sAddressLine1, string sAddressLine2, string sState, string sSuburb, string sPostCode, string sCountry, string sTelephone, string sFacsimile, string lOrganization, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            LocationUpdateRequest inValue = new LocationUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sName = sName;
            inValue.sAddressLine1 = sAddressLine1;
            inValue.sAddressLine2 = sAddressLine2;
            inValue.sState = sState;
            inValue.sSuburb = sSuburb;
            inValue.sPostCode = sPostCode;
            inValue.sCountry = sCountry;
            inValue.sTelephone = sTelephone;
            inValue.sFacsimile = sFacsimile;
            inValue.lOrganization = lOrganization;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            LocationResponse retVal = ((IServiceManager)(this)).LocationUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LocationResponse IServiceManager.LocationDelete(LocationDeleteRequest request) {
            return base.Channel.LocationDelete(request);
        }
        
        public int LocationDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            LocationDeleteRequest inValue = new LocationDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            LocationResponse retVal = ((IServiceManager)(this)).LocationDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LocationRetrieveResponse IServiceManager.LocationRetrieve(LocationEntityRequest request) {
            return base.Channel.LocationRetrieve(request);
        }
        
        public APIReturn LocationRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            LocationEntityRequest inValue = new LocationEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            LocationRetrieveResponse retVal = ((IServiceManager)(this)).LocationRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractCreate(ContractCreateRequest request) {
            return base.Channel.ContractCreate(request);
        }
        
        public int ContractCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string lMasterRef, string lCompany, System.Nullable<System.DateTime> dStartDate, System.Nullable<System.DateTime> dExpiryDate, int nPeriod, decimal fPayCycle, decimal fPrice, string sDescription, string lContractType, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractCreateRequest inValue = new ContractCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sName = sName;
            inValue.lMasterRef = lMasterRef;
            inValue.lCompany = lCompany;
            inValue.dStartDate = dStartDate;
            inValue.dExpiryDate = dExpiryDate;
            inValue.nPeriod = nPeriod;
            inValue.fPayCycle = fPayCycle;
            inValue.fPrice = fPrice;
            inValue.sDescription = sDescription;
            inValue.lContractType = lContractType;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractUpdate(ContractUpdateRequest request) {
            return base.Channel.ContractUpdate(request);
        }
        
        public int ContractUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string lMasterRef, string lCompany, System.Nullable<System.DateTime> dStartDate, System.Nullable<System.DateTime> dExpiryDate, int nPeriod, decimal fPayCycle, decimal fPrice, string sDescription, string lContractType, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractUpdateRequest inValue = new ContractUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sName = sName;
            inValue.lMasterRef = lMasterRef;
            inValue.lCompany = lCompany;
            inValue.dStartDate = dStartDate;
            inValue.dExpiryDate = dExpiryDate;
            inValue.nPeriod = nPeriod;
            inValue.fPayCycle = fPayCycle;
            inValue.fPrice = fPrice;
            inValue.sDescription = sDescription;
            inValue.lContractType = lContractType;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractDelete(ContractDeleteRequest request) {
            return base.Channel.ContractDelete(request);
        }
        
        public int ContractDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractDeleteRequest inValue = new ContractDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractRetrieveResponse IServiceManager.ContractRetrieve(ContractEntityRequest request) {
            return base.Channel.ContractRetrieve(request);
        }
        
        public APIReturn ContractRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            ContractEntityRequest inValue = new ContractEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            ContractRetrieveResponse retVal = ((IServiceManager)(this)).ContractRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractLinkCI(ContractLinkCIRequest request) {
            return base.Channel.ContractLinkCI(request);
        }
        
        public int ContractLinkCI(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lConfigItem, string lContract, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractLinkCIRequest inValue = new ContractLinkCIRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lConfigItem = lConfigItem;
            inValue.lContract = lContract;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractLinkCI(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractUnlinkCI(ContractUnlinkCIRequest request) {
            return base.Channel.ContractUnlinkCI(request);
        }
        
        public int ContractUnlinkCI(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lConfigItem, string lContract, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractUnlinkCIRequest inValue = new ContractUnlinkCIRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lConfigItem = lConfigItem;
            inValue.lContract = lContract;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractUnlinkCI(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractLinkExtOfficer(ContractLinkExtOfficerRequest request) {
            return base.Channel.ContractLinkExtOfficer(request);
        }
        
        public int ContractLinkExtOfficer(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lExtOfficer, string lContract, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractLinkExtOfficerRequest inValue = new ContractLinkExtOfficerRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lExtOfficer = lExtOfficer;
            inValue.lContract = lContract;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractLinkExtOfficer(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ContractResponse IServiceManager.ContractUnlinkExtOfficer(ContractUnlinkExtOfficerRequest request) {
            return base.Channel.ContractUnlinkExtOfficer(request);
        }
        
        public int ContractUnlinkExtOfficer(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lExtOfficer, string lContract, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            ContractUnlinkExtOfficerRequest inValue = new ContractUnlinkExtOfficerRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lExtOfficer = lExtOfficer;
            inValue.lContract = lContract;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            ContractResponse retVal = ((IServiceManager)(this)).ContractUnlinkExtOfficer(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PersonResponse IServiceManager.PersonCreate(PersonCreateRequest request) {
            return base.Channel.PersonCreate(request);
        }
        
        public int PersonCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sTitle, string sUserID, string sPassword, string lEmailFormat, string sEmail, string sFirstName, string sJobTitle, string sSurname, string sTelephone, string sMobile, string lLocation, string lOrganization, string lPortalRole, string lProfile, string lServiceLevel, string lVIPStatus, bool bAccountDisabled, bool bPortal, bool bTemplate, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            PersonCreateRequest inValue = new PersonCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sTitle = sTitle;
            inValue.sUserID = sUserID;
            inValue.sPassword = sPassword;
            inValue.lEmailFormat = lEmailFormat;
            inValue.sEmail = sEmail;
            inValue.sFirstName = sFirstName;
            inValue.sJobTitle = sJobTitle;
            inValue.sSurname = sSurname;
            inValue.sTelephone = sTelephone;
            inValue.sMobile = sMobile;
            inValue.lLocation = lLocation;
            inValue.lOrganization = lOrganization;
            inValue.lPortalRole = lPortalRole;
            inValue.lProfile = lProfile;
            inValue.lServiceLevel = lServiceLevel;
            inValue.lVIPStatus = lVIPStatus;
            inValue.bAccountDisabled = bAccountDisabled;
            inValue.bPortal = bPortal;
            inValue.bTemplate = bTemplate;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            PersonResponse retVal = ((IServiceManager)(this)).PersonCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PersonResponse IServiceManager.PersonUpdate(PersonUpdateRequest request) {
            return base.Channel.PersonUpdate(request);
        }
        
        public int PersonUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sTitle, string sUserID, string sPassword, string lEmailFormat, string sEmail, string sFirstName, string sJobTitle, string sSurname, string sTelephone, string sMobile, string lLocation, string lOrganization, string lPortalRole, string lProfile, string lServiceLevel, string lVIPStatus, bool bAccountDisabled, bool bPortal, bool bTemplate, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            PersonUpdateRequest inValue = new PersonUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sTitle = sTitle;
            inValue.sUserID = sUserID;
            inValue.sPassword = sPassword;
            inValue.lEmailFormat = lEmailFormat;
            inValue.sEmail = sEmail;
            inValue.sFirstName = sFirstName;
            inValue.sJobTitle = sJobTitle;
            inValue.sSurname = sSurname;
            inValue.sTelephone = sTelephone;
            inValue.sMobile = sMobile;
            inValue.lLocation = lLocation;
            inValue.lOrganization = lOrganization;
            inValue.lPortalRole = lPortalRole;
            inValue.lProfile = lProfile;
            inValue.lServiceLevel = lServiceLevel;
            inValue.lVIPStatus = lVIPStatus;
            inValue.bAccountDisabled = bAccountDisabled;
            inValue.bPortal = bPortal;
            inValue.bTemplate = bTemplate;
            inValue.lPartition = lPartition;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            PersonResponse retVal = ((IServiceManager)(this)).PersonUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PersonResponse IServiceManager.PersonDelete(PersonDeleteRequest request) {
            return base.Channel.PersonDelete(request);
        }
        
        public int PersonDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            PersonDeleteRequest inValue = new PersonDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            PersonResponse retVal = ((IServiceManager)(this)).PersonDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PersonRetrieveResponse IServiceManager.PersonRetrieve(PersonEntityRequest request) {
            return base.Channel.PersonRetrieve(request);
        }
        
        public APIReturn PersonRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            PersonEntityRequest inValue = new PersonEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            PersonRetrieveResponse retVal = ((IServiceManager)(this)).PersonRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KnowledgeResponse IServiceManager.KnowledgeCreate(KnowledgeCreateRequest request) {
            return base.Channel.KnowledgeCreate(request);
        }
        
        public int KnowledgeCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lEntityType, string sAbstract, string sTitle, string sAdditionalInfo, string sFreeText, string sSolution, int nCreditedItemVersion, string lStatus, string sExternalRef, string lCall, string lProfileRef, bool bIndexSubDirs, int nFrequency, int nTraversalDepth, string lFormat, string lService, string yLite, string yReviewRequired, int nCompositeTypeRef, System.Nullable<System.DateTime> dExpires, System.Nullable<System.DateTime> dNextReview, string sComments, string lPartition, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            KnowledgeCreateRequest inValue = new KnowledgeCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lEntityType = lEntityType;
            inValue.sAbstract = sAbstract;
            inValue.sTitle = sTitle;
            inValue.sAdditionalInfo = sAdditionalInfo;
            inValue.sFreeText = sFreeText;
            inValue.sSolution = sSolution;
            inValue.nCreditedItemVersion = nCreditedItemVersion;
            inValue.lStatus = lStatus;
            inValue.sExternalRef = sExternalRef;
            inValue.lCall = lCall;
            inValue.lProfileRef = lProfileRef;
            inValue.bIndexSubDirs = bIndexSubDirs;
            inValue.nFrequency = nFrequency;
            inValue.nTraversalDepth = nTraversalDepth;
            inValue.lFormat = lFormat;
            inValue.lService = lService;
            inValue.yLite = yLite;
            inValue.yReviewRequired = yReviewRequired;
            inValue.nCompositeTypeRef = nCompositeTypeRef;
            inValue.dExpires = dExpires;
            inValue.dNextReview = dNextReview;
            inValue.sComments = sComments;
            inValue.lPartition = lPartition;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            KnowledgeResponse retVal = ((IServiceManager)(this)).KnowledgeCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KnowledgeResponse IServiceManager.KnowledgeUpdate(KnowledgeUpdateRequest request) {
            return base.Channel.KnowledgeUpdate(request);
        }
        
        public int KnowledgeUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lEntityType, string sAbstract, string sTitle, string sAdditionalInfo, string sFreeText, string sSolution, int nCreditedItemVersion, string lStatus, string sExternalRef, string lCall, string lProfileRef, bool bIndexSubDirs, int nFrequency, int nTraversalDepth, string lFormat, string lService, string yLite, string yReviewRequired, int nCompositeTypeRef, System.Nullable<System.DateTime> dExpires, System.Nullable<System.DateTime> dNextReview, string sComments, string lPartition, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            KnowledgeUpdateRequest inValue = new KnowledgeUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lEntityType = lEntityType;
            inValue.sAbstract = sAbstract;
            inValue.sTitle = sTitle;
            inValue.sAdditionalInfo = sAdditionalInfo;
            inValue.sFreeText = sFreeText;
            inValue.sSolution = sSolution;
            inValue.nCreditedItemVersion = nCreditedItemVersion;
            inValue.lStatus = lStatus;
            inValue.sExternalRef = sExternalRef;
            inValue.lCall = lCall;
            inValue.lProfileRef = lProfileRef;
            inValue.bIndexSubDirs = bIndexSubDirs;
            inValue.nFrequency = nFrequency;
            inValue.nTraversalDepth = nTraversalDepth;
            inValue.lFormat = lFormat;
            inValue.lService = lService;
            inValue.yLite = yLite;
            inValue.yReviewRequired = yReviewRequired;
            inValue.nCompositeTypeRef = nCompositeTypeRef;
            inValue.dExpires = dExpires;
            inValue.dNextReview = dNextReview;
            inValue.sComments = sComments;
            inValue.lPartition = lPartition;
            inValue.lSecurityProfile = lSecurityProfile;
            inValue.aCustomParameters = aCustomParameters;
            KnowledgeResponse retVal = ((IServiceManager)(this)).KnowledgeUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KnowledgeResponse IServiceManager.KnowledgeDelete(KnowledgeDeleteRequest request) {
            return base.Channel.KnowledgeDelete(request);
        }
        
        public int KnowledgeDelete(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            KnowledgeDeleteRequest inValue = new KnowledgeDeleteRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            KnowledgeResponse retVal = ((IServiceManager)(this)).KnowledgeDelete(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KnowledgeRetrieveResponse IServiceManager.KnowledgeRetrieve(KnowledgeEntityRequest request) {
            return base.Channel.KnowledgeRetrieve(request);
        }
        
        public APIReturn KnowledgeRetrieve(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, System.Collections.Generic.List<CustomParamData> aCustomParameters, out string sMessage, out System.Data.DataSet ResultSet) {
            KnowledgeEntityRequest inValue = new KnowledgeEntityRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.aCustomParameters = aCustomParameters;
            KnowledgeRetrieveResponse retVal = ((IServiceManager)(this)).KnowledgeRetrieve(inValue);
            sMessage = retVal.sMessage;
            ResultSet = retVal.ResultSet;
            return retVal.Ret;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KnowledgeResponse IServiceManager.KnowledgeFeedback(KnowledgeFeedbackRequest request) {
            return base.Channel.KnowledgeFeedback(request);
        }
        
        public int KnowledgeFeedback(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sComments, string lKnowledgeRating, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            KnowledgeFeedbackRequest inValue = new KnowledgeFeedbackRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.sComments = sComments;
            inValue.lKnowledgeRating = lKnowledgeRating;
            inValue.aCustomParameters = aCustomParameters;
            KnowledgeResponse retVal = ((IServiceManager)(this)).KnowledgeFeedback(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StakeholderResponse IServiceManager.StakeholderCreate(StakeholderCreateRequest request) {
            return base.Channel.StakeholderCreate(request);
        }
        
        public int StakeholderCreate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lCoreEntity, MainEntityForStakeholder eCoreEntityType, string lStakeholderEntity, StakeholderEntityCategory eStakeholderType, string lLinkTypeRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            StakeholderCreateRequest inValue = new StakeholderCreateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lCoreEntity = lCoreEntity;
            inValue.eCoreEntityType = eCoreEntityType;
            inValue.lStakeholderEntity = lStakeholderEntity;
            inValue.eStakeholderType = eStakeholderType;
            inValue.lLinkTypeRef = lLinkTypeRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            StakeholderResponse retVal = ((IServiceManager)(this)).StakeholderCreate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StakeholderResponse IServiceManager.StakeholderUpdate(StakeholderUpdateRequest request) {
            return base.Channel.StakeholderUpdate(request);
        }
        
        public int StakeholderUpdate(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lCoreEntity, MainEntityForStakeholder eCoreEntityType, string lStakeholderEntity, StakeholderEntityCategory eStakeholderType, string lLinkTypeRef, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters, out APIReturn Ret, out string sMessage) {
            StakeholderUpdateRequest inValue = new StakeholderUpdateRequest();
            inValue.sID = sID;
            inValue.sLoginUserID = sLoginUserID;
            inValue.sLoginPassword = sLoginPassword;
            inValue.sDatabase = sDatabase;
            inValue.lEntityRef = lEntityRef;
            inValue.lCoreEntity = lCoreEntity;
            inValue.eCoreEntityType = eCoreEntityType;
            inValue.lStakeholderEntity = lStakeholderEntity;
            inValue.eStakeholderType = eStakeholderType;
            inValue.lLinkTypeRef = lLinkTypeRef;
            inValue.sReason = sReason;
            inValue.aCustomParameters = aCustomParameters;
            StakeholderResponse retVal = ((IServiceManager)(this)).StakeholderUpdate(inValue);
            Ret = retVal.Ret;
            sMessage = retVal.sMessage;
            return retVal.nEntityRef;
        }
    }
}

#pragma warning restore 1591
