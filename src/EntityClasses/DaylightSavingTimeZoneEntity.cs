namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'DaylightSavingTimeZone'.<br/><br/>
	/// 
	/// </summary>
	[System.Serializable]
	public class DaylightSavingTimeZoneEntity : DaylightSavingTimeZoneEntityBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingTimeZoneEntity"/> class.
		/// </summary>
		public DaylightSavingTimeZoneEntity() : base((SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory)(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory()), (SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory)(new LORBEFEN.FactoryClasses.DaylightSavingTimeZoneEntityFactory()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingTimeZoneEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		public DaylightSavingTimeZoneEntity(System.Int32 rowID) : 
				base(rowID)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingTimeZoneEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingTimeZoneEntity</param>
		public DaylightSavingTimeZoneEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DaylightSavingTimeZoneValidator validator) : 
				base(rowID, validator)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingTimeZoneEntity"/> class.
		/// </summary>
		/// <param name="rowID">PK value for DaylightSavingTimeZone which data should be fetched into this DaylightSavingTimeZone object</param>
		/// <param name="validator">The custom validator object for this DaylightSavingTimeZoneEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DaylightSavingTimeZoneEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.DaylightSavingTimeZoneValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DaylightSavingTimeZoneEntity"/> class.
		/// </summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		public DaylightSavingTimeZoneEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse) : 
				base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

#if !CF
		/// <summary>
		/// Private CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private DaylightSavingTimeZoneEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
#endif
    }
}
