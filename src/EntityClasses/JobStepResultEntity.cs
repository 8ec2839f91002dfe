namespace LORBEFEN.EntityClasses
{
    using FactoryClasses;
    using LORBEFEN.ValidatorClasses;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using System;
    /// <summary>Entity class which represents the entity 'JobStepResult'.<br/><br/></summary>
    [Serializable]
	public class JobStepResultEntity : JobStepResultEntityBase
	{
        /// <summary>CTor</summary>
        public JobStepResultEntity() : base(new PropertyDescriptorFactory(), new JobStepResultEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobStepResult which data should be fetched into this JobStepResult object</param>
        public JobStepResultEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobStepResult which data should be fetched into this JobStepResult object</param>
        /// <param name="validator">The custom validator object for this JobStepResultEntity</param>
        public JobStepResultEntity(System.Int32 rowID, JobStepResultValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobStepResult which data should be fetched into this JobStepResult object</param>
        /// <param name="validator">The custom validator object for this JobStepResultEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public JobStepResultEntity(System.Int32 rowID, JobStepResultValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public JobStepResultEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private JobStepResultEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
