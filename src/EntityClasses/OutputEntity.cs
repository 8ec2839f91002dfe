using System;
using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'Output'.<br/><br/></summary>
	[Serializable]
	public class OutputEntity : OutputEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>CTor</summary>
		public OutputEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.OutputEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		public OutputEntity(System.Int32 rowID):base(rowID)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		/// <param name="validator">The custom validator object for this OutputEntity</param>
		public OutputEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.OutputValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for Output which data should be fetched into this Output object</param>
		/// <param name="validator">The custom validator object for this OutputEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public OutputEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.OutputValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public OutputEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize from.</param>
		/// <param name="context">The streaming context.</param>
		private OutputEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
