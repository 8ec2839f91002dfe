using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'CategoryNode'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class CategoryNodeEntity : CategoryNodeEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START CodeInEntityClass
		// __LLBLGENPRO_USER_CODE_REGION_END	

		/// <summary> CTor</summary>
		public CategoryNodeEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.CategoryNodeEntityFactory())
		{
		}
			
		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
		public CategoryNodeEntity(System.Int32 rowID):base(rowID)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="rowID">PK value for CategoryNode which data should be fetched into this CategoryNode object</param>
		/// <param name="validator">The custom validator object for this CategoryNodeEntity</param>
		public CategoryNodeEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryNodeValidator validator):base(rowID, validator)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct IPropertyDescriptorFactory implementation to use</param>
		/// <param name="entityFactoryToUse">EntityFactory implementation that should be used by this instance. If left to NULL,
		/// a call to ConfigureCustomComponents will be made, so custom logic can be used to construct EntityFactory implemenation to use</param>
		public CategoryNodeEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.CategoryNodeValidator validator,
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
		public CategoryNodeEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse,
			SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):
			base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		/// <summary> Private CTor, for (de)serialization</summary>
		private CategoryNodeEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):
			base(info, context)
		{
		}

		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode


          public override string ToString()
          {
            // Shows the caption followed by the parent's caption, for example "Red (Colors)".
            // Without a parent, only the caption is shown. Any UI that lists
            // nodes through ToString depends on this.
            if (this.Parent == null)
            {
              return this.Caption;
            }
            return this.Caption + " (" + this.Parent.Caption + ")";
          }

		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
