namespace LORBEFEN.Webservices.InfraAPI {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CRTEntityForEmailStakeholders", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum CRTEntityForEmailStakeholders {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Call = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Request = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agreement = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMDBItem = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Location = 11,
    }
}
