using System;
using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'ParamValueSourceItem'.<br/><br/></summary>
	[Serializable]
	public class ParamValueSourceItemEntity : ParamValueSourceItemEntityBase, IFunctoidParamValue
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>CTor</summary>
		public ParamValueSourceItemEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ParamValueSourceItemEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		public ParamValueSourceItemEntity(System.Int32 rowID):base(rowID)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		/// <param name="validator">The custom validator object for this ParamValueSourceItemEntity</param>
		public ParamValueSourceItemEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueSourceItem which data should be fetched into this ParamValueSourceItem object</param>
		/// <param name="validator">The custom validator object for this ParamValueSourceItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public ParamValueSourceItemEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueSourceItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public ParamValueSourceItemEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize from.</param>
		/// <param name="context">The streaming context.</param>
		private ParamValueSourceItemEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode

        public object GetValue(System.Data.DataRow row)
        {
            // The column name is built from the source's TempName and the item's FunctoidParam.
            // For example, TempName "S1" and FunctoidParam 2 give "__SYS_ICM_FPS1_2". The row's
            // table must already contain that column, or the indexer throws ArgumentException.
            string colname = string.Format("__SYS_ICM_FP{0}_{1}", this.SourceItem.Source.TempName, this.SourceItem.FunctoidParam);
            return row[colname];
        }

        public object GetSysValue(System.Data.DataRow row)
        {
            // Unlike GetValue, this returns the SourceItem entity itself rather than a cell value,
            // and the row is not read.
            return this.SourceItem;
        }

		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
