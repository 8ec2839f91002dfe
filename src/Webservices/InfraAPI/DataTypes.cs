namespace LORBEFEN.Webservices.InfraAPI {
    using System.Runtime.Serialization;
    // The data contracts that the message contracts of IServiceManager carry. The enum members
    // follow the sibling enums (CRTEntityForEmailStakeholders) and the APIReturn codes.
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomParamData", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public partial class CustomParamData {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotAuthenticatedFault", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public partial class NotAuthenticatedFault {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MultipleRecordsFoundFault", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public partial class MultipleRecordsFoundFault {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MailPriority", Namespace="http://schemas.datacontract.org/2004/07/System.Net.Mail")]
    public enum MailPriority {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfraTextFormat", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum InfraTextFormat {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HTML = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageMMAType", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum MessageMMAType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalMessage = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pager = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageRecipientType", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum MessageRecipientType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        To = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cc = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bcc = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MainEntityForStakeholder", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum MainEntityForStakeholder {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Call = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Request = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StakeholderEntityCategory", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum StakeholderEntityCategory {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMDBItem = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agreement = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Location = 11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StakeholderEntityCategoryForEmail", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum StakeholderEntityCategoryForEmail {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMDBItem = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agreement = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Location = 11,
    }
}
