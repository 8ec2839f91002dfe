namespace LORBEFEN.Webservices.InfraAPI {
    // The request and response message contracts of IServiceManager, with the members that
    // ServiceManagerClient sets and reads (the first response member is the one its wrapper returns).
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttributeDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AttributeDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttributeResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AttributeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttributeRetrieveRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AttributeRetrieveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttributeRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AttributeRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskRetrieveRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskRetrieveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskTimesheetUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskTimesheetUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHistoryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lTimesheetAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sHistoryDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.DateTime dEndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskTimesheetDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskTimesheetDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHistoryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lTimesheetAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sHistoryDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.DateTime dEndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskCreateOutageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskCreateOutageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lCMDBItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lOutageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.DateTime dOutageEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dOutageStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sOutageDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskFindLinkedOutageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskFindLinkedOutageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sAssetRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public int nVersionOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lCMDBEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lEntityClass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lManufacturer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lModelType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sSerialNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public bool bAssetCatalog;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public bool bBaseline;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public bool bTemplateInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lCriticality;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string lPhysicalStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public System.Nullable<System.DateTime> dLastChecked;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public System.Nullable<System.DateTime> dPurchased;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string lExternalSupplier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public string lFinancialCategory;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public string lFinancialStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public string lPurchaseMethod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=29)]
        public System.DateTime dDisposalDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=30)]
        public string lDisposalMethod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=31)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=32)]
        public string lTimeZone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=33)]
        public string sFloor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=34)]
        public string sRoom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=35)]
        public string yLite;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=36)]
        public string sChargingArrangement;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=37)]
        public string sServiceAccess;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=38)]
        public string sServiceAvailability;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=39)]
        public string sServiceBackupRecovery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=40)]
        public string sServicsTarget;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=41)]
        public string sTargetAudience;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=42)]
        public string sTraining;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=43)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=44)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=45)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sAssetRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public int nVersionOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lCMDBEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lEntityClass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lManufacturer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lModelType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sSerialNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public bool bAssetCatalog;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public bool bBaseline;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public bool bTemplateInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lCriticality;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string lPhysicalStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public System.Nullable<System.DateTime> dLastChecked;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public System.Nullable<System.DateTime> dPurchased;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string lExternalSupplier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public string lFinancialCategory;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public string lFinancialStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public string lPurchaseMethod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=29)]
        public System.DateTime dDisposalDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=30)]
        public string lDisposalMethod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=31)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=32)]
        public string lTimeZone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=33)]
        public string sFloor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=34)]
        public string sRoom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=35)]
        public string yLite;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=36)]
        public string sChargingArrangement;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=37)]
        public string sServiceAccess;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=38)]
        public string sServiceAvailability;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=39)]
        public string sServiceBackupRecovery;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=40)]
        public string sServicsTarget;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=41)]
        public string sTargetAudience;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=42)]
        public string sTraining;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=43)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=44)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=45)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemCloneRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemCloneRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lEntityRefCloneTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sNewVersionNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public bool bCopyLink;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool yCloneNew;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemLinkRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemLinkRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lCMDBItemA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lCMDBItemB;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lLinkStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public int nCMDBLinkType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public bool bAImpactsB;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public bool bBImpactsA;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CMDBItemLinkDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CMDBItemLinkDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscriberGroupCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class SubscriberGroupCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sGroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lPhysicalStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscriberGroupResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class SubscriberGroupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscriberGroupUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class SubscriberGroupUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sGroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lPhysicalStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscriberGroupDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class SubscriberGroupDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscriberGroupEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class SubscriberGroupEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubscriberGroupRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class SubscriberGroupRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JurisdictionCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class JurisdictionCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sGroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JurisdictionResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class JurisdictionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JurisdictionUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class JurisdictionUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sGroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JurisdictionDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class JurisdictionDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JurisdictionEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class JurisdictionEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JurisdictionRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class JurisdictionRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CostCentreCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CostCentreCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sGroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lCategory;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lParentCostCenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CostCentreResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CostCentreResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CostCentreUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CostCentreUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sGroupName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lCategory;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lParentCostCenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CostCentreDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CostCentreDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CostCentreEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CostCentreEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CostCentreRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CostCentreRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AvailabilityItemDependenciesRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AvailabilityItemDependenciesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sItemRefs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AvailabilityRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AvailabilityRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AvailabilityFindCurrentOutageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AvailabilityFindCurrentOutageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AvailabilityFindItemOutagesRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AvailabilityFindItemOutagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.DateTime dOutageEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.DateTime dOutageStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AvailabilityOutageUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AvailabilityOutageUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nOutageRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.DateTime dOutageEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.DateTime dOutageStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sOutageDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AvailabilityResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AvailabilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttributeCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AttributeCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHdRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public int nEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lTier1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lTier2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lTier3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sValue1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttributeUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AttributeUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sValue1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StakeholderDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class StakeholderDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StakeholderResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class StakeholderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StakeholderEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class StakeholderEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StakeholderRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class StakeholderRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BulletinCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class BulletinCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.DateTime dDateActive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.Nullable<System.DateTime> dDateExpire;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bIsHTML;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sBody;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public int nCallNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nRequestNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public int nTaskNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string yExtPortalVisible;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string yPortalVisible;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string yAlertInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string yInternalInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string yMailInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string yPagerInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lCMGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string lIPKGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string yFilterRecipientsByGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BulletinResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class BulletinResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BulletinUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class BulletinUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.DateTime dDateActive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.Nullable<System.DateTime> dDateExpire;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bIsHTML;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sBody;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public int nCallNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nRequestNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public int nTaskNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string yExtPortalVisible;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string yPortalVisible;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string yAlertInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string yInternalInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string yMailInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string yPagerInd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lCMGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string lIPKGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string yFilterRecipientsByGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BulletinDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class BulletinDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BulletinEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class BulletinEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BulletinRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class BulletinRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class MessageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string sFromEmailID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lSentBy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public CRTEntityForEmail eEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public MailPriority ePriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sSubject;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public MessageMMAType eMMAMessageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public int nMessageMapRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nMessageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public InfraTextFormat eFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public int nPagerMapRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public int nPagerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string lRecipientRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public MessageRecipientType eRecipientType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public bool bEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public bool bInternal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public bool bPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class MessageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageByTemplateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class MessageByTemplateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string sTemplateName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sSubject;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public MailPriority ePriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lRecipientRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public MessageRecipientType eRecipientType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sEmailID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lSentBy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string sFromEmailID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public MessageMMAType eMMAMessageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public bool bEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public bool bInternal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public bool bPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MessageStakeholdersRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class MessageStakeholdersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string sFromEmailID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lSentBy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public CRTEntityForEmailStakeholders eEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public MailPriority ePriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sSubject;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public MessageMMAType eMMAMessageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public StakeholderEntityCategoryForEmail eRecipientTypes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nMessageMapRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public int nMessageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public InfraTextFormat eFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public int nPagerMapRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public int nPagerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public bool bEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public bool bInternal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public bool bPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddNoteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AddNoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public CRTEntity eEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public bool bIsHTML;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sNoteText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public bool bEmailForum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public bool bInternal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public bool bPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddNoteResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class AddNoteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ObjectRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public EntityType eEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sFileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public byte[] xContent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public int nContentSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sObjectAbstract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sObjectTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yLite;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public int nVersionOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ObjectResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lTemplateRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sCallRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lOrgnization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lConfigItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lService;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string lServiceAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lServiceBundle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lImpact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lUrgency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lIPKStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lIPKStream;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string sActionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string sProblemDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public System.DateTime dActionEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public System.DateTime dActionStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public int nEstimatedHours;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=29)]
        public int nEstimatedMins;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=30)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=31)]
        public bool bCreateOutage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=32)]
        public System.DateTime dOutageEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=33)]
        public System.DateTime dOutageStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=34)]
        public string lOutageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=35)]
        public string sOutageDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=36)]
        public string sOutageItemList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=37)]
        public string lCallStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=38)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=39)]
        public string lSecurity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=40)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=41)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=42)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lTemplateRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sCallRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lOrgnization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lConfigItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lService;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string lServiceAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lServiceBundle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lImpact;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lUrgency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lIPKStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lIPKStream;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string sActionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string sProblemDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public System.DateTime dActionEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public System.DateTime dActionStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public int nEstimatedHours;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=29)]
        public int nEstimatedMins;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=30)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=31)]
        public bool bCreateOutage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=32)]
        public System.DateTime dOutageEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=33)]
        public System.DateTime dOutageStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=34)]
        public string lOutageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=35)]
        public string sOutageDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=36)]
        public string sOutageItemList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=37)]
        public string lCallStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=38)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=39)]
        public string lSecurity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=40)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=41)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=42)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallCloseRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallCloseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lCallStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sOneLiner;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bCloneToKnowledgeBank;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public bool bEmailCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallRetrieveRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallRetrieveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallInternalRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallInternalRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallExternalRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallExternalRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lExternalSupplier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lContract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sJobRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string yEmailSupplier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallTimesheetCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallTimesheetCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHistoryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lTimesheetAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sHistoryDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.DateTime dEndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallTimesheetUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallTimesheetUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHistoryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lTimesheetAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sHistoryDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.DateTime dEndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallTimesheetDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallTimesheetDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHistoryOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lTimesheetAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sHistoryDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.DateTime dEndDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallFindLinkedOutageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallFindLinkedOutageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CallMessageForumRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class CallMessageForumRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public bool bForumNotLinked;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lTemplateRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sRequestRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lOrganization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string lRisk;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public System.DateTime dImpEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public System.DateTime dImpStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.DateTime dTargetDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string sActionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public string lRequestPhase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lRequestStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lTemplateRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sRequestRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lCustomer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lOrganization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string lRisk;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public System.DateTime dImpEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public System.DateTime dImpStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.DateTime dTargetDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string sActionDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public string lRequestPhase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lRequestStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowCompleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowCompleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lImpState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lImpProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.Nullable<System.DateTime> dImpReviewDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public bool bEmailOwner;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public bool bEmailRequestor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public bool bPagerOwner;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowRetrieveRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowRetrieveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowInternalRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowInternalRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowAuthorizeRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowAuthorizeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sComments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bEmailRequestor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sActionDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string yAuthorized;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lAuthorizeStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowCreateOutageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowCreateOutageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lCMDBItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lOutageType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.DateTime dOutageEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dOutageStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sOutageDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WorkflowFindLinkedOutageRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class WorkflowFindLinkedOutageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClientCompanyResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ClientCompanyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClientCompanyUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ClientCompanyUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lParentCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public bool bExternalSupplier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lExtStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClientCompanyDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ClientCompanyDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClientCompanyEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ClientCompanyEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClientCompanyRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ClientCompanyRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LocationCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class LocationCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sAddressLine1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sAddressLine2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sSuburb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sPostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string sCountry;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string sTelephone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sFacsimile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lOrganization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LocationResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class LocationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LocationUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class LocationUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sAddressLine1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sAddressLine2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sState;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sSuburb;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sPostCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string sCountry;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string sTelephone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sFacsimile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lOrganization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LocationDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class LocationDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LocationEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class LocationEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LocationRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class LocationRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lMasterRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.Nullable<System.DateTime> dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Nullable<System.DateTime> dExpiryDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public int nPeriod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public decimal fPayCycle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public decimal fPrice;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lContractType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lMasterRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.Nullable<System.DateTime> dStartDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Nullable<System.DateTime> dExpiryDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public int nPeriod;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public decimal fPayCycle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public decimal fPrice;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lContractType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractLinkCIRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractLinkCIRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lConfigItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lContract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractUnlinkCIRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractUnlinkCIRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lConfigItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lContract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractLinkExtOfficerRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractLinkExtOfficerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lExtOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lContract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ContractUnlinkExtOfficerRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class ContractUnlinkExtOfficerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lExtOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lContract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PersonCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class PersonCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lEmailFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string sJobTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string sSurname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sTelephone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string sMobile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string lOrganization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lPortalRole;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lVIPStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public bool bAccountDisabled;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public bool bPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public bool bTemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PersonResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class PersonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PersonUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class PersonUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lEmailFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sFirstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string sJobTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string sSurname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sTelephone;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string sMobile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string lOrganization;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lPortalRole;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lServiceLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lVIPStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public bool bAccountDisabled;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public bool bPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public bool bTemplate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PersonDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class PersonDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PersonEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class PersonEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PersonRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class PersonRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sAbstract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sAdditionalInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sFreeText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sSolution;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public int nCreditedItemVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sExternalRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lCall;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lProfileRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public bool bIndexSubDirs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public int nFrequency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public int nTraversalDepth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lService;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string yLite;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string yReviewRequired;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public int nCompositeTypeRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public System.Nullable<System.DateTime> dExpires;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public System.Nullable<System.DateTime> dNextReview;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public string sComments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=29)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sAbstract;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string sAdditionalInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string sFreeText;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sSolution;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public int nCreditedItemVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public string sExternalRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lCall;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string lProfileRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public bool bIndexSubDirs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public int nFrequency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public int nTraversalDepth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string lFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public string lService;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public string yLite;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public string yReviewRequired;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public int nCompositeTypeRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public System.Nullable<System.DateTime> dExpires;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public System.Nullable<System.DateTime> dNextReview;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public string sComments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public string lPartition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=29)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeDeleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeEntityRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeEntityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="KnowledgeFeedbackRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class KnowledgeFeedbackRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string sComments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lKnowledgeRating;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StakeholderCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class StakeholderCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lCoreEntity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public MainEntityForStakeholder eCoreEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lStakeholderEntity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public StakeholderEntityCategory eStakeholderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lLinkTypeRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StakeholderUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class StakeholderUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lCoreEntity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public MainEntityForStakeholder eCoreEntityType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lStakeholderEntity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public StakeholderEntityCategory eStakeholderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lLinkTypeRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string sReason;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
    }
}
