namespace LORBEFEN.CollectionClasses
{
	using System;

	using LORBEFEN.EntityClasses;
	using LORBEFEN.FactoryClasses;
	using LORBEFEN.ValidatorClasses;
	using LORBEFEN.DaoClasses;
	using LORBEFEN.RelationClasses;

	/// <summary>
	/// strongly typed collection class holding TaskOutput objects.<br/><br/>
	/// </summary>
	/// <remarks>The benefit of using this strongly typed class is that the items can be accessed as TaskOutputEntity using the indexer</remarks>
	[Serializable]
	public class TaskOutputCollection : SD.LLBLGen.Pro.ORMSupportClasses.EntityCollectionBase
	{
		/// <summary>CTor</summary>
		public TaskOutputCollection()
			: base(new PropertyDescriptorFactory(), typeof(TaskOutputCollection), new TaskOutputEntityFactory())
		{
		}

		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">Entityfactory to use for creation of new entity objects</param>
		public TaskOutputCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, typeof(TaskOutputCollection), entityFactoryToUse)
		{
		}
		
		/// <summary>CTor</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use.</param>
		/// <param name="entityFactoryToUse">Entityfactory to use for creation of new entity objects</param>
		/// <param name="validatorToUse">Validator to attach to collection.</param>
		public TaskOutputCollection(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, TaskOutputValidator validatorToUse)
			: base(propertyDescriptorFactoryToUse, typeof(TaskOutputCollection), entityFactoryToUse, validatorToUse)
		{
		}
		
		/// <summary>private CTor used for deserialization</summary>
		/// <param name="info">SerializationInfo to read the serialized data from</param>
		/// <param name="context">Streaming context to read the serialized data from</param>
		private TaskOutputCollection (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		
#if !CF

		/// <summary>Fills this instance as an xml node. Mainly used by serializer. Do not use it yourselves.</summary>
		/// <returns>Filled node</returns>
		[Obsolete("ToXml is obsolete. use WriteXml instead.")]
		public override System.Xml.XmlNode ToXml() 
		{
			return base.ToXml("TaskOutputCollection");
		}

#endif

		/// <summary>Gets a range of entities using the output and task specified.</summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.OutputEntityBase outputInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance) 
		{
			return GetMultiManyToOne(outputInstance, taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, null);
		}
		/// <summary>Gets a range of entities using the output and task specified, using the filter specified.</summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.OutputEntityBase outputInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter) 
		{
			return GetMultiManyToOne(outputInstance, taskInstance, base.MaxNumberOfItemsToReturn, base.SortClauses, filter);
		}
		/// <summary>Gets a range of entities using the output and task specified, using the filter specified.</summary>
		public bool GetMultiManyToOne(LORBEFEN.EntityClasses.OutputEntityBase outputInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)
		{ 
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateTaskOutputDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, 
				EntityFactoryToUse, ValidatorToUse, filter, outputInstance, taskInstance);
		}
		/// <summary>Deletes an entity collection from the database using the output and task specified.</summary>
		public int DeleteMultiManyToOne(LORBEFEN.EntityClasses.OutputEntityBase outputInstance, LORBEFEN.EntityClasses.TaskEntityBase taskInstance)
		{
			return DAOFactory.CreateTaskOutputDAO().DeleteMulti(this.Transaction, outputInstance, taskInstance );
		}

