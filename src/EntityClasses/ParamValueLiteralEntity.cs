using System;
using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalUsings
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>Entity class which represents the entity 'ParamValueLiteral'.<br/><br/></summary>
	[Serializable]
	public class ParamValueLiteralEntity : ParamValueLiteralEntityBase, IFunctoidParamValue
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>CTor</summary>
		public ParamValueLiteralEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.ParamValueLiteralEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		public ParamValueLiteralEntity(System.Int32 rowID):base(rowID)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		/// <param name="validator">The custom validator object for this ParamValueLiteralEntity</param>
		public ParamValueLiteralEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueLiteralValidator validator):base(rowID, validator)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="rowID">PK value for ParamValueLiteral which data should be fetched into this ParamValueLiteral object</param>
		/// <param name="validator">The custom validator object for this ParamValueLiteralEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public ParamValueLiteralEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.ParamValueLiteralValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">property descriptor factory to use when constructing the entity's property descriptors</param>
		/// <param name="entityFactoryToUse">The entity factory to use for related entity retrieval operations</param>
		public ParamValueLiteralEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}
		
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info">The serialization info to deserialize from.</param>
		/// <param name="context">The streaming context.</param>
		private ParamValueLiteralEntity(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEntityCode

        public object GetValue(System.Data.DataRow row)
        {
            // A literal ignores the row entirely, so row may be null. The same Literal object is
            // returned on every call.
            return this.Literal;
        }

        public object GetSysValue(System.Data.DataRow row)
        {
            // A literal has no separate system form, so both GetValue and GetSysValue return the
            // same Literal.
            return this.Literal;
        }

		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
