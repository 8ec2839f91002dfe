namespace LORBEFEN.Webservices.InfraAPI {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TaskRetrieveResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskRetrieveResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public DataSet ResultSet;
        
        public TaskRetrieveResponse() {
        }
        
        public TaskRetrieveResponse(APIReturn Ret, string sMessage, DataSet ResultSet) {
            this.Ret = Ret;
            this.sMessage = sMessage;
            this.ResultSet = ResultSet;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TaskInternalRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskInternalRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public string lFwdOfficer;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lFwdGroup;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public bool bSendEmail;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public bool bSendPager;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
        
        public TaskInternalRequest() {
        }
        
        public TaskInternalRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string lFwdOfficer, string lFwdGroup, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters) {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.lEntityRef = lEntityRef;
            this.lFwdOfficer = lFwdOfficer;
            this.lFwdGroup = lFwdGroup;
            this.bSendEmail = bSendEmail;
            this.bSendPager = bSendPager;
            this.aCustomParameters = aCustomParameters;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TaskResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public int nEntityRef;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public APIReturn Ret;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sMessage;
        
        public TaskResponse() {
        }
        
        public TaskResponse(int nEntityRef, APIReturn Ret, string sMessage) {
            this.nEntityRef = nEntityRef;
            this.Ret = Ret;
            this.sMessage = sMessage;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="TaskTimesheetCreateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public partial class TaskTimesheetCreateRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string lEntityRef;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public int nHistoryOrder;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string lTimesheetAction;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sHistoryDesc;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public System.DateTime dStartDate;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public System.DateTime dEndDate;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public double nExpenses;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public string yPortal;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public string lSecurityProfile;
        
        [MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
        
        public TaskTimesheetCreateRequest() {
        }
        
        public TaskTimesheetCreateRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, int nHistoryOrder, string lTimesheetAction, string sHistoryDesc, System.DateTime dStartDate, System.DateTime dEndDate, double nExpenses, string yPortal, string lSecurityProfile, System.Collections.Generic.List<CustomParamData> aCustomParameters) {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.lEntityRef = lEntityRef;
            this.nHistoryOrder = nHistoryOrder;
            this.lTimesheetAction = lTimesheetAction;
            this.sHistoryDesc = sHistoryDesc;
            this.dStartDate = dStartDate;
            this.dEndDate = dEndDate;
            this.nExpenses = nExpenses;
            this.yPortal = yPortal;
            this.lSecurityProfile = lSecurityProfile;
            this.aCustomParameters = aCustomParameters;
        }
    }
}
