using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'AttributeLoadList'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class AttributeLoadListEntity : AttributeLoadListEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START CodeInEntityClass
		// __LLBLGENPRO_USER_CODE_REGION_END	

		/// <summary> CTor</summary>
		public AttributeLoadListEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributeLoadListEntityFactory())
		{
		}
			
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		public AttributeLoadListEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AttributeLoadList which data should be fetched into this AttributeLoadList object</param>
		/// <param name="validator">The custom validator object for this AttributeLoadListEntity</param>
		public AttributeLoadListEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributeLoadListValidator validator):base(rowID, validator)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct IPropertyDescriptorFactory implementation to use</param>
		/// <param name="entityFactoryToUse">EntityFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct EntityFactory implemenation to use</param>
		public AttributeLoadListEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributeLoadListValidator validator,
			SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):
			base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct IPropertyDescriptorFactory implementation to use</param>
		/// <param name="entityFactoryToUse">EntityFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct EntityFactory implemenation to use</param>
		public AttributeLoadListEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary> Private CTor, for (de)serialization</summary>
		private AttributeLoadListEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):
			base(info, context)
		{
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
