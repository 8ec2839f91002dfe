namespace LORBEFEN.Webservices.InfraAPI {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0", ConfigurationName="InfraAPI.IServiceManager")]
    public interface IServiceManager {
        
        // CODEGEN: Generating message contract since the operation AttributeDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AttributeDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeDeleteRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeDeleteNotAuthentic" +
            "atedFaultFault", Name="NotAuthenticatedFault")]
        AttributeResponse AttributeDelete(AttributeDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation AttributeRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AttributeRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeRetrieveResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeRetrieveNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        AttributeRetrieveResponse AttributeRetrieve(AttributeRetrieveRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskRetrieveMultipleRecordsFound" +
            "FaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskRetrieveNotAuthenticated" +
            "FaultFault", Name="NotAuthenticatedFault")]
        TaskRetrieveResponse TaskRetrieve(TaskRetrieveRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskForwardInt is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskForwardInt", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskForwardIntResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskForwardIntNotAuthenticate" +
            "dFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskForwardInt(TaskInternalRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskTimesheetCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskTimesheetCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskTimesheetC" +
            "reateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskTimesheetCreateNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskTimesheetCreate(TaskTimesheetCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskTimesheetUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskTimesheetUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskTimesheetU" +
            "pdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskTimesheetUpdateNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskTimesheetUpdate(TaskTimesheetUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskTimesheetDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskTimesheetDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskTimesheetD" +
            "eleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskTimesheetDeleteNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskTimesheetDelete(TaskTimesheetDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskCreateOutage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskCreateOutage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskCreateOutageRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskCreateOutageNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskCreateOutage(TaskCreateOutageRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskFindLinkedOutage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskFindLinkedOutage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskFindLinked" +
            "OutageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskFindLinkedOutageNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        TaskRetrieveResponse TaskFindLinkedOutage(TaskFindLinkedOutageRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemCreateResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemCreateNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CMDBItemResponse CMDBItemCreate(CMDBItemCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemUpdateRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemUpdateNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CMDBItemResponse CMDBItemUpdate(CMDBItemUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemDeleteRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemDeleteNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CMDBItemResponse CMDBItemDelete(CMDBItemDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemRetrieve" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemRetrieveNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemRetrieveMulti" +
            "pleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        CMDBItemRetrieveResponse CMDBItemRetrieve(CMDBItemEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemClone is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemClone", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemCloneRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemCloneNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CMDBItemResponse CMDBItemClone(CMDBItemCloneRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemLink is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemLink", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemLinkRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemLinkNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CMDBItemResponse CMDBItemLink(CMDBItemLinkRequest request);
        
        // CODEGEN: Generating message contract since the operation CMDBItemLinkDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CMDBItemLinkDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemLink" +
            "DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CMDBItemLinkDeleteNotAuth" +
            "enticatedFaultFault", Name="NotAuthenticatedFault")]
        CMDBItemResponse CMDBItemLinkDelete(CMDBItemLinkDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation SubscriberGroupCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="SubscriberGroupCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManage" +
            "r/SubscriberGroupCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/SubscriberGroupCreateNot" +
            "AuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        SubscriberGroupResponse SubscriberGroupCreate(SubscriberGroupCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation SubscriberGroupUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="SubscriberGroupUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManage" +
            "r/SubscriberGroupUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/SubscriberGroupUpdateNot" +
            "AuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        SubscriberGroupResponse SubscriberGroupUpdate(SubscriberGroupUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation SubscriberGroupDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="SubscriberGroupDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManage" +
            "r/SubscriberGroupDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/SubscriberGroupDeleteNot" +
            "AuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        SubscriberGroupResponse SubscriberGroupDelete(SubscriberGroupDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation SubscriberGroupRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="SubscriberGroupRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceMa" +
            "nager/SubscriberGroupRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/SubscriberGroupRetrieveNo" +
            "tAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/SubscriberGroupRetrie" +
            "veMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        SubscriberGroupRetrieveResponse SubscriberGroupRetrieve(SubscriberGroupEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation JurisdictionCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="JurisdictionCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/J" +
            "urisdictionCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/JurisdictionCreateNotAuthe" +
            "nticatedFaultFault", Name="NotAuthenticatedFault")]
        JurisdictionResponse JurisdictionCreate(JurisdictionCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation JurisdictionUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="JurisdictionUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/J" +
            "urisdictionUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/JurisdictionUpdateNotAuthe" +
            "nticatedFaultFault", Name="NotAuthenticatedFault")]
        JurisdictionResponse JurisdictionUpdate(JurisdictionUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation JurisdictionDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="JurisdictionDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/J" +
            "urisdictionDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/JurisdictionDeleteNotAuthe" +
            "nticatedFaultFault", Name="NotAuthenticatedFault")]
        JurisdictionResponse JurisdictionDelete(JurisdictionDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation JurisdictionRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="JurisdictionRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager" +
            "/JurisdictionRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/JurisdictionRetri" +
            "eveMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/JurisdictionRetrieve" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        JurisdictionRetrieveResponse JurisdictionRetrieve(JurisdictionEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation CostCenterCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CostCenterCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/C" +
            "ostCenterCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CostCenterCreateNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        CostCentreResponse CostCenterCreate(CostCentreCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation CostCenterUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CostCenterUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/C" +
            "ostCenterUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CostCenterUpdateNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        CostCentreResponse CostCenterUpdate(CostCentreUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation CostCenterDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CostCenterDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/C" +
            "ostCenterDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CostCenterDeleteNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        CostCentreResponse CostCenterDelete(CostCentreDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation CostCenterRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CostCenterRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "CostCenterRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CostCenterRetrieveMu" +
            "ltipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CostCenterRetrieveNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CostCentreRetrieveResponse CostCenterRetrieve(CostCentreEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation AvailabilityItemDependencies is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AvailabilityItemDependencies", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServi" +
            "ceManager/AvailabilityItemDependenciesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AvailabilityItemDepende" +
            "nciesNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        AvailabilityRetrieveResponse AvailabilityItemDependencies(AvailabilityItemDependenciesRequest request);
        
        // CODEGEN: Generating message contract since the operation AvailabilityFindCurrentOutage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AvailabilityFindCurrentOutage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/ISer" +
            "viceManager/AvailabilityFindCurrentOutageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AvailabilityFindCurre" +
            "ntOutageNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        AvailabilityRetrieveResponse AvailabilityFindCurrentOutage(AvailabilityFindCurrentOutageRequest request);
        
        // CODEGEN: Generating message contract since the operation AvailabilityFindItemOutages is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AvailabilityFindItemOutages", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/ISer" +
            "viceManager/AvailabilityFindItemOutagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AvailabilityFindItemOutag" +
            "esNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        AvailabilityRetrieveResponse AvailabilityFindItemOutages(AvailabilityFindItemOutagesRequest request);
        
        // CODEGEN: Generating message contract since the operation AvailabilityOutageUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AvailabilityOutageUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceM" +
            "anager/AvailabilityOutageUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AvailabilityOutageUpdat" +
            "eNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        AvailabilityResponse AvailabilityOutageUpdate(AvailabilityOutageUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation AttributeCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AttributeCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeC" +
            "reateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeCreateNotAuthentic" +
            "atedFaultFault", Name="NotAuthenticatedFault")]
        AttributeResponse AttributeCreate(AttributeCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation AttributeUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AttributeUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeU" +
            "pdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AttributeUpdateNotAuthentic" +
            "atedFaultFault", Name="NotAuthenticatedFault")]
        AttributeResponse AttributeUpdate(AttributeUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation StakeholderDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="StakeholderDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Stakeholde" +
            "rDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/StakeholderDeleteNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        StakeholderResponse StakeholderDelete(StakeholderDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation StakeholderRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="StakeholderRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/S" +
            "takeholderRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/StakeholderRetrieveNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        StakeholderRetrieveResponse StakeholderRetrieve(StakeholderEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation BulletinCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="BulletinCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinC" +
            "reateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinCreateNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        BulletinResponse BulletinCreate(BulletinCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation BulletinUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="BulletinUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinU" +
            "pdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinUpdateNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        BulletinResponse BulletinUpdate(BulletinUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation BulletinDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="BulletinDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinD" +
            "eleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinDeleteNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        BulletinResponse BulletinDelete(BulletinDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation BulletinRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="BulletinRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Bullet" +
            "inRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinRetrieveNotAuthe" +
            "nticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/BulletinRetrieveMu" +
            "ltipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        BulletinRetrieveResponse BulletinRetrieve(BulletinEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation MessageSendMessage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="MessageSendMessage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager" +
            "/MessageSendMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/MessageSendMessageNo" +
            "tAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        MessageResponse MessageSendMessage(MessageRequest request);
        
        // CODEGEN: Generating message contract since the operation MessageSendMessageByTemplate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="MessageSendMessageByTemplate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/ISe" +
            "rviceManager/MessageSendMessageByTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/MessageSendMessageByT" +
            "emplateNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        MessageResponse MessageSendMessageByTemplate(MessageByTemplateRequest request);
        
        // CODEGEN: Generating message contract since the operation MessageStakeHolders is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="MessageStakeHolders", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceMana" +
            "ger/MessageStakeHoldersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/MessageStakeHoldersNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        MessageResponse MessageStakeHolders(MessageStakeholdersRequest request);
        
        // CODEGEN: Generating message contract since the operation AddNote is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="AddNote", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AddNoteResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/AddNoteNotAuthenticat" +
            "edFaultFault", Name="NotAuthenticatedFault")]
        AddNoteResponse AddNote(AddNoteRequest request);
        
        // CODEGEN: Generating message contract since the operation ObjectAttach is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ObjectAttach", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ObjectAtta" +
            "chResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ObjectAttachNotAuthentic" +
            "atedFaultFault", Name="NotAuthenticatedFault")]
        ObjectResponse ObjectAttach(ObjectRequest request);
        
        // CODEGEN: Generating message contract since the operation CallCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallCreateRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallCreateNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallCreate(CallCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation CallUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallUpdate" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallUpdateNotAuthentic" +
            "atedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallUpdate(CallUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation CallClose is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallClose", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallCloseRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallCloseNotAuthent" +
            "icatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallClose(CallCloseRequest request);
        
        // CODEGEN: Generating message contract since the operation CallRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallRetr" +
            "ieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallRetrieveNotAuthe" +
            "nticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallRetrieveMultip" +
            "leRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        CallRetrieveResponse CallRetrieve(CallRetrieveRequest request);
        
        // CODEGEN: Generating message contract since the operation CallForwardInternal is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallForwardInternal", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManag" +
            "er/CallForwardInternalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallForwardInternal" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallForwardInternal(CallInternalRequest request);
        
        // CODEGEN: Generating message contract since the operation CallForwardExternal is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallForwardExternal", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManag" +
            "er/CallForwardExternalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallForwardExternal" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallForwardExternal(CallExternalRequest request);
        
        // CODEGEN: Generating message contract since the operation CallTimesheetCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallTimesheetCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManage" +
            "r/CallTimesheetCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallTimesheetCreate" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallTimesheetCreate(CallTimesheetCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation CallTimesheetUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallTimesheetUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManage" +
            "r/CallTimesheetUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallTimesheetUpdate" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallTimesheetUpdate(CallTimesheetUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation CallTimesheetDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallTimesheetDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManage" +
            "r/CallTimesheetDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallTimesheetDelete" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallTimesheetDelete(CallTimesheetDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation CallFindLinkedOutage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallFindLinkedOutage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManag" +
            "er/CallFindLinkedOutageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallFindLinkedOutag" +
            "eNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallRetrieveResponse CallFindLinkedOutage(CallFindLinkedOutageRequest request);
        
        // CODEGEN: Generating message contract since the operation CallMessageForum is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="CallMessageForum", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "CallMessageForumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/CallMessageForumNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        CallResponse CallMessageForum(CallMessageForumRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Wo" +
            "rkflowCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowCreateNotAu" +
            "thenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowResponse WorkflowCreate(WorkflowCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Wo" +
            "rkflowUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowUpdateNotAu" +
            "thenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowResponse WorkflowUpdate(WorkflowUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowComplete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowComplete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/W" +
            "orkflowCompleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowCompleteNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowResponse WorkflowComplete(WorkflowCompleteRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/W" +
            "orkflowRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowRetrieveMul" +
            "tipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowRetrieveNo" +
            "tAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowRetrieveResponse WorkflowRetrieve(WorkflowRetrieveRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowForwardInternal is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowForwardInternal", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceMana" +
            "ger/WorkflowForwardInternalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowForwardInter" +
            "nalNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowResponse WorkflowForwardInternal(WorkflowInternalRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowAuthorize is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowAuthorize", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/W" +
            "orkflowAuthorizeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowAuthorizeNotAu" +
            "thenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowResponse WorkflowAuthorize(WorkflowAuthorizeRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowCreateOutage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowCreateOutage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManag" +
            "er/WorkflowCreateOutageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowCreateOutag" +
            "eNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowResponse WorkflowCreateOutage(WorkflowCreateOutageRequest request);
        
        // CODEGEN: Generating message contract since the operation WorkflowFindLinkedOutage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="WorkflowFindLinkedOutage", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServic" +
            "eManager/WorkflowFindLinkedOutageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/WorkflowFindLinkedOu" +
            "tageNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        WorkflowRetrieveResponse WorkflowFindLinkedOutage(WorkflowFindLinkedOutageRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskUpdate" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskUpdateNotAuthenticat" +
            "edFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskUpdate(TaskUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation TaskComplete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="TaskComplete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskCo" +
            "mpleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/TaskCompleteNotAuthe" +
            "nticatedFaultFault", Name="NotAuthenticatedFault")]
        TaskResponse TaskComplete(TaskCompleteRequest request);
        
        // CODEGEN: Generating message contract since the operation Login is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Login", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LoginResponse")]
        LoginResponse Login(LoginRequest request);
        
        // CODEGEN: Generating message contract since the operation Logout is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Logout", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LogoutResponse")]
        LogoutResponse Logout(LogoutRequest request);
        
        // CODEGEN: Generating message contract since the operation ExecuteQueryAction is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ExecuteQueryAction", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Ex" +
            "ecuteQueryActionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ExecuteQueryActionNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        ExecuteQueryIntResponse ExecuteQueryAction(ExecuteQueryActionRequest request);
        
        // CODEGEN: Generating message contract since the operation ExecuteQuery is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ExecuteQuery", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Execu" +
            "teQueryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ExecuteQueryNotAuthen" +
            "ticatedFaultFault", Name="NotAuthenticatedFault")]
        ExecuteQueryTableResponse ExecuteQuery(ExecuteQueryRequest request);
        
        // CODEGEN: Generating message contract since the operation ExecuteAllocateRef is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ExecuteAllocateRef", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "ExecuteAllocateRefResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ExecuteAllocateRefNotAu" +
            "thenticatedFaultFault", Name="NotAuthenticatedFault")]
        AllocateRefResponse ExecuteAllocateRef(AllocateRefRequest request);
        
        // CODEGEN: Generating message contract since the operation OrganizationCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="OrganizationCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "OrganizationCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/OrganizationCreateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        ClientCompanyResponse OrganizationCreate(ClientCompanyCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation OrganizationUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="OrganizationUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "OrganizationUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/OrganizationUpdateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        ClientCompanyResponse OrganizationUpdate(ClientCompanyUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation OrganizationDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="OrganizationDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "OrganizationDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/OrganizationDeleteNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        ClientCompanyResponse OrganizationDelete(ClientCompanyDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation OrganizationRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="OrganizationRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManag" +
            "er/OrganizationRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/OrganizationRetri" +
            "eveMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/OrganizationRetrieve" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        ClientCompanyRetrieveResponse OrganizationRetrieve(ClientCompanyEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation LocationCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="LocationCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Loc" +
            "ationCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LocationCreateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        LocationResponse LocationCreate(LocationCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation LocationUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="LocationUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Loc" +
            "ationUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LocationUpdateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        LocationResponse LocationUpdate(LocationUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation LocationDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="LocationDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Loc" +
            "ationDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LocationDeleteNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        LocationResponse LocationDelete(LocationDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation LocationRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="LocationRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Lo" +
            "cationRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LocationRetrieveM" +
            "ultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/LocationRetrieveN" +
            "otAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        LocationRetrieveResponse LocationRetrieve(LocationEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Con" +
            "tractCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractCreateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        ContractResponse ContractCreate(ContractCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Con" +
            "tractUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractUpdateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        ContractResponse ContractUpdate(ContractUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Con" +
            "tractDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractDeleteNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        ContractResponse ContractDelete(ContractDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "ContractRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractRetrieve" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractRetrie" +
            "veMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        ContractRetrieveResponse ContractRetrieve(ContractEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractLinkCI is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractLinkCI", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/C" +
            "ontractLinkCIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractLinkCIM" +
            "ultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractLinkCIN" +
            "otAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        ContractResponse ContractLinkCI(ContractLinkCIRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractUnlinkCI is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractUnlinkCI", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "ContractUnlinkCIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractUnlinkCINo" +
            "tAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractUnlinkC" +
            "IMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        ContractResponse ContractUnlinkCI(ContractUnlinkCIRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractLinkExtOfficer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractLinkExtOfficer", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceMana" +
            "ger/ContractLinkExtOfficerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractLinkExtOffi" +
            "cerNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractLinkExtO" +
            "fficerMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        ContractResponse ContractLinkExtOfficer(ContractLinkExtOfficerRequest request);
        
        // CODEGEN: Generating message contract since the operation ContractUnlinkExtOfficer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="ContractUnlinkExtOfficer", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceM" +
            "anager/ContractUnlinkExtOfficerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractUnlinkExtO" +
            "fficerNotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/ContractUnlinkE" +
            "xtOfficerMultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        ContractResponse ContractUnlinkExtOfficer(ContractUnlinkExtOfficerRequest request);
        
        // CODEGEN: Generating message contract since the operation PersonCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="PersonCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Person" +
            "CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/PersonCreateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        PersonResponse PersonCreate(PersonCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation PersonUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="PersonUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Person" +
            "UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/PersonUpdateNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        PersonResponse PersonUpdate(PersonUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation PersonDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="PersonDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Person" +
            "DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/PersonDeleteNotAut" +
            "henticatedFaultFault", Name="NotAuthenticatedFault")]
        PersonResponse PersonDelete(PersonDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation PersonRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="PersonRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Per" +
            "sonRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/PersonRetrieveNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/PersonRetrieve" +
            "MultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        PersonRetrieveResponse PersonRetrieve(PersonEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation KnowledgeCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="KnowledgeCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Kno" +
            "wledgeCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/KnowledgeCreateNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        KnowledgeResponse KnowledgeCreate(KnowledgeCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation KnowledgeUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="KnowledgeUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Kno" +
            "wledgeUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/KnowledgeUpdateNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        KnowledgeResponse KnowledgeUpdate(KnowledgeUpdateRequest request);
        
        // CODEGEN: Generating message contract since the operation KnowledgeDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="KnowledgeDelete", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/Kno" +
            "wledgeDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/KnowledgeDeleteNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        KnowledgeResponse KnowledgeDelete(KnowledgeDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation KnowledgeRetrieve is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="KnowledgeRetrieve", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "KnowledgeRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(MultipleRecordsFoundFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/KnowledgeRetrieve" +
            "MultipleRecordsFoundFaultFault", Name="MultipleRecordsFoundFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/KnowledgeRetrieve" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        KnowledgeRetrieveResponse KnowledgeRetrieve(KnowledgeEntityRequest request);
        
        // CODEGEN: Generating message contract since the operation KnowledgeFeedback is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="KnowledgeFeedback", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/" +
            "KnowledgeFeedbackResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/KnowledgeFeedback" +
            "NotAuthenticatedFaultFault", Name="NotAuthenticatedFault")]
        KnowledgeResponse KnowledgeFeedback(KnowledgeFeedbackRequest request);
        
        // CODEGEN: Generating message contract since the operation StakeholderCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="StakeholderCreate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/S" +
            "takeholderCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/StakeholderCreateNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        StakeholderResponse StakeholderCreate(StakeholderCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation StakeholderUpdate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="StakeholderUpdate", ReplyAction="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/S" +
            "takeholderUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAuthenticatedFault), Action="urn:emc.com:Ionix:ServiceManager:API:v9.0/IServiceManager/StakeholderUpdateNotA" +
            "uthenticatedFaultFault", Name="NotAuthenticatedFault")]
        StakeholderResponse StakeholderUpdate(StakeholderUpdateRequest request);
    }
}
