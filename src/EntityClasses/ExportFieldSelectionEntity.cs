namespace LORBEFEN.EntityClasses
{
    using FactoryClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    /// <summary>Entity class which represents the entity 'ExportFieldSelection'.<br/><br/></summary>
    [Serializable]
	public class ExportFieldSelectionEntity : ExportFieldSelectionEntityBase
	{
        /// <summary>CTor</summary>
        public ExportFieldSelectionEntity() : base(new PropertyDescriptorFactory(), new ExportFieldSelectionEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for ExportFieldSelection which data should be fetched into this ExportFieldSelection object</param>
        public ExportFieldSelectionEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for ExportFieldSelection which data should be fetched into this ExportFieldSelection object</param>
        /// <param name="validator">The custom validator object for this ExportFieldSelectionEntity</param>
        public ExportFieldSelectionEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExportFieldSelectionValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for ExportFieldSelection which data should be fetched into this ExportFieldSelection object</param>
        /// <param name="validator">The custom validator object for this ExportFieldSelectionEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public ExportFieldSelectionEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExportFieldSelectionValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public ExportFieldSelectionEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private ExportFieldSelectionEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
