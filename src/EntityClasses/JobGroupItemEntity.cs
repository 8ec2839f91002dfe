using LORBEFEN.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
namespace LORBEFEN.EntityClasses
{
    /// <summary>Entity class which represents the entity 'JobGroupItem'.<br/><br/></summary>
    [Serializable]
	public class JobGroupItemEntity : JobGroupItemEntityBase, IOrder
	{
        /// <summary>CTor</summary>
        public JobGroupItemEntity() : base(new PropertyDescriptorFactory(), new JobGroupItemEntityFactory()) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
        public JobGroupItemEntity(System.Int32 rowID)
			: base(rowID) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
        /// <param name="validator">The custom validator object for this JobGroupItemEntity</param>
        public JobGroupItemEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupItemValidator validator) : base(rowID, validator) { }
        
        /// <summary>CTor</summary>
        /// <param name="rowID">PK value for JobGroupItem which data should be fetched into this JobGroupItem object</param>
        /// <param name="validator">The custom validator object for this JobGroupItemEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public JobGroupItemEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.JobGroupItemValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        /// <summary>CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">Overriden IPropertyDescriptor factory to use</param>
        /// <param name="entityFactoryToUse">Overriden IEntityFactory to use</param>
        public JobGroupItemEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, entityFactoryToUse) { }
        // __LLBLGENPRO_USER_CODE_REGION_START AdditionalConstructors
        /// <summary>Private CTor, for (de)serialization</summary>
        private JobGroupItemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


		/// <summary>
		/// Every property here reads through ScheduleJob, so an item whose ScheduleJob is null
		/// throws on any of them.
		/// </summary>
		public string BatchNr
		{
			get
			{
				return ScheduleJob.BatchNr;
			}
		}

		public string JobName
		{
			get
			{
				return ScheduleJob.JobName;
			}
		}

		/// <summary>
		/// Reports the job's own step count, whereas a group counts each item as one step. Example:
		/// a group with 2 items whose jobs have 4 steps each reports 2, while each item reports 4.
		/// </summary>
		public int StepCount
		{
			get
			{
				return ScheduleJob.StepCount;
			}
		}
		public string Account
		{
			get
			{
				return ScheduleJob.Account;
			}
		}

		public string Status
		{
			get
			{
				return ScheduleJob.Status;
			}
		}

		/// <summary>
		/// Same as the group: any getter exception causes one refetch and a retry. A second failure
		/// propagates, and the refetch discards unsaved field changes.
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
		// __LLBLGENPRO_USER_CODE_REGION_END
	}
}
