using System;
using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'ParamValueFunctoid'.<br/><br/></summary>
	[Serializable]
	public class ParamValueFunctoidEntity : ParamValueFunctoidEntityBase, IFunctoidParamValue
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>CTor</summary>
		public ParamValueFunctoidEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ParamValueFunctoidEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueFunctoid which data should be fetched into this ParamValueFunctoid object</param>
		public ParamValueFunctoidEntity(System.Int32 rowID):base(rowID)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueFunctoid which data should be fetched into this ParamValueFunctoid object</param>
		/// <param name="validator">The custom validator object for this ParamValueFunctoidEntity</param>
		public ParamValueFunctoidEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueFunctoidValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueFunctoid which data should be fetched into this ParamValueFunctoid object</param>
		/// <param name="validator">The custom validator object for this ParamValueFunctoidEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public ParamValueFunctoidEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueFunctoidValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public ParamValueFunctoidEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize from.</param>
		/// <param name="context">The streaming context.</param>
		private ParamValueFunctoidEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode


        public object GetValue(System.Data.DataRow row)
        {
            // The value is read from the row column named by the functoid's ParamName. That column
            // must exist in the row's table or the indexer throws ArgumentException. A null cell
            // comes back as DBNull.Value rather than null.
            return row[this.ValueFunctoid.ParamName];
        }

        public object GetSysValue(System.Data.DataRow row)
        {
            // The functoid itself resolves the system value from ValueParamCode and the row, so
            // the result depends on that functoid's ParamSysValue.
            return this.ValueFunctoid.ParamSysValue(this.ValueParamCode, row);
        }

		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
