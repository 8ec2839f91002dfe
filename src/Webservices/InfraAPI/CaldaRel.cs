namespace LORBEFEN.Webservices.InfraAPI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskUpdateRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class TaskUpdateRequest
    {
        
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
        public int nOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string lType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lPriority;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string lPhase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public System.Nullable<System.DateTime> dPlannedStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public int nPlannedTimeHrs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public int nPlannedTimeMins;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public System.Nullable<System.DateTime> dTargetDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public string lFwdOfficer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public string yAutoCalculate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string yRecalculateDependent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=18)]
        public string lFwdGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=19)]
        public string sActionDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=20)]
        public System.Nullable<System.DateTime> dActionStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=21)]
        public System.Nullable<System.DateTime> dActionEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=22)]
        public int nActionTimeHrs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=23)]
        public int nActionTimeMins;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=24)]
        public string lTaskStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=25)]
        public string lSecurity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=26)]
        public bool bSendEmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=27)]
        public bool bSendPager;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=28)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
        
        public TaskUpdateRequest()
        {
        }
        
        public TaskUpdateRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sTitle, int nOrder, string lType, string lPriority, string lPhase, System.Nullable<System.DateTime> dPlannedStart, int nPlannedTimeHrs, int nPlannedTimeMins, System.Nullable<System.DateTime> dTargetDate, string lFwdOfficer, string yAutoCalculate, string yRecalculateDependent, string lActionType, string lFwdGroup, string sActionDesc, System.Nullable<System.DateTime> dActionStart, System.Nullable<System.DateTime> dActionEnd, int nActionTimeHrs, int nActionTimeMins, string lTaskStatus, string lSecurity, bool bSendEmail, bool bSendPager, System.Collections.Generic.List<CustomParamData> aCustomParameters)
        {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.lEntityRef = lEntityRef;
            this.sTitle = sTitle;
            this.nOrder = nOrder;
            this.lType = lType;
            this.lPriority = lPriority;
            this.lPhase = lPhase;
            this.dPlannedStart = dPlannedStart;
            this.nPlannedTimeHrs = nPlannedTimeHrs;
            this.nPlannedTimeMins = nPlannedTimeMins;
            this.dTargetDate = dTargetDate;
            this.lFwdOfficer = lFwdOfficer;
            this.yAutoCalculate = yAutoCalculate;
            this.yRecalculateDependent = yRecalculateDependent;
            this.lActionType = lActionType;
            this.lFwdGroup = lFwdGroup;
            this.sActionDesc = sActionDesc;
            this.dActionStart = dActionStart;
            this.dActionEnd = dActionEnd;
            this.nActionTimeHrs = nActionTimeHrs;
            this.nActionTimeMins = nActionTimeMins;
            this.lTaskStatus = lTaskStatus;
            this.lSecurity = lSecurity;
            this.bSendEmail = bSendEmail;
            this.bSendPager = bSendPager;
            this.aCustomParameters = aCustomParameters;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TaskCompleteRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class TaskCompleteRequest
    {
        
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
        public string yApproved;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=6)]
        public string sActionDesc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=7)]
        public string sPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=8)]
        public string lSecurityProfile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=9)]
        public string yPortal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=10)]
        public string lActionType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=11)]
        public System.Nullable<System.DateTime> dActionEnd;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=12)]
        public System.Nullable<System.DateTime> dActionStart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=13)]
        public int nHrs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=14)]
        public int nMins;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=15)]
        public double nExpenses;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=16)]
        public string lTaskStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=17)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
        
        public TaskCompleteRequest()
        {
        }
        
        public TaskCompleteRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string yApproved, string sActionDesc, string sPassword, string lSecurityProfile, string yPortal, string lActionType, System.Nullable<System.DateTime> dActionEnd, System.Nullable<System.DateTime> dActionStart, int nHrs, int nMins, double nExpenses, string lTaskStatus, System.Collections.Generic.List<CustomParamData> aCustomParameters)
        {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.lEntityRef = lEntityRef;
            this.yApproved = yApproved;
            this.sActionDesc = sActionDesc;
            this.sPassword = sPassword;
            this.lSecurityProfile = lSecurityProfile;
            this.yPortal = yPortal;
            this.lActionType = lActionType;
            this.dActionEnd = dActionEnd;
            this.dActionStart = dActionStart;
            this.nHrs = nHrs;
            this.nMins = nMins;
            this.nExpenses = nExpenses;
            this.lTaskStatus = lTaskStatus;
            this.aCustomParameters = aCustomParameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class LoginRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sDatabase;
        
        public LoginRequest()
        {
        }
        
        public LoginRequest(string sUserID, string sPassword, string sDatabase)
        {
            this.sUserID = sUserID;
            this.sPassword = sPassword;
            this.sDatabase = sDatabase;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class LoginResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 2)]
        public string sID;

        public LoginResponse()
        {
        }

        public LoginResponse(APIReturn Ret, string sMessage, string sID)
        {
            this.Ret = Ret;
            this.sMessage = sMessage;
            this.sID = sID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogoutRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class LogoutRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        public LogoutRequest()
        {
        }
        
        public LogoutRequest(string sID)
        {
            this.sID = sID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogoutResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class LogoutResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;

        public LogoutResponse()
        {
        }

        public LogoutResponse(APIReturn Ret, string sMessage)
        {
            this.Ret = Ret;
            this.sMessage = sMessage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteQueryActionRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class ExecuteQueryActionRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string sQueryName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
        
        public ExecuteQueryActionRequest()
        {
        }
        
        public ExecuteQueryActionRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sQueryName, System.Collections.Generic.List<CustomParamData> aCustomParameters)
        {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.sQueryName = sQueryName;
            this.aCustomParameters = aCustomParameters;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteQueryIntResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class ExecuteQueryIntResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public int nRecordsAffected;
        
        public ExecuteQueryIntResponse()
        {
        }
        
        public ExecuteQueryIntResponse(APIReturn Ret, string sMessage, int nRecordsAffected)
        {
            this.Ret = Ret;
            this.sMessage = sMessage;
            this.nRecordsAffected = nRecordsAffected;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteQueryRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class ExecuteQueryRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string sQueryName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=5)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;
        
        public ExecuteQueryRequest()
        {
        }
        
        public ExecuteQueryRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sQueryName, System.Collections.Generic.List<CustomParamData> aCustomParameters)
        {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.sQueryName = sQueryName;
            this.aCustomParameters = aCustomParameters;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteQueryTableResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class ExecuteQueryTableResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public System.Data.DataSet ResultSet;
        
        public ExecuteQueryTableResponse()
        {
        }
        
        public ExecuteQueryTableResponse(APIReturn Ret, string sMessage, System.Data.DataSet ResultSet)
        {
            this.Ret = Ret;
            this.sMessage = sMessage;
            this.ResultSet = ResultSet;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AllocateRefRequest", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class AllocateRefRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public string sID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sLoginUserID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public string sLoginPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=3)]
        public string sDatabase;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=4)]
        public string sTableName;
        
        public AllocateRefRequest()
        {
        }
        
        public AllocateRefRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string sTableName)
        {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.sTableName = sTableName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AllocateRefResponse", WrapperNamespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped=true)]
    public class AllocateRefResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=0)]
        public APIReturn Ret;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=1)]
        public string sMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", Order=2)]
        public int nRef;
        
        public AllocateRefResponse()
        {
        }
        
        public AllocateRefResponse(APIReturn Ret, string sMessage, int nRef)
        {
            this.Ret = Ret;
            this.sMessage = sMessage;
            this.nRef = nRef;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ClientCompanyCreateRequest", WrapperNamespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", IsWrapped = true)]
    public class ClientCompanyCreateRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 0)]
        public string sID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 1)]
        public string sLoginUserID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 2)]
        public string sLoginPassword;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 3)]
        public string sDatabase;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 4)]
        public string lEntityRef;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 5)]
        public string sName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 6)]
        public string lParentCompany;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 7)]
        public string sDesc;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 8)]
        public string lLocation;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 9)]
        public string lProfile;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 10)]
        public string lServiceLevel;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 11)]
        public bool bExternalSupplier;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 12)]
        public string lExtStatus;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 13)]
        public string lPartition;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 14)]
        public string sReason;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "urn:emc.com:Ionix:ServiceManager:API:v9.0", Order = 15)]
        public System.Collections.Generic.List<CustomParamData> aCustomParameters;

        public ClientCompanyCreateRequest()
        {
        }

        public ClientCompanyCreateRequest(string sID, string sLoginUserID, string sLoginPassword, string sDatabase, string lEntityRef, string sName, string lParentCompany, string sDesc, string lLocation, string lProfile, string lServiceLevel, bool bExternalSupplier, string lExtStatus, string lPartition, string sReason, System.Collections.Generic.List<CustomParamData> aCustomParameters)
        {
            this.sID = sID;
            this.sLoginUserID = sLoginUserID;
            this.sLoginPassword = sLoginPassword;
            this.sDatabase = sDatabase;
            this.lEntityRef = lEntityRef;
            this.sName = sName;
            this.lParentCompany = lParentCompany;
            this.sDesc = sDesc;
            this.lLocation = lLocation;
            this.lProfile = lProfile;
            this.lServiceLevel = lServiceLevel;
            this.bExternalSupplier = bExternalSupplier;
            this.lExtStatus = lExtStatus;
            this.lPartition = lPartition;
            this.sReason = sReason;
            this.aCustomParameters = aCustomParameters;
        }
    }
}
