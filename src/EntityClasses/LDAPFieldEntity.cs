namespace LORBEFEN.EntityClasses
{
    using FactoryClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    /// <summary>Entity class which represents the entity 'LDAP_Field'.<br/><br/></summary>
    [Serializable]
	public class LDAPFieldEntity : LDAPFieldEntityBase
	{
        /// <summary>CTor</summary>
        public LDAPFieldEntity() : base(new PropertyDescriptorFactory(), new LDAPFieldEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for LDAP_Field which data should be fetched into this LDAP_Field object</param>
        public LDAPFieldEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for LDAP_Field which data should be fetched into this LDAP_Field object</param>
        /// <param name="validator">The custom validator object for this LDAPFieldEntity</param>
        public LDAPFieldEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPFieldValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for LDAP_Field which data should be fetched into this LDAP_Field object</param>
        /// <param name="validator">The custom validator object for this LDAPFieldEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public LDAPFieldEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPFieldValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public LDAPFieldEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private LDAPFieldEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
