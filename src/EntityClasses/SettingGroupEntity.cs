using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.HelperClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.ValidatorClasses;
using LORBEFEN.RelationClasses;

namespace LORBEFEN.EntityClasses
{
    // __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
    // __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'SettingGroup'.<br/><br/></summary>
	[Serializable]
	public class SettingGroupEntity : SettingGroupEntityBase
	{
		/// <summary>Initializes a new instance of the <see cref="SettingGroupEntity"/> class.</summary>
		public SettingGroupEntity():base(new PropertyDescriptorFactory(), new SettingGroupEntityFactory())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SettingGroupEntity"/> class.</summary>
		/// <param name="rowID">PK value for SettingGroup which data should be fetched into this SettingGroup object</param>
		public SettingGroupEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SettingGroupEntity"/> class.</summary>
		/// <param name="rowID">PK value for SettingGroup which data should be fetched into this SettingGroup object</param>
		/// <param name="validator">The custom validator object for this SettingGroupEntity</param>
		public SettingGroupEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingGroupValidator validator):base(rowID, validator)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="SettingGroupEntity"/> class.</summary>
		/// <param name="rowID">PK value for SettingGroup which data should be fetched into this SettingGroup object</param>
		/// <param name="validator">The custom validator object for this SettingGroupEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use when this instance needs to resolve a property descriptor.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when an instances of this entity type has to be created. This passed factory is going to be the singleton instance of each Entity class</param>
		public SettingGroupEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.SettingGroupValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary>Initializes a new instance of the <see cref="SettingGroupEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The IPropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use when an instances of this entity type has to be created. This passed factory is going to be the singleton instance of each Entity class</param>
		public SettingGroupEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="info">The serialization info to use to deserialize the instance</param>
		/// <param name="context">The serialization context to use to deserialize the instance</param>
		private SettingGroupEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			
			// __LLBLGENPRO_USER_CODE_REGION_END

		}
	}
}
