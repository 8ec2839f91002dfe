using System;

namespace LORBEFEN.EntityClasses 
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>
	/// Entity class which represents the entity 'SourceItem'.<br/><br/>
	/// </summary>
	[Serializable]
	public class SourceItemEntity : SourceItemEntityBase
	{
		public string FunctoidParam;
		public LORBEFEN.Datasource.DSField Field;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Initializes a new instance of the <see cref="SourceItemEntity"/> class.</summary>
		public SourceItemEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SourceItemEntityFactory())
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceItemEntity"/> class.</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		public SourceItemEntity(System.Int32 rowID):base(rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceItemEntity"/> class.</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		/// <param name="validator">The custom validator object for this SourceItemEntity</param>
		public SourceItemEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.SourceItemValidator validator):base(rowID, validator)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDWithValidatorConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceItemEntity"/> class.</summary>
		/// <param name="rowID">PK value for SourceItem which data should be fetched into this SourceItem object</param>
		/// <param name="validator">The custom validator object for this SourceItemEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public SourceItemEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.SourceItemValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDChainedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceItemEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public SourceItemEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PdfEfConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SourceItemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		// __LLBLGENPRO_USER_CODE_REGION_START SpecialCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods
		// __LLBLGENPRO_USER_CODE_REGION_END


		// __LLBLGENPRO_USER_CODE_REGION_START DifferenceUsageProtection
		/// <summary>
		/// Delete an existing Entity from persistent storage and raise the DeleteEvent.
		/// <br/><br/>
		/// </summary>
		/// <returns>True if the base delete succeeded, otherwise false</returns>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// When the base delete reports failure the method returns false and DeleteEvent is not
			// raised, so subscribers only hear about deletes that succeeded.
			if(!base.Delete(deleteRestriction))
			{
				return false;
			}
			else
			{
				// The event is raised only after the base delete has returned true.
				this.OnDelete();
				return true;
			}
		}

		public event EventHandler DeleteEvent = null;
		/// <summary>
		/// Raises DeleteEvent with this entity as sender and empty arguments; with no subscribers
		/// the delegate is null and nothing happens.
		/// </summary>
		protected void OnDelete()
		{
			if(this.DeleteEvent != null)
			{
				this.DeleteEvent(this,
					EventArgs.Empty);
			}
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
		 public string FieldName { get { return this.Name; } }

	    /// <summary>
	    /// True when the field is selected, takes part in any relation as child or parent, or has
	    /// any ParamValueSourceItems. An unselected field with all three counts at zero is the only
	    /// case that returns false.
	    /// </summary>
	    public bool RequiredForDiagram
        {
	        get
	        {
	            return IsSelected || (SourceRelationsAsChild.Count > 0) ||
	                   (SourceRelationsAsParent.Count > 0) ||
	                   (ParamValueSourceItems.Count > 0);
	        }
        }

        /// <summary>
        /// The getter never returns null: a null stored value comes back as an empty string. The
        /// setter passes the value unchanged to the base property.
        /// </summary>
        public override string Origin
        {
            get
            {
                // Reads the stored value by field index rather than through base.Origin, so the
                // null check below applies to the raw value.
                var currentFieldValue = GetCurrentFieldValue(7);
                if (currentFieldValue == null)
                    return "";
                else
                    return (string)currentFieldValue;
            }
            set { base.Origin = value; }
        }
	}
}
