using System;

namespace LORBEFEN.EntityClasses 
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>
	/// Entity class which represents the entity 'TaskAuditOptions'.<br/><br/>
	/// </summary>
	[Serializable]
	public class TaskAuditOptionsEntity : TaskAuditOptionsEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Initializes a new instance of the <see cref="TaskAuditOptionsEntity"/> class.</summary>
		public TaskAuditOptionsEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.TaskAuditOptionsEntityFactory())
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="TaskAuditOptionsEntity"/> class.</summary>
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		public TaskAuditOptionsEntity(System.Int32 rowID):base(rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="TaskAuditOptionsEntity"/> class.</summary>
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <param name="validator">The custom validator object for this TaskAuditOptionsEntity</param>
		public TaskAuditOptionsEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator validator):base(rowID, validator)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDWithValidatorConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="TaskAuditOptionsEntity"/> class.</summary>
		/// <param name="rowID">PK value for TaskAuditOptions which data should be fetched into this TaskAuditOptions object</param>
		/// <param name="validator">The custom validator object for this TaskAuditOptionsEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public TaskAuditOptionsEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.TaskAuditOptionsValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDChainedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="TaskAuditOptionsEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public TaskAuditOptionsEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PdfEfConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private TaskAuditOptionsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		// __LLBLGENPRO_USER_CODE_REGION_START SpecialCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
