namespace LORBEFEN.Webservices.InfraAPI {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityType", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum EntityType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Call = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Request = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Task = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Customer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Location = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bulletin = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMDBItem = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubscriberGroup = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agreement = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Knowledge = 12,
    }
}
