using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;

using SD.LLBLGen.Pro.ORMSupportClasses;

using LORBEFEN;
using LORBEFEN.DaoClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.ValidatorClasses;

namespace LORBEFEN.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving collections of JobGroupItemEntity objects.</summary>
	[Serializable]
	public class JobGroupItemCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public JobGroupItemCollection() : base(new PropertyDescriptorFactory(), typeof(JobGroupItemCollection), new JobGroupItemEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		public JobGroupItemCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(JobGroupItemCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		public JobGroupItemCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, JobGroupItemValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(JobGroupItemCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Private CTor for deserialization</summary>
		private JobGroupItemCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Converts this collection to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return base.ToXml("JobGroupItemCollection");
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities related to the instances passed in; a null instance is not used as a filter.</summary>
		public bool GetMultiManyToOne(JobGroupEntityBase jobGroupInstance, ScheduleJobEntityBase scheduleJobInstance)
		{
			return GetMultiManyToOne(jobGroupInstance, scheduleJobInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities related to the instances passed in, with the extra filter.</summary>
		public bool GetMultiManyToOne(JobGroupEntityBase jobGroupInstance, ScheduleJobEntityBase scheduleJobInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(jobGroupInstance, scheduleJobInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities related to the instances passed in, with the extra filter, limit and sorting.</summary>
		public bool GetMultiManyToOne(JobGroupEntityBase jobGroupInstance, ScheduleJobEntityBase scheduleJobInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupItemDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, jobGroupInstance, scheduleJobInstance);
		}

		/// <summary>Deletes the JobGroupItem entities related to the instances passed in.</summary>
		public int DeleteMultiManyToOne(JobGroupEntityBase jobGroupInstance, ScheduleJobEntityBase scheduleJobInstance)
		{
			return DAOFactory.CreateJobGroupItemDAO().DeleteMulti(Transaction, jobGroupInstance, scheduleJobInstance);
		}

		/// <summary>Updates the JobGroupItem entities related to the instances passed in with the changed values of entityWithNewValues.</summary>
		public int UpdateMultiManyToOne(JobGroupItemEntity entityWithNewValues, JobGroupEntityBase jobGroupInstance, ScheduleJobEntityBase scheduleJobInstance)
		{
			return DAOFactory.CreateJobGroupItemDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, jobGroupInstance, scheduleJobInstance);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities selected by the filter.</summary>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities selected by the filter, at most maxNumberOfItemsToReturn.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities selected by the filter, with limit and sorting.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupItemDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities selected by the filter, joining the relations passed in.</summary>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this collection the JobGroupItem entities selected by the filter, joining the relations passed in, with limit and sorting.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupItemDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the JobGroupItem rows selected by the filter in an untyped DataTable.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return DAOFactory.CreateJobGroupItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the JobGroupItem rows selected by the filter, joining the relations passed in, in an untyped DataTable.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateJobGroupItemDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes the JobGroupItem entities selected by the filter directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return DAOFactory.CreateJobGroupItemDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes the JobGroupItem entities selected by the filter, joining the relations passed in, directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateJobGroupItemDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates the JobGroupItem entities selected by the filter with the changed values of entityWithNewValues.</summary>
		public int UpdateMulti(JobGroupItemEntity entityWithNewValues, IPredicate updateFilter)
		{
			return DAOFactory.CreateJobGroupItemDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates the JobGroupItem entities selected by the filter, joining the relations passed in, with the changed values of entityWithNewValues.</summary>
		public int UpdateMulti(JobGroupItemEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateJobGroupItemDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
		}

		/// <summary>Saves all entities in this collection in one transaction when none is active.</summary>
		public override int SaveMulti(bool recurse)
		{
			int amountSaved = 0;
			if(!ParticipatesInTransaction)
			{
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				transactionToUse.Add(this);
				try
				{
					amountSaved = base.SaveMulti(recurse);
					transactionToUse.Commit();
				}
				catch
				{
					transactionToUse.Rollback();
					throw;
				}
				finally
				{
					transactionToUse.Dispose();
				}
			}
			else
			{
				amountSaved = base.SaveMulti(recurse);
			}
			return amountSaved;
		}

		/// <summary>Deletes all entities in this collection in one transaction when none is active.</summary>
		public override int DeleteMulti()
		{
			int amountDeleted = 0;
			if(!ParticipatesInTransaction)
			{
				Transaction transactionToUse = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				transactionToUse.Add(this);
				try
				{
					amountDeleted = base.DeleteMulti();
					transactionToUse.Commit();
				}
				catch
				{
					transactionToUse.Rollback();
					throw;
				}
				finally
				{
					transactionToUse.Dispose();
				}
			}
			else
			{
				amountDeleted = base.DeleteMulti();
			}
			return amountDeleted;
		}

		/// <summary>Returns the name of the list for data binding.</summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "JobGroupItemCollection";
		}

		/// <summary>Gets the JobGroupItemEntity at the index specified.</summary>
		public JobGroupItemEntity this[int index]
		{
			get { return (JobGroupItemEntity)base.List[index]; }
		}
	}
}
