namespace LORBEFEN.EntityClasses
{
    using System;
    using LORBEFEN.Core;
    using LORBEFEN.FactoryClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    /// <summary>Entity class which represents the entity 'ExcelSource'.<br/><br/></summary>
    [Serializable]
    public class ExcelSourceEntity : ExcelSourceEntityBase, ITaskInstance
	{
        /// <summary>CTor</summary>
        public ExcelSourceEntity() : base(new PropertyDescriptorFactory(), new ExcelSourceEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for ExcelSource which data should be fetched into this ExcelSource object</param>
        public ExcelSourceEntity(System.Int32 rowID) : base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for ExcelSource which data should be fetched into this ExcelSource object</param>
        /// <param name="validator">The custom validator object for this ExcelSourceEntity</param>
        public ExcelSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSourceValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for ExcelSource which data should be fetched into this ExcelSource object</param>
        /// <param name="validator">The custom validator object for this ExcelSourceEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public ExcelSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ExcelSourceValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public ExcelSourceEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private ExcelSourceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		// __LLBLGENPRO_USER_CODE_REGION_END
		
        private LORBEFEN.Core.IGUIPlugin m_Designer;

        /// <summary>
        /// Kept in a plain field rather than a mapped entity field, so saving or refetching this
        /// entity leaves it as it was set.
        /// </summary>
        public LORBEFEN.Core.IGUIPlugin Designer
        {
            // Null until something assigns a designer, so callers must check before use.
            get { return m_Designer; }
            // Replaces any earlier designer without disposing or detaching it.
            set { m_Designer = value; }
        }
     }
}
