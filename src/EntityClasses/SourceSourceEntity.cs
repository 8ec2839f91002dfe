using System;

namespace LORBEFEN.EntityClasses 
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>
	/// Entity class which represents the entity 'SourceSource'.<br/><br/>
	/// </summary>
	[Serializable]
	public class SourceSourceEntity : SourceSourceEntityBase
	{
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Initializes a new instance of the <see cref="SourceSourceEntity"/> class.</summary>
		public SourceSourceEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SourceSourceEntityFactory())
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceSourceEntity"/> class.</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		public SourceSourceEntity(System.Int32 sourceSourceID):base(sourceSourceID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceSourceEntity"/> class.</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		/// <param name="validator">The custom validator object for this SourceSourceEntity</param>
		public SourceSourceEntity(System.Int32 sourceSourceID, LORBEFEN.ValidatorClasses.SourceSourceValidator validator):base(sourceSourceID, validator)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDWithValidatorConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceSourceEntity"/> class.</summary>
		/// <param name="sourceSourceID">PK value for SourceSource which data should be fetched into this SourceSource object</param>
		/// <param name="validator">The custom validator object for this SourceSourceEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public SourceSourceEntity(System.Int32 sourceSourceID, LORBEFEN.ValidatorClasses.SourceSourceValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(sourceSourceID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDChainedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceSourceEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public SourceSourceEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PdfEfConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SourceSourceEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		// __LLBLGENPRO_USER_CODE_REGION_START SpecialCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods
		// __LLBLGENPRO_USER_CODE_REGION_END

        public string JoinName
        {
            // Maps the stored relation type to the SQL join keyword: 1 gives LEFT, 2 INNER and 3
            // RIGHT.
            get
            {
                if (RelationType == 1)
                    return "LEFT";
                if (RelationType == 2)
                    return "INNER";
                if (RelationType == 3)
                    return "RIGHT";
                // Any other stored value, including 0, gives "???" rather than a keyword, so the
                // result must not be placed into SQL unchecked.
                return "???";
            }
        }
        /// <summary>
        /// Zero-based view of RelationType in the order LEFT, INNER, RIGHT. For example,
        /// RelationType 2 (INNER) reads as 1, and setting 0 stores 1 (LEFT). An unset value of 0
        /// reads as -1.
        /// </summary>
        public int RelationTypeAsIndex
        {
            get
            {
                return RelationType - 1;
            }
            set
            {
                // The setter does not check its range, so an index outside 0 to 2 stores a type
                // that JoinName reports as "???".
                RelationType = value + 1;
            }
        }
	}
}
