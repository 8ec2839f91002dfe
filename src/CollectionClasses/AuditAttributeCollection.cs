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


	/// <summary>Collection class for working with AuditAttributeEntity objects</summary>
	[Serializable]
	public class AuditAttributeCollection : EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public AuditAttributeCollection()
			: base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), typeof(LORBEFEN.CollectionClasses.AuditAttributeCollection), new LORBEFEN.FactoryClasses.AuditAttributeEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used for constructing IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to use. </param>
		public AuditAttributeCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.AuditAttributeCollection), entityFactoryToUse)
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">IPropertyDescriptorFactory instance which should be used for constructing IPropertyDescriptor instances.</param>
		/// <param name="entityFactoryToUse">EntityFactory instance to use. </param>
		/// <param name="validatorToUse">IValidator instance to use</param>
		public AuditAttributeCollection(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse, AuditAttributeValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(LORBEFEN.CollectionClasses.AuditAttributeCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		private AuditAttributeCollection(SerializationInfo info, StreamingContext context) : base(info, context)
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
			XmlNode entityCollectionNode = this.ToXml("AuditAttributeCollection");
			return entityCollectionNode;
		}
		
		/// <summary>
		/// Fetches the audit attributes that belong to the given consolidated audit, using the
		/// collection's current limit and sort settings.
		/// </summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.AuditConsolidateEntityBase auditConsolidateInstance)
		{
			return GetMultiManyToOne(auditConsolidateInstance, MaxNumberOfItemsToReturn, SortClauses, null);
		}
		
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.AuditConsolidateEntityBase auditConsolidateInstance, IPredicateExpression filter)
		{
			return GetMultiManyToOne(auditConsolidateInstance, MaxNumberOfItemsToReturn, SortClauses, filter);
		}

		/// <summary>
		/// Unless SuppressClearInGetMulti is set, the collection is emptied first. The filter
		/// narrows the rows tied to the consolidated audit and may be null, as the shorter
		/// overloads pass it.
		/// </summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.AuditConsolidateEntityBase auditConsolidateInstance, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IPredicateExpression filter)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			return DAOFactory.CreateAuditAttributeDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, filter, auditConsolidateInstance);
		}

		/// <summary>
		/// Removes every row tied to the consolidated audit directly in the database, inside this
		/// collection's Transaction when there is one.
		/// </summary>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.AuditConsolidateEntityBase auditConsolidateInstance)
		{
			return DAOFactory.CreateAuditAttributeDAO().DeleteMulti(this.Transaction, auditConsolidateInstance);
		}

		/// <summary>
		/// Copies the changed fields of entityWithNewValues onto every row tied to the consolidated
		/// audit and returns the affected-row count.
		/// </summary>
		public int UpdateMultiManyToOne(AuditAttributeEntityBase entityWithNewValues, AuditConsolidateEntity auditConsolidateInstance)
		{
			return DAOFactory.CreateAuditAttributeDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, auditConsolidateInstance);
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
			return DAOFactory.CreateAuditAttributeDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter);
		}
		
		public bool GetMulti(IPredicate selectFilter, IRelationCollection relations)
		{
			return GetMulti(selectFilter, this.MaxNumberOfItemsToReturn, this.SortClauses, relations);

		}
		
		/// <summary>
		/// Relations allow filtering on joined entities' fields; only AuditAttribute rows are
		/// loaded.
		/// </summary>
		public bool GetMulti(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}			
			return DAOFactory.CreateAuditAttributeDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, this.ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary>
		/// Static and outside any transaction: it returns a new DataTable and does not fill a
		/// collection.
		/// </summary>
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return DAOFactory.CreateAuditAttributeDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
		
		public static System.Data.DataTable GetMultiAsDataTable(IPredicate selectFilter, long maxNumberOfItemsToReturn, ISortExpression sortClauses, IRelationCollection relations)
		{
			return DAOFactory.CreateAuditAttributeDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>
		/// Deletes straight in the database; loaded entities stay in the collection, and the return
		/// value is the affected-row count.
		/// </summary>
		public int DeleteMulti(IPredicate deleteFilter)
		{
			return DAOFactory.CreateAuditAttributeDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
		
		public int DeleteMulti(IPredicate deleteFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateAuditAttributeDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
		
		/// <summary>
		/// Only the fields changed on entityWithNewValues are written, to every row the filter
		/// matches.
		/// </summary>
		public int UpdateMulti(AuditAttributeEntity entityWithNewValues, IPredicate updateFilter)
		{
			return DAOFactory.CreateAuditAttributeDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter);
		}
		
		public int UpdateMulti(AuditAttributeEntity entityWithNewValues, IPredicate updateFilter, IRelationCollection relations)
		{
			return DAOFactory.CreateAuditAttributeDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations);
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
			// to the owner. Otherwise it uses its own ReadCommitted transaction so a failed batch
			// leaves no partial saves.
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
			// is in use.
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
		
		public override string GetListName(PropertyDescriptor[] listAccessors)
		{
            return "AuditAttributeCollection";
		}

		/// <summary>Gets the AuditAttributeEntity at the specified index</summary>
		public AuditAttributeEntity this[int index]
		{
			get
			{
				// The cast assumes every item is an AuditAttributeEntity, the type the entity
				// factory creates.
				return (AuditAttributeEntity)List[index];
			}
		}

		#endregion
	}
}
