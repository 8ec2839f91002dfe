using LORBEFEN.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
namespace LORBEFEN.EntityClasses
{
    /// <summary>Entity class which represents the entity 'JobGroup'.<br/><br/></summary>
    [Serializable]
	public class JobGroupEntity : JobGroupEntityBase, IOrder
	{
        /// <summary>CTor</summary>
        public JobGroupEntity() : base(new PropertyDescriptorFactory(), new JobGroupEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
        public JobGroupEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
        /// <param name="validator">The custom validator object for this JobGroupEntity</param>
        public JobGroupEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobGroup which data should be fetched into this JobGroup object</param>
        /// <param name="validator">The custom validator object for this JobGroupEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public JobGroupEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public JobGroupEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private JobGroupEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }



		/// <summary>
		/// Counts only direct children, so a child group is one step however much it holds.
		/// Example: 3 items and 2 child groups give 5.
		/// </summary>
		public int StepCount
		{
			get
			{
				return JobGroupItems.Count + ChildJobGroups.Count;
			}
		}

		public string JobName
		{
			get
			{
				return GroupNm;
			}
		}

		/// <summary>
		/// Account and Status are always empty for a group, while BatchNr is always "-".
		/// </summary>
		public string Account
		{
			get
			{
				return "";
			}
		}

		public string Status
		{
			get
			{
				return "";
			}
		}

		public string BatchNr
		{
			get
			{
				return "-";
			}
		}

		/// <summary>
		/// Any exception from the base getter causes one refetch and a second read. If that read
		/// also fails, the exception propagates. The refetch reloads every field, so unsaved
		/// changes to this group are lost.
		/// </summary>
		public override int OrderNr
		{
			get
			{
				try
				{
					return base.OrderNr;
				}
				catch
				{
					Refetch();
					return base.OrderNr;
				}
			}
			set
			{
				base.OrderNr = value;
			}
		}

		/// <summary>
		/// Child groups are deleted first, then items, and this group's own row last.
		/// deleteRestriction applies only to that last delete. Each loop relies on Delete removing
		/// index 0 from its collection; otherwise it never ends.
		/// </summary>
		public override bool Delete(IPredicate deleteRestriction)
		{
			while (this.ChildJobGroups.Count > 0)
			{
				this.ChildJobGroups[0].Delete();
			}
			while (this.JobGroupItems.Count > 0)
			{
				this.JobGroupItems[0].Delete();
			}

			return base.Delete(deleteRestriction);
		}
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
