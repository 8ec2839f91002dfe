namespace LORBEFEN.EntityClasses
{
    using FactoryClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    /// <summary>Entity class which represents the entity 'GridCustomization'.<br/><br/></summary>
    [Serializable]
	public class GridCustomizationEntity : GridCustomizationEntityBase
	{
        /// <summary>CTor</summary>
        public GridCustomizationEntity() : base(new PropertyDescriptorFactory(), new GridCustomizationEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
        public GridCustomizationEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
        /// <param name="validator">The custom validator object for this GridCustomizationEntity</param>
        public GridCustomizationEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.GridCustomizationValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for GridCustomization which data should be fetched into this GridCustomization object</param>
        /// <param name="validator">The custom validator object for this GridCustomizationEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public GridCustomizationEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.GridCustomizationValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public GridCustomizationEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private GridCustomizationEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