		/// <summary>Updates this instance in the database using the output and task specified.</summary>
		public int UpdateMultiManyToOne(LORBEFEN.EntityClasses.TaskOutputEntityBase entityWithNewValues, LORBEFEN.EntityClasses.OutputEntity outputInstance, LORBEFEN.EntityClasses.TaskEntity taskInstance)
		{
			return DAOFactory.CreateTaskOutputDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, outputInstance, taskInstance);
		}
	
		/// <summary>
		/// Gets a range of entities using the filter as the selector for the elements.
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter)
		{
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses);
		}
		
		/// <summary>
		/// Gets a range of entities using the filter as the selector for the elements.
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn)
		{
			return GetMulti(selectFilter, maxNumberOfItemsToReturn, base.SortClauses);
		}
	
		/// <summary>
		/// Gets a range of entities using the filter as the selector for the elements.
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{ 
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateTaskOutputDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter);
		}
		
		/// <summary>
		/// Gets a range of entities using the filter as the selector for the elements.
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <param name="relations">Container for a list of additional relations to add to the query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return GetMulti(selectFilter, base.MaxNumberOfItemsToReturn, base.SortClauses, relations);
		}
		
		/// <summary>
		/// Gets a range of entities using the filter as the selector for the elements.
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="relations">Container for a list of additional relations to add to the query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool GetMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{ 
			if(!this.SuppressClearInGetMulti)
			{
				this.Clear();
			}
			return DAOFactory.CreateTaskOutputDAO().GetMulti(this.Transaction, this, maxNumberOfItemsToReturn, sortClauses, EntityFactoryToUse, ValidatorToUse, selectFilter, relations);
		}
		
		/// <summary>
		/// Gets a DataTable with the resultset of the entities which would have been retrieved based on the filter. 
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			return DAOFactory.CreateTaskOutputDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter);
		}
	
		/// <summary>
		/// Gets a DataTable with the resultset of the entities which would have been retrieved based on the filter.
		/// </summary>
		/// <param name="selectFilter">The select filter to apply to retrieve the entities present in this collection. </param>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting of the resultset.</param>
		/// <param name="relations">Container for a list of additional relations to add to the query.</param>
		/// <returns>Filled DataTable</returns>
		public static System.Data.DataTable GetMultiAsDataTable(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate selectFilter, long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateTaskOutputDAO().GetMultiAsDataTable(maxNumberOfItemsToReturn, sortClauses, selectFilter, relations);
		}
		
		/// <summary>
		/// Deletes a set of entities from the persistent storage based on the filter passed.
		/// </summary>
		/// <param name="deleteFilter">The delete filter to apply to retrieve the entities which have to be deleted.</param>
		/// <returns>the amount of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter)
		{
			return DAOFactory.CreateTaskOutputDAO().DeleteMulti(this.Transaction, deleteFilter);
		}
	
		/// <summary>
		/// Deletes a set of entities from the persistent storage based on the filter passed.
		/// </summary>
		/// <param name="deleteFilter">The delete filter to apply to retrieve the entities which have to be deleted.</param>
		/// <param name="relations">Container for a list of additional relations to add to the query.</param>
		/// <returns>the amount of deleted entities</returns>
		public int DeleteMulti(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateTaskOutputDAO().DeleteMulti(this.Transaction, deleteFilter, relations);
		}
	
		/// <summary>
		/// Updates entities in the persistent storage. Entities are filtered using filter and updated with the field values in entityWithNewValues.
		/// </summary>
		/// <param name="entityWithNewValues">Entity holding the new field values.</param>
		/// <param name="updateFilter">Filter to filter the entities in the persistent storage which are to be updated with the new values.</param>
		/// <returns>the amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.TaskOutputEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter)
		{
			return DAOFactory.CreateTaskOutputDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter );
		}
		
		/// <summary>
		/// Updates entities in the persistent storage. Entities are filtered using filter and updated with the field values in entityWithNewValues.
		/// </summary>
		/// <param name="entityWithNewValues">Entity holding the new field values.</param>
		/// <param name="updateFilter">Filter to filter the entities in the persistent storage which are to be updated with the new values.</param>
		/// <param name="relations">Container for a list of additional relations to add to the query.</param>
		/// <returns>the amount of updated rows</returns>
		public int UpdateMulti(LORBEFEN.EntityClasses.TaskOutputEntity entityWithNewValues, SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateFilter, SD.LLBLGen.Pro.ORMSupportClasses.IRelationCollection relations)
		{
			return DAOFactory.CreateTaskOutputDAO().UpdateMulti(entityWithNewValues.Fields, this.Transaction, updateFilter, relations );
		}

		/// <summary>Saves all entities in this collection to the persistent storage.</summary>
		/// <param name="recurse">When true, if this collection has EntityCollections in its child/related properties, the EntityCollectionBase.SaveMulti() methods for those will be called, otherwise they'll be skipped.</param>
		/// <returns>the amount of saved entities</returns>
		public override int SaveMulti(bool recurse)
		{
			int amount = 0;
			if(!this.ParticipatesInTransaction)
			{
				LORBEFEN.HelperClasses.Transaction trans = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveMulti");
				trans.Add(this);
				try
				{
					amount = base.SaveMulti(recurse);
					trans.Commit();
				}
				catch
				{
					trans.Rollback();
					throw;
				}
			}
			else
			{
				amount = base.SaveMulti(recurse);
			}
			return amount;
		}

		/// <summary>Deletes all entities in this collection from the persistent storage.</summary>
		/// <returns>the amount of deleted entities</returns>
		public override int DeleteMulti()
		{
			int amount = 0;
			if(!this.ParticipatesInTransaction)
			{
				LORBEFEN.HelperClasses.Transaction trans = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "DeleteMulti");
				trans.Add(this);
				try
				{
					amount = base.DeleteMulti();
					trans.Commit();
				}
				catch
				{
					trans.Rollback();
					throw;
				}
			}
			else
			{
				amount = base.DeleteMulti();
			}
			return amount;
		}

		/// <summary>
		/// Returns the name of the list, when data binding.
		/// </summary>
		/// <param name="listAccessors">PropertyDescriptors describing the current row</param>
		/// <returns>Name of the collection.</returns>
		public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			return "TaskOutputCollection";
		}
		
		/// <summary>Indexer property of the collection. Added to be complete typesafe.</summary>
		public LORBEFEN.EntityClasses.TaskOutputEntity this[int index]
		{
			get
			{
				return (LORBEFEN.EntityClasses.TaskOutputEntity)base.List[index];
			}
		}
	}
}
