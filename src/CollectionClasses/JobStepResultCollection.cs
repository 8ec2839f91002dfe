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
	/// <summary>Collection class for storing and retrieving collections of JobStepResultEntity objects.</summary>
	[Serializable]
	public class JobStepResultCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public JobStepResultCollection() : base(new PropertyDescriptorFactory(), typeof(JobStepResultCollection), new JobStepResultEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		public JobStepResultCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : base(propertyDescriptorFactoryToUse, typeof(JobStepResultCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		public JobStepResultCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, JobStepResultValidator validatorToUse) : base(propertyDescriptorFactoryToUse, typeof(JobStepResultCollection), entityFactoryToUse, validatorToUse)
		{
		}

		/// <summary>Private CTor for deserialization</summary>
		private JobStepResultCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Converts this collection to XML.</summary>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			return base.ToXml("JobStepResultCollection");
		}

		/// <summary>Retrieves in this collection the JobStepResult entities selected by the filter.</summary>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobStepResult entities selected by the filter, at most maxNumberOfItemsToReturn.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}

		/// <summary>Retrieves in this collection the JobStepResult entities selected by the filter, with limit and sorting.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobStepResultDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}

		/// <summary>Retrieves in this collection the JobStepResult entities selected by the filter, joining the relations passed in.</summary>
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);
		}

		/// <summary>Retrieves in this collection the JobStepResult entities selected by the filter, joining the relations passed in, with limit and sorting.</summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateJobStepResultDAO().GetMulti(Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}

		/// <summary>Retrieves the JobStepResult rows selected by the filter in an untyped DataTable.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return DAOFactory.CreateJobStepResultDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}

		/// <summary>Retrieves the JobStepResult rows selected by the filter, joining the relations passed in, in an untyped DataTable.</summary>
		public static DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateJobStepResultDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}

		/// <summary>Deletes the JobStepResult entities selected by the filter directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return DAOFactory.CreateJobStepResultDAO().DeleteMulti(Transaction, deleteFilter);
		}

		/// <summary>Deletes the JobStepResult entities selected by the filter, joining the relations passed in, directly in the database.</summary>
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateJobStepResultDAO().DeleteMulti(Transaction, deleteFilter, relations);
		}

		/// <summary>Updates the JobStepResult entities selected by the filter with the changed values of entityWithNewValues.</summary>
		public int UpdateMulti(JobStepResultEntity entityWithNewValues, IPredicate updateFilter)
		{
			return DAOFactory.CreateJobStepResultDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter);
		}

		/// <summary>Updates the JobStepResult entities selected by the filter, joining the relations passed in, with the changed values of entityWithNewValues.</summary>
		public int UpdateMulti(JobStepResultEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateJobStepResultDAO().UpdateMulti(entityWithNewValues.Fields, Transaction, updateFilter, relations);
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
			return "JobStepResultCollection";
		}

		/// <summary>Gets the JobStepResultEntity at the index specified.</summary>
		public JobStepResultEntity this[int index]
		{
			get { return (JobStepResultEntity)base.List[index]; }
		}
	}
}
