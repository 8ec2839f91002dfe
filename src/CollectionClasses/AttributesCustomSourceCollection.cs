namespace LORBEFEN.CollectionClasses
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Data;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using LORBEFEN;
	using LORBEFEN.EntityClasses;
	using LORBEFEN.FactoryClasses;
	using LORBEFEN.RelationClasses;
	using LORBEFEN.ValidatorClasses;
	using LORBEFEN.HelperClasses;


	/// <summary>Collection class for working with AttributesCustomSourceEntity objects</summary>
	[Serializable]
	public class AttributesCustomSourceCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public AttributesCustomSourceCollection()
			: base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(LORBEFEN.CollectionClasses.AttributesCustomSourceCollection), new LORBEFEN.FactoryClasses.AttributesCustomSourceEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used for constructing IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to use. </param>
		public AttributesCustomSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.AttributesCustomSourceCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used for constructing IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to use. </param>
		/// <param name="validatorToUse">IValidator instance to use</param>
		public AttributesCustomSourceCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, AttributesCustomSourceValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.AttributesCustomSourceCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		private AttributesCustomSourceCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region Custom Collection Code
		
		/// <summary>
		/// Kept only for callers of the older XML API; the root element is named after this
		/// collection so the output matches GetListName.
		/// </summary>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override XmlNode ToXml()
		{
			XmlNode entityCollectionNode = this.ToXml("AttributesCustomSourceCollection");
			return entityCollectionNode;
		}
		
		/// <summary>
		/// Fetches the rows that belong to both the given custom source and the given task, using
		/// the collection's current limit and sort settings.
		/// </summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			return GetMultiManyToOne(customSourceInstance, taskInstance, MaxNumberOfItemsToReturn, SortClauses, null);
		}
		
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(customSourceInstance, taskInstance, MaxNumberOfItemsToReturn, SortClauses, filter);
		}

		/// <summary>
		/// Unless SuppressClearInGetMulti is set, the collection is emptied first. The extra filter
		/// narrows the rows tied to both parent entities and may be null, as the shorter overloads
		/// pass it.
		/// </summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			return DAOFactory.CreateAttributesCustomSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, filter, customSourceInstance, taskInstance);
		}

		/// <summary>
		/// Removes every row tied to both parents directly in the database, inside this
		/// collection's Transaction when there is one; loaded entities are left as they are.
		/// </summary>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.CustomSourceEntityBase customSourceInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().DeleteMulti(this.Transaction, customSourceInstance, taskInstance);
		}

		/// <summary>
		/// Copies the changed fields of entityWithNewValues onto every row tied to both parents and
		/// returns the affected-row count.
		/// </summary>
		public int UpdateMultiManyToOne(AttributesCustomSourceEntityBase entityWithNewValues, CustomSourceEntity customSourceInstance, TaskEntity taskInstance)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, customSourceInstance, taskInstance);
		}

		/// <summary>
		/// Uses the collection's current MaxNumberOfItemsToReturn and SortClauses, so setting those
		/// properties beforehand changes what this overload fetches.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses);
		}
		
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, this.SortClauses);
		}
		
		/// <summary>
		/// Unless SuppressClearInGetMulti is set, the collection is emptied before the fetch, so
		/// repeated calls replace the earlier results.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			return DAOFactory.CreateAttributesCustomSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);

		}
		
		/// <summary>
		/// Relations allow filtering on joined entities' fields; only AttributesCustomSource rows
		/// are loaded.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			return DAOFactory.CreateAttributesCustomSourceDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary>
		/// Static and outside any transaction: it returns a new DataTable and does not fill a
		/// collection.
		/// </summary>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>
		/// Deletes straight in the database without loading rows; entities already in this
		/// collection are not removed.
		/// </summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>
		/// Only the fields changed on entityWithNewValues are written, to every row the filter
		/// matches.
		/// </summary>
		public int UpdateMulti(AttributesCustomSourceEntity entityWithNewValues, IPredicate updateFilter)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		public int UpdateMulti(AttributesCustomSourceEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateAttributesCustomSourceDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
		}

		/// <summary>Saves all unsaved entities in this collection to the persistent storage. New,
		/// unchanged and deleted entities are skipped. The collection is traversed recursively, as well as any other related entities
		/// of the entities within the collection. Thus related entity graphs which sit at the many-side of this collection are saved as
		/// well. This method is mainly useful for typed collections which are generated by the LLBLGen Pro generator. 
		/// It will honor the transactional setting of this collection and will create a new transaction object if necessary</summary>
		/// <param name="recurse">When true, it will also save any dirty contained entities.</param>
		public override int SaveMulti(bool recurse)
		{
			// Enlisted in an outer transaction, it saves inside it and leaves commit or rollback
			// to the owner. Otherwise it wraps the save in its own ReadCommitted transaction so
			// the batch is all or nothing.
			int savedEntities = 0;
			if(!ParticipatesInTransaction)
			{
				Transaction t = new Transaction(IsolationLevel.ReadCommitted, "SaveMulti");
				t.Add(this);
				try
				{
					savedEntities = base.SaveMulti(recurse);
					t.Commit();
				}
				catch
				{
					// Rolls back every save in the batch, then rethrows the original exception.
					t.Rollback();
					throw;
				}
			}
			else
			{
				savedEntities = base.SaveMulti(recurse);
			}
			return savedEntities;
		}
		
		/// <summary>Deletes all Entities in this collection from the persistent storage.
		/// It will honor the transactional setting of this collection and will create a new transaction object if necessary</summary>
		public override int DeleteMulti()
		{
			// Uses the same rule as SaveMulti: it opens its own transaction only when no outer one
			// exists.
			int toReturn = 0;
			if(!ParticipatesInTransaction)
			{
				Transaction t = new Transaction(IsolationLevel.ReadCommitted, "DeleteMulti");
				t.Add(this);
				try
				{
					toReturn = base.DeleteMulti();
					t.Commit();
				}
				catch
				{
					t.Rollback();
					throw;
				}
			}
			else
			{
				toReturn = base.DeleteMulti();
			}
			return toReturn;
		}
		
		/// <summary>
		/// The name is fixed, so binding sees the same list name whatever accessors are passed.
		/// </summary>
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
            return "AttributesCustomSourceCollection";
		}

		/// <summary>Gets the AttributesCustomSourceEntity at the specified index</summary>
		public AttributesCustomSourceEntity this[int index]
		{
			get
			{
				// The cast assumes every item is an AttributesCustomSourceEntity, the type the
				// entity factory creates.
				return (AttributesCustomSourceEntity)List[index];
			}
		}

		#endregion
	}
}
