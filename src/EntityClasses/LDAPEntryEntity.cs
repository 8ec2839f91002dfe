namespace LORBEFEN.EntityClasses
{
    using FactoryClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    /// <summary>Entity class which represents the entity 'LDAP_Entry'.<br/><br/></summary>
    [Serializable]
	public class LDAPEntryEntity : LDAPEntryEntityBase
	{
        /// <summary>CTor</summary>
        public LDAPEntryEntity() : base(new PropertyDescriptorFactory(), new LDAPEntryEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for LDAP_Entry which data should be fetched into this LDAP_Entry object</param>
        public LDAPEntryEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for LDAP_Entry which data should be fetched into this LDAP_Entry object</param>
        /// <param name="validator">The custom validator object for this LDAPEntryEntity</param>
        public LDAPEntryEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPEntryValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for LDAP_Entry which data should be fetched into this LDAP_Entry object</param>
        /// <param name="validator">The custom validator object for this LDAPEntryEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public LDAPEntryEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPEntryValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public LDAPEntryEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private LDAPEntryEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
