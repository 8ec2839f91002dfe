using System;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'DaylightSavingRule'.<br/><br/>
	/// 
	/// </summary>
	[System.Serializable]
	public class DaylightSavingRuleEntity : DaylightSavingRuleEntityBase , System.IComparable
	{
        static LORBEFEN.CollectionClasses.DaylightSavingRuleCollection _daylightSavingRules;

        static DaylightSavingRuleEntity()
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingRuleEntity"/> class.
		/// </summary>
		public DaylightSavingRuleEntity() : base((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory()), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)(new LORBEFEN.FactoryClasses.DaylightSavingRuleEntityFactory()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingRuleEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		public DaylightSavingRuleEntity(System.Int32 rowID) : 
				base(rowID)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingRuleEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingRuleEntity</param>
		public DaylightSavingRuleEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DaylightSavingRuleValidator validator) : 
				base(rowID, validator)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingRuleEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DaylightSavingRule which data should be fetched into this DaylightSavingRule object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingRuleEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DaylightSavingRuleEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DaylightSavingRuleValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingRuleEntity"/> class.
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DaylightSavingRuleEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

#if !CF
		/// <summary>
		/// Private CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private DaylightSavingRuleEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
#endif
        public int CompareTo(Object obj)
        {
            return this.CountryDescription.CompareTo(((DaylightSavingRuleEntity)obj).CountryDescription);
        }

        public static void ClearDaylightSavingRules()
        {
            _daylightSavingRules = null;
        }

        public static LORBEFEN.CollectionClasses.DaylightSavingRuleCollection DaylightSavingRules
        {
            get
            {
                if (_daylightSavingRules == null)
                {
                    _daylightSavingRules = new LORBEFEN.CollectionClasses.DaylightSavingRuleCollection();
                    _daylightSavingRules.GetMulti(null);
                }
                return _daylightSavingRules;                
            }
        }

    }
}
