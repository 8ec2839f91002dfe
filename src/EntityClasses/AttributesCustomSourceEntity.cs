using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'AttributesCustomSource'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class AttributesCustomSourceEntity : AttributesCustomSourceEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START CodeInEntityClass
		// __LLBLGENPRO_USER_CODE_REGION_END	

		/// <summary> CTor</summary>
		public AttributesCustomSourceEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.AttributesCustomSourceEntityFactory())
		{
		}
			
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		public AttributesCustomSourceEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for AttributesCustomSource which data should be fetched into this AttributesCustomSource object</param>
		/// <param name="validator">The custom validator object for this AttributesCustomSourceEntity</param>
		public AttributesCustomSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator validator):base(rowID, validator)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct IPropertyDescriptorFactory implementation to use</param>
		/// <param name="entityFactoryToUse">EntityFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct EntityFactory implemenation to use</param>
		public AttributesCustomSourceEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.AttributesCustomSourceValidator validator,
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
		public AttributesCustomSourceEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary> Private CTor, for (de)serialization</summary>
		private AttributesCustomSourceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):
			base(info, context)
		{
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode
		public string Name
		{
			get
			{
				// Read-only pass-through to the related CustomSource entity. Nothing is stored on
				// this entity, so the value always follows whatever CustomSource currently holds.
				// CustomSource must be set before this is read, or the read throws
				// NullReferenceException.
				return CustomSource.Name;
			}
		}
		public string TableNm
		{
			get
			{
				// Same pass-through and the same precondition as Name. The table name comes from
				// CustomSource, so changing it there changes what this returns.
				return CustomSource.TableNm;
			}
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
