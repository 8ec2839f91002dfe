namespace LORBEFEN.Webservices.InfraAPI {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CRTEntityForEmail", Namespace="urn:emc.com:Ionix:ServiceManager:API:v9.0")]
    public enum CRTEntityForEmail {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Call = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Request = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Task = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bulletin = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Knowledge = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CMDBItem = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 7,
    }
}
