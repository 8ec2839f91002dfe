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
	/// <summary>Collection class for storing and retrieving collections of JobGroupEntity objects.</summary>
	[Serializable]
	public class JobGroupCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public JobGroupCollection() : base(new PropertyDescriptorFactory(), typeof(JobGroupCollection), new JobGroupEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		public JobGroupCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(JobGroupCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		public JobGroupCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, JobGroupValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(JobGroupCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Private CTor for deserialization</summary>
		private JobGroupCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Converts this collection to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return base.ToXml("JobGroupCollection");
		}

		/// <summary>Retrieves in this collection the JobGroup entities related to the instances passed in; a null instance is not used as a filter.</summary>
		public bool GetMultiManyToOne(JobGroupEntityBase parentJobGroupInstance)
		{
			return GetMultiManyToOne(parentJobGroupInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, null);
		}

		/// <summary>Retrieves in this collection the JobGroup entities related to the instances passed in, with the extra filter.</summary>
		public bool GetMultiManyToOne(JobGroupEntityBase parentJobGroupInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(parentJobGroupInstance, this.MaxNumberOfItemsToReturn, this.SortClauses, filter);
		}

		/// <summary>Retrieves in this collection the JobGroup entities related to the instances passed in, with the extra filter, limit and sorting.</summary>
		public bool GetMultiManyToOne(JobGroupEntityBase parentJobGroupInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, filter, parentJobGroupInstance);
		}

		/// <summary>Deletes the JobGroup entities related to the instances passed in.</summary>
		public int DeleteMultiManyToOne(JobGroupEntityBase parentJobGroupInstance)
		{
			return DAOFactory.CreateJobGroupDAO().DeleteMulti(Transaction, parentJobGroupInstance);
		}

		/// <summary>Updates the JobGroup entities related to the instances passed in with the changed values of entityWithNewValues.</summary>
		public int UpdateMultiManyToOne(JobGroupEntity entityWithNewValues, JobGroupEntityBase parentJobGroupInstance)
		{
			return DAOFactory.CreateJobGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, parentJobGroupInstance);
		}

		/// <summary>Retrieves in this collection the JobGroup entities related to the ScheduleJobEntityBase instance over an m:n relation.</summary>
		public bool GetMultiManyToManyUsingScheduleJob(ScheduleJobEntityBase scheduleJobInstance)
		{
			return GetMultiManyToManyUsingScheduleJob(scheduleJobInstance, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobGroup entities related to the ScheduleJobEntityBase instance over an m:n relation, with limit and sorting.</summary>
		public bool GetMultiManyToManyUsingScheduleJob(ScheduleJobEntityBase scheduleJobInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupDAO().GetMultiUsingScheduleJob(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, scheduleJobInstance);
		}

		/// <summary>Retrieves in this collection the JobGroup entities selected by the filter.</summary>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobGroup entities selected by the filter, at most maxNumberOfItemsToReturn.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobGroup entities selected by the filter, with limit and sorting.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this collection the JobGroup entities selected by the filter, joining the relations passed in.</summary>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this collection the JobGroup entities selected by the filter, joining the relations passed in, with limit and sorting.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobGroupDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the JobGroup rows selected by the filter in an untyped DataTable.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return DAOFactory.CreateJobGroupDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the JobGroup rows selected by the filter, joining the relations passed in, in an untyped DataTable.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateJobGroupDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes the JobGroup entities selected by the filter directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return DAOFactory.CreateJobGroupDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes the JobGroup entities selected by the filter, joining the relations passed in, directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateJobGroupDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates the JobGroup entities selected by the filter with the changed values of entityWithNewValues.</summary>
		public int UpdateMulti(JobGroupEntity entityWithNewValues, IPredicate updateFilter)
		{
			return DAOFactory.CreateJobGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates the JobGroup entities selected by the filter, joining the relations passed in, with the changed values of entityWithNewValues.</summary>
		public int UpdateMulti(JobGroupEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateJobGroupDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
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
			return "JobGroupCollection";
		}

		/// <summary>Gets the JobGroupEntity at the index specified.</summary>
		public JobGroupEntity this[int index]
		{
			get { return (JobGroupEntity)base.List[index]; }
		}
	}
}
