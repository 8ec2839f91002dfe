using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Entity base class which represents the base class for the LLBLGen Pro generated entity classes.<br/><br/>
	/// </summary>
	[Serializable]
	public abstract class LDAPTaskEntityBase : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase, System.Runtime.Serialization.ISerializable
	{
		private LORBEFEN.CollectionClasses.LDAPEntryCollection	_lDAPEntry;
		private bool	_alwaysFetchLDAPEntry, _alreadyFetchedLDAPEntry;

        private LORBEFEN.CollectionClasses.LDAPFieldCollection	_lDAPField;
		private bool	_alwaysFetchLDAPField, _alreadyFetchedLDAPField;

        private TaskEntity _task;
		private bool	_alwaysFetchTask, _alreadyFetchedTask;

		private static System.Collections.Hashtable	_customProperties;
		private static System.Collections.Hashtable	_fieldsCustomProperties;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this entity class or derived classes is constructed.</summary>
		static LDAPTaskEntityBase() { SetupCustomPropertyHashtables(); }

		/// <summary> CTor</summary>
		public LDAPTaskEntityBase()
		{
			InitClassEmpty(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPTaskEntityFactory());
		}


		/// <summary> CTor. Fetches the entity with the PK specified.</summary>
		/// <param name="rowID"></param>
		public LDAPTaskEntityBase(System.Int32 rowID)

		{
			// __LLBLGENPRO_USER_CODE_REGION_START Constructor1
			// __LLBLGENPRO_USER_CODE_REGION_END
			InitClassFetch(rowID, new LORBEFEN.ValidatorClasses.LDAPTaskValidator(), new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPTaskEntityFactory());

			// __LLBLGENPRO_USER_CODE_REGION_START Constructor2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary> CTor. Fetches the entity with the PK specified.</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this LDAPTaskEntity</param>
		public LDAPTaskEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPTaskValidator validator)

		{
			// __LLBLGENPRO_USER_CODE_REGION_START Constructor1
			// __LLBLGENPRO_USER_CODE_REGION_END
			InitClassFetch(rowID, validator, new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.LDAPTaskEntityFactory());

			// __LLBLGENPRO_USER_CODE_REGION_START Constructor2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


        /// <summary> CTor. Fetches the entity with the PK specified.</summary>
		/// <param name="rowID"></param>
		/// <param name="validator">The custom validator object for this LDAPTaskEntity</param>
        /// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		public LDAPTaskEntityBase(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPTaskValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassFetch(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> CTor</summary>
        /// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
        /// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		public LDAPTaskEntityBase(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassEmpty(propertyDescriptorFactoryToUse, entityFactoryToUse);
		}

		/// <summary> Protected Deserialization constructor</summary>
		/// <param name="info">The SerializationInfo to use.</param>
		/// <param name="context">The StreamingContext</param>
		protected LDAPTaskEntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// Names and types here must match the keys written in GetObjectData exactly. A renamed
			// or missing key makes GetValue or GetBoolean throw SerializationException.
			_lDAPEntry = (LORBEFEN.CollectionClasses.LDAPEntryCollection)info.GetValue("_lDAPEntry", typeof(LORBEFEN.CollectionClasses.LDAPEntryCollection));
			_alwaysFetchLDAPEntry = info.GetBoolean("_alwaysFetchLDAPEntry");
			_alreadyFetchedLDAPEntry = info.GetBoolean("_alreadyFetchedLDAPEntry");

			_lDAPField = (LORBEFEN.CollectionClasses.LDAPFieldCollection)info.GetValue("_lDAPField", typeof(LORBEFEN.CollectionClasses.LDAPFieldCollection));
			_alwaysFetchLDAPField = info.GetBoolean("_alwaysFetchLDAPField");
			_alreadyFetchedLDAPField = info.GetBoolean("_alreadyFetchedLDAPField");

			_task = (TaskEntity)info.GetValue("_task", typeof(TaskEntity));
			if(_task!=null)
			{
				// Event subscriptions are not part of the serialized data. The AfterSave handler
				// is re-attached here so TaskID still syncs when the deserialized task is saved.
				_task.AfterSave+=new EventHandler(OnEntityAfterSave);
			}
			_alwaysFetchTask = info.GetBoolean("_alwaysFetchTask");
			_alreadyFetchedTask = info.GetBoolean("_alreadyFetchedTask");

			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Reads the entity from the XML node and marks the related data which is present as fetched</summary>
		public override void ReadXml(System.Xml.XmlNode node)
		{
			base.ReadXml(node);
			// Data counts as fetched only if the XML carried some. An empty collection or an
			// absent task stays unfetched, so the first access still loads from the database.
			_alreadyFetchedLDAPEntry = (_lDAPEntry.Count > 0);
			_alreadyFetchedLDAPField = (_lDAPField.Count > 0);
			_alreadyFetchedTask = (_task!=null);
		}

		/// <summary>Saves the current ("dirty") Entity and its dirty (and new) contained related entities to the persistent storage. </summary>
		/// <param name="updateRestriction">The extra filter for database updates.</param>
		/// <param name="recurse">When true it will save dirty and/or new related entities as well. When false it will save just this entity. When dirty fields in related entities exist, the data changes are not persisted to the persistent storage</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public override bool Save(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction, bool recurse)
		{
			bool	containTransaction = false;
			LORBEFEN.HelperClasses.Transaction	containedTransaction = null;
			// A private transaction is opened only for a recursive save that is not already inside
			// a caller's transaction. A caller's transaction is never committed or rolled back
			// here.
			if((recurse) && !this.ParticipatesInTransaction)
			{
				containedTransaction = new LORBEFEN.HelperClasses.Transaction(System.Data.IsolationLevel.ReadCommitted, "SaveRecursively");
				// Enlisting this entity makes base.Save run all recursive inserts and updates on
				// one connection, so they commit or roll back together.
				containedTransaction.Add(this);
				containTransaction = true;
			}
			try
			{
				bool	displayResult = base.Save(updateRestriction, recurse);
				if(containTransaction)
				{
					if(displayResult)
					{
						containedTransaction.Commit();
					}
					else
					{
						containedTransaction.Rollback();
					}
				}
				// __LLBLGENPRO_USER_CODE_REGION_START AfterSave

				// __LLBLGENPRO_USER_CODE_REGION_END
				return displayResult;
			}
			catch
			{
				// The private transaction is rolled back and the original exception is rethrown
				// unchanged. A false result from base.Save is rolled back above and returned.
				if(containTransaction)
				{
					containedTransaction.Rollback();
				}
				// __LLBLGENPRO_USER_CODE_REGION_START SaveException

				// __LLBLGENPRO_USER_CODE_REGION_END
				throw;
			}
			finally
			{
				// The finally block runs after both commit and rollback, so the private
				// transaction is always disposed and the entity is not left enlisted in it.
				if(containTransaction)
				{
					containedTransaction.Dispose();
					containedTransaction = null;
				}
			}
		}

		/// <summary>Gets the data necessary to rebuild this object when it is deserialized. It stores all member fields which are related to the DB and the ones
		/// which aren't into the info object.</summary>
		/// <param name="info">The SerializationInfo with all related fields to the DB, which aren't (Navigator) objects. Is in and Out.</param>
		/// <param name="context">The serialization context to serialize with</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("_lDAPEntry", _lDAPEntry);
			info.AddValue("_alwaysFetchLDAPEntry", _alwaysFetchLDAPEntry);
			info.AddValue("_alreadyFetchedLDAPEntry", _alreadyFetchedLDAPEntry);

			info.AddValue("_lDAPField", _lDAPField);
			info.AddValue("_alwaysFetchLDAPField", _alwaysFetchLDAPField);
			info.AddValue("_alreadyFetchedLDAPField", _alreadyFetchedLDAPField);
			info.AddValue("_task", _task);

			info.AddValue("_alwaysFetchTask", _alwaysFetchTask);
			info.AddValue("_alreadyFetchedTask", _alreadyFetchedTask);

			// The base fields are written after this class's own members. The deserialization
			// constructor reads its members after base(info, context), so keys only need to be
			// unique, not ordered.
			base.GetObjectData(info, context);

			// __LLBLGENPRO_USER_CODE_REGION_START GetObjectInfo
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary>Sets the related entity property to the entity specified. If the properties value is already set, it will do nothing.</summary>
		/// <param name="relatedEntity">Entity to set as an related entity</param>
		/// <param name="fieldName">Name of the field mapped onto the related entity's property.</param>
		public override void SetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					// "Task" swaps the parent through SetupSyncTask. Entries and fields are added
					// to the loaded collection, and unknown names are ignored.
					SetupSyncTask(relatedEntity);
					break;
				case "LDAPEntry":
					_lDAPEntry.Add(relatedEntity);
					break;
				case "LDAPField":
					_lDAPField.Add(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Unsets the related entity property to the entity specified. If the properties value is already set to null, it will do nothing.
		/// If the passed in entity has either been passed in previously with SetRelatedEntity or has been set using the property setter, the
		/// 'field' and the properties of the related entity are reset to null</summary>
		/// <param name="relatedEntity">Entity to unset as an related entity</param>
		/// <param name="fieldName">Name of the field which is mapped onto the related entity's field.</param>
		public override void UnsetRelatedEntity(SD.LLBLGen.Pro.ORMSupportClasses.IEntity relatedEntity, string fieldName)
		{
			switch(fieldName)
			{
				case "Task":
					// False is passed because this call comes from the task side, so the task is
					// not signalled a second time.
					DesetupSyncTask(false);
					break;
				case "LDAPEntry":
					_lDAPEntry.Remove(relatedEntity);
					break;
				case "LDAPField":
					_lDAPField.Remove(relatedEntity);
					break;
				default:
					break;
			}
		}

		/// <summary>Gets a list of all entities referenced by this entity but not persisted yet (no PK set, IsNew == true) and which can't be saved by saving this entity alone.</summary>
		public override System.Collections.ArrayList GetDependingRelatedEntities()
		{
			// Nothing depends on this entity being saved first, so the list is always empty.
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			return toReturn;
		}

		/// <summary>Gets a list of all entities this entity depends on.</summary>
		public override System.Collections.ArrayList GetDependentRelatedEntities()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// The task is reported as a dependency so a recursive save inserts it before this row,
			// which needs its TaskID.
			if(_task!=null)
			{
				toReturn.Add(_task);
			}
			return toReturn;
		}

		/// <summary>Gets a list of the member entity collections of this entity.</summary>
		public override System.Collections.ArrayList GetMemberEntityCollections()
		{
			System.Collections.ArrayList toReturn = new System.Collections.ArrayList();
			// Both child collections are returned so recursive save and the framework's traversal
			// also visit loaded entries and fields.
			toReturn.Add(_lDAPEntry);
			toReturn.Add(_lDAPField);
			return toReturn;
		}

		/// <summary>Converts this entity to its XML representation.</summary>
		/// <returns>XmlNode with the entity's data.</returns>
		[System.Obsolete("ToXml is obsolete. use WriteXml instead.", false)]
		public override System.Xml.XmlNode ToXml()
		{
			// The element name "LDAPTaskEntity" is passed explicitly to the base ToXml.
			return base.ToXml("LDAPTaskEntity");
		}


		/// <summary>Gets the hashcode for this instance.</summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>Fetches the entity from the persistent storage using the PK specified. If succeeded it returns true, if not, it returns false. </summary>
		/// <returns>true if succeeded, false otherwise</returns>
 		public bool FetchUsingPK(System.Int32 rowID)
		{
			return Fetch(rowID);
		}

		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalMethods
		/// <summary>Refetches the entity from the persistent storage. If the entity is new or the fetch fails, it will return false.</summary>
		/// <returns>true if refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			// This throws ORMFieldIsNullException instead of returning false when RowID has no
			// value, for example on a new entity with an unset key.
			return Fetch(this.RowID);
		}

		/// <summary>Unsets the related task if no related entries or fields exist. Returns false otherwise.</summary>
		public bool UnsetRelatedEntities()

		{
			// only delete/unset if none of the relations would be violated. Else return false.
			if(!this.IsNew)
			{
				GetMultiLDAPEntry(false);
				GetMultiLDAPField(false);
			}
			if(_lDAPEntry.Count > 0)
			{
				return false;
			}
			if(_lDAPField.Count > 0)
			{
				return false;
			}

			// unset related entities
			DesetupSyncTask(true);
			return true;
		}

		/// <summary>Deletes the entity from the persistent storage, provided no related entries or fields exist.</summary>
		public override bool Delete(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate deleteRestriction)
		{
			// only delete/unset if none of the relations would be violated. Else return false.
			if(!UnsetRelatedEntities())
			{
				return false;
			}
			// delete the entity.
			bool toReturn = (LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPTaskDAO()).DeleteLDAPTask(this.Fields, this.Transaction, deleteRestriction);
			// The base Delete runs only after the DAO reports that the row was removed. A failed
			// DAO delete returns false with the base state unchanged, although the task was
			// already unlinked above.
			if(toReturn)
			{
				base.Delete(deleteRestriction);
			}
			return toReturn;
		}
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Checks if the current value of the field specified is NULL.</summary>
		/// <returns>true if the field's value is NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(LDAPTaskFieldIndex fieldIndex)
		{
			// This reads IsNull from the field at that index in Fields and does not throw on NULL,
			// unlike the property getters.
			return ((SD.LLBLGen.Pro.ORMSupportClasses.IEntityFieldCore)this.Fields[(int)fieldIndex]).IsNull;
		}




		/// <summary> Retrieves all related entities of type 'LDAPEntryEntity' using a relation of type '1:n'</summary>
		/// <returns>A LDAPEntryCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPEntryCollection GetMultiLDAPEntry(bool forceFetch)

		{
			// A cached collection is reloaded only when it was never fetched, when forceFetch is
			// true, or when AlwaysFetchLDAPEntry is set. Otherwise the in-memory collection is
			// returned, including unsaved changes.
			if( !_alreadyFetchedLDAPEntry || forceFetch || _alwaysFetchLDAPEntry) 
			{
				// No database call is made during serialization. The collection is returned as it
				// is and stays marked unfetched.
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPEntry.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPEntry);
					}
					// Without forceFetch, fetched rows are merged into the current contents
					// instead of clearing them first. The flag is reset right after, so later
					// fetches clear as usual.
					_lDAPEntry.SuppressClearInGetMulti=!forceFetch;
					_lDAPEntry.GetMultiManyToOne(this);
					_lDAPEntry.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPEntry = true;
				}
			}
			return _lDAPEntry;
		}

		/// <summary> Retrieves all related entities of type 'LDAPEntryEntity' using a relation of type '1:n', using the filter specified.</summary>
		/// <returns>A LDAPEntryCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPEntryCollection GetMultiLDAPEntry(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)

		{
			if( !_alreadyFetchedLDAPEntry || forceFetch || _alwaysFetchLDAPEntry) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPEntry.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPEntry);
					}
					_lDAPEntry.SuppressClearInGetMulti=!forceFetch;
					// The filter narrows the children further. Conditions on the FK back to this
					// job are ignored, as the parameter documentation says.
					_lDAPEntry.GetMultiManyToOne(this, filter);
					_lDAPEntry.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPEntry = true;
				}
			}
			return _lDAPEntry;
		}

		/// <summary> Retrieves all related entities of type 'LDAPEntryEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities, otherwise won't</param>
		/// <param name="entityFactoryToUse">the entity factory to use for the fetch</param>
		/// <returns>A LDAPEntryCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPEntryCollection GetMultiLDAPEntry(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)

		{
			if( !_alreadyFetchedLDAPEntry || forceFetch || _alwaysFetchLDAPEntry) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPEntry.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPEntry);
					}
					_lDAPEntry.SuppressClearInGetMulti=!forceFetch;
					// The factory stays set on the collection after this call, so later fetches
					// through the other overloads also use it.
					_lDAPEntry.EntityFactoryToUse = entityFactoryToUse;
					_lDAPEntry.GetMultiManyToOne(this);
					_lDAPEntry.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPEntry = true;
				}
			}
			return _lDAPEntry;
		}

		/// <summary> Retrieves all related entities of type 'LDAPEntryEntity' using a relation of type '1:n', using the filter specified.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities, otherwise won't</param>
		/// <param name="entityFactoryToUse">the entity factory to use for the fetch</param>
		/// <param name="filter">filter for the related entities. Filters on foreign key fields in related entities are ignored. </param>
		/// <returns>A LDAPEntryCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPEntryCollection GetMultiLDAPEntry(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)

		{
			if( !_alreadyFetchedLDAPEntry || forceFetch || _alwaysFetchLDAPEntry) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPEntry.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPEntry);
					}
					_lDAPEntry.SuppressClearInGetMulti=!forceFetch;
					_lDAPEntry.EntityFactoryToUse = entityFactoryToUse;
					_lDAPEntry.GetMultiManyToOne(this, filter);
					_lDAPEntry.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPEntry = true;
				}
			}
			return _lDAPEntry;
		}

		/// <summary> Sets the collection parameters for the collection for 'LDAPEntry'</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to sort the resultset. Pass Null (VB: Nothing) to omit the sorting, which leads to an
		/// unsorted resultset which is cheaper to create. Useful for performance sensitive reports.</param>
		public virtual void SetCollectionParametersLDAPEntry(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// set the sort clauses
			_lDAPEntry.SortClauses=sortClauses;
			// These settings stay on the collection and apply to every later fetch. A limit of 0
			// is passed through to the collection unchanged.
			_lDAPEntry.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves all related entities of type 'LDAPFieldEntity' using a relation of type '1:n'</summary>
		/// <returns>A LDAPFieldCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPFieldCollection GetMultiLDAPField(bool forceFetch)

		{
			if( !_alreadyFetchedLDAPField || forceFetch || _alwaysFetchLDAPField) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPField.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPField);
					}
					// The same merge rule as for entries applies: without forceFetch, rows are
					// added to the loaded contents, and clearing is restored afterwards.
					_lDAPField.SuppressClearInGetMulti=!forceFetch;
					_lDAPField.GetMultiManyToOne(this);
					_lDAPField.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPField = true;
				}
			}
			return _lDAPField;
		}

		/// <summary> Retrieves all related entities of type 'LDAPFieldEntity' using a relation of type '1:n', using the filter specified.</summary>
		/// <returns>A LDAPFieldCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPFieldCollection GetMultiLDAPField(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)

		{
			if( !_alreadyFetchedLDAPField || forceFetch || _alwaysFetchLDAPField) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPField.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPField);
					}
					_lDAPField.SuppressClearInGetMulti=!forceFetch;
					_lDAPField.GetMultiManyToOne(this, filter);
					_lDAPField.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPField = true;
				}
			}
			return _lDAPField;
		}

		/// <summary> Retrieves all related entities of type 'LDAPFieldEntity' using a relation of type '1:n'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities, otherwise won't</param>
		/// <param name="entityFactoryToUse">the entity factory to use for the fetch</param>
		/// <returns>A LDAPFieldCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPFieldCollection GetMultiLDAPField(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)

		{
			if( !_alreadyFetchedLDAPField || forceFetch || _alwaysFetchLDAPField) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPField.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPField);
					}
					_lDAPField.SuppressClearInGetMulti=!forceFetch;
					// The factory stays set on the collection after this call, so later fetches
					// through the other overloads also use it.
					_lDAPField.EntityFactoryToUse = entityFactoryToUse;
					_lDAPField.GetMultiManyToOne(this);
					_lDAPField.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPField = true;
				}
			}
			return _lDAPField;
		}

		/// <summary> Retrieves all related entities of type 'LDAPFieldEntity' using a relation of type '1:n', using the filter specified.</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entities, otherwise won't</param>
		/// <param name="entityFactoryToUse">the entity factory to use for the fetch</param>
		/// <param name="filter">filter for the related entities. Filters on foreign key fields in related entities are ignored. </param>
		/// <returns>A LDAPFieldCollection instance with the related entities.</returns>
		public virtual LORBEFEN.CollectionClasses.LDAPFieldCollection GetMultiLDAPField(bool forceFetch, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression filter)

		{
			if( !_alreadyFetchedLDAPField || forceFetch || _alwaysFetchLDAPField) 
			{
				if(!base.IsSerializing && !base.IsDeserializing)
				{
					// delegate the get to a llblgen pro core call.
					if(base.ParticipatesInTransaction && !_lDAPField.ParticipatesInTransaction)
					{
						base.Transaction.Add(_lDAPField);
					}
					_lDAPField.SuppressClearInGetMulti=!forceFetch;
					_lDAPField.EntityFactoryToUse = entityFactoryToUse;
					_lDAPField.GetMultiManyToOne(this, filter);
					_lDAPField.SuppressClearInGetMulti=false;
					_alreadyFetchedLDAPField = true;
				}
			}
			return _lDAPField;
		}

		/// <summary> Sets the collection parameters for the collection for 'LDAPField'</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Specification of the sort clauses to sort the resultset. Pass Null (VB: Nothing) to omit the sorting, which leads to an
		/// unsorted resultset which is cheaper to create. Useful for performance sensitive reports.</param>
		public virtual void SetCollectionParametersLDAPField(long maxNumberOfItemsToReturn, SD.LLBLGen.Pro.ORMSupportClasses.ISortExpression sortClauses)
		{
			// set the sort clauses
			_lDAPField.SortClauses=sortClauses;
			// These settings stay on the collection and apply to every later fetch.
			_lDAPField.MaxNumberOfItemsToReturn=maxNumberOfItemsToReturn;
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type '1:1'</summary>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask()
		{
			return GetSingleTask(false);
		}

		/// <summary> Retrieves the related entity of type 'TaskEntity', using a relation of type '1:1'</summary>
		/// <param name="forceFetch">if true, it will discard any changes currently in the currently loaded related entity, otherwise won't</param>
		/// <returns>A fetched entity of type 'TaskEntity' which is related to this entity.</returns>
		public virtual TaskEntity GetSingleTask(bool forceFetch)
		{
			// The fetch is skipped while serializing or deserializing, so during those phases this
			// returns whatever _task already holds, which may be null.
			if( ( !_alreadyFetchedTask || forceFetch || _alwaysFetchTask) && !base.IsSerializing && !base.IsDeserializing)
			{
				// A TaskID of 0 is treated the same as an unset key. The getter throws
				// ORMFieldIsNullException when the field is NULL, and the catch leaves fkValue at
				// 0, so both cases return null without touching the database.
				int fkValue = 0;
				try
				{
					fkValue = this.TaskID;
				}
				catch
				{
					// foreign key not set
				}
				if (fkValue == 0)
				{
					return null;
				}

				// The task is first fetched into a fresh instance and then looked up in the shared
				// TaskDAO.TaskInstances list. If an equal instance is already there, that one is
				// assigned, so every job that refers to the same task shares one object.
				TaskEntity impliedEntity = new TaskEntity();
				impliedEntity.FetchUsingPK(this.TaskID);
				int pkIndex = LORBEFEN.DaoClasses.TaskDAO.TaskInstances.IndexOf(impliedEntity);
				if(pkIndex != -1)
				{
					this.Task = LORBEFEN.DaoClasses.TaskDAO.TaskInstances[pkIndex];
				}
				else
				{
					// Only a newly cached instance is enlisted in this entity's transaction. A
					// reused shared instance keeps whatever transaction state it already has.
					if(base.ParticipatesInTransaction)
					{
						base.Transaction.Add(impliedEntity);
					}
					// Assigning through the Task property goes through the task's
					// SetRelatedEntity, which calls back into SetupSyncTask here. That hooks
					// AfterSave and syncs TaskID. _alreadyFetchedTask is set afterwards so the
					// next read does not fetch again.
					this.Task = impliedEntity;
					LORBEFEN.DaoClasses.TaskDAO.TaskInstances.Add(impliedEntity);
				}
				_alreadyFetchedTask = true;
			}
			return _task;
		}
		// __LLBLGENPRO_USER_CODE_REGION_START CustomEvents

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler RowIDChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler TaskIDChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler RootDSETypeChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler ShowContainerIndChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler ShowSchemaIndChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler RootPathChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler PortChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler MaxResultChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler DefaultFilterChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler SearchScopeChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler SSPIAuthenticationIndChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler UserNameChanged;

		/// <summary>Represents the method that will handle the event.</summary>
		public event System.EventHandler PasswordChanged;

		/// <summary>Fires the RowIDChanged event.</summary>
		protected virtual void OnRowIDChanged()
		{
		    // Handlers run synchronously on the thread that made the setter call, before
		    // DbUtils.OnChange.
		    if(RowIDChanged!=null)
			{
				RowIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the TaskIDChanged event.</summary>
		protected virtual void OnTaskIDChanged()
		{
		    if(TaskIDChanged!=null)
			{
				TaskIDChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the RootDSETypeChanged event.</summary>
		protected virtual void OnRootDSETypeChanged()
		{
		    if(RootDSETypeChanged!=null)
			{
				RootDSETypeChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the ShowContainerIndChanged event.</summary>
		protected virtual void OnShowContainerIndChanged()
		{
		    if(ShowContainerIndChanged!=null)
			{
				ShowContainerIndChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the ShowSchemaIndChanged event.</summary>
		protected virtual void OnShowSchemaIndChanged()
		{
		    if(ShowSchemaIndChanged!=null)
			{
				ShowSchemaIndChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the RootPathChanged event.</summary>
		protected virtual void OnRootPathChanged()
		{
		    if(RootPathChanged!=null)
			{
				RootPathChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the PortChanged event.</summary>
		protected virtual void OnPortChanged()
		{
		    if(PortChanged!=null)
			{
				PortChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the MaxResultChanged event.</summary>
		protected virtual void OnMaxResultChanged()
		{
		    if(MaxResultChanged!=null)
			{
				MaxResultChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the DefaultFilterChanged event.</summary>
		protected virtual void OnDefaultFilterChanged()
		{
		    if(DefaultFilterChanged!=null)
			{
				DefaultFilterChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the SearchScopeChanged event.</summary>
		protected virtual void OnSearchScopeChanged()
		{
		    if(SearchScopeChanged!=null)
			{
				SearchScopeChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the SSPIAuthenticationIndChanged event.</summary>
		protected virtual void OnSSPIAuthenticationIndChanged()
		{
		    if(SSPIAuthenticationIndChanged!=null)
			{
				SSPIAuthenticationIndChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the UserNameChanged event.</summary>
		protected virtual void OnUserNameChanged()
		{
		    if(UserNameChanged!=null)
			{
				UserNameChanged(this, new System.EventArgs());
			}
		}
		/// <summary>Fires the PasswordChanged event.</summary>
		protected virtual void OnPasswordChanged()
		{
		    if(PasswordChanged!=null)
			{
				PasswordChanged(this, new System.EventArgs());
			}
		}
		// __LLBLGENPRO_USER_CODE_REGION_END


		/// <summary>Handles the OnEntityAfterSave event of related entities. It will sync required FK fields with this entity.</summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">Event arguments</param>
		protected virtual void OnEntityAfterSave(object sender, System.EventArgs e)
		{
			IEntity senderEntity = (IEntity)sender;
			// The sync values are copied into a list before the loop, so SyncFKFields can run
			// without iterating the live dictionary it may update.
			System.Collections.ArrayList linksToSync = new System.Collections.ArrayList(base.GetEntitySyncInformation(senderEntity).Values);
			for(int i = 0; i < linksToSync.Count; i++)
			{
				SD.LLBLGen.Pro.ORMSupportClasses.EntitySyncInfoSS toSync = (EntitySyncInfoSS)linksToSync[i];
				// This copies the key of the saved entity, such as the new Task RowID, into this
				// entity's FK field. It is what fills TaskID after a new task is inserted.
				base.SyncFKFields(toSync.Relation, toSync.DataSupplyingEntity);
			}
		}

		/// <summary>Performs the INSERT action of an 'new' entity in the persistent storage</summary>
		protected override bool InsertEntity()
		{
			return (LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPTaskDAO()).AddLDAPTask(this.Fields, this.Transaction);
		}

		/// <summary>Performs the UPDATE action on the entity in the persistent storage</summary>
		protected override bool UpdateEntity()
		{
			return (LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPTaskDAO()).UpdateLDAPTask(this.Fields, this.Transaction);
		}


		/// <summary>Performs the UPDATE action on the entity in the persistent storage</summary>
		protected override bool UpdateEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPredicate updateRestriction)
		{
			return (LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPTaskDAO()).UpdateLDAPTask(this.Fields, this.Transaction, updateRestriction);
		}
		

		/// <summary>Initializes this instance with empty values.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
        /// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		private void InitClassEmpty(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
			// An empty instance is always new, so its first Save inserts.
			this.IsNew = true;
			this.EntityFactoryToUse = entityFactoryToUse;
			this.Validator = new LORBEFEN.ValidatorClasses.LDAPTaskValidator();
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassEmpty
			// __LLBLGENPRO_USER_CODE_REGION_END
		}


		/// <summary> Initializes the class members</summary>
        /// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
        /// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		private void InitClassMembers(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// Each collection gets its own entity factory and the containing-entity name
			// "LDAPTask". Items added to it are then tied back to this entity under that name.
			_lDAPEntry = new LORBEFEN.CollectionClasses.LDAPEntryCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.LDAPEntryEntityFactory());
			_lDAPEntry.SetContainingEntityInfo(this, "LDAPTask");
			_alwaysFetchLDAPEntry = false;
			_alreadyFetchedLDAPEntry = false;

			_lDAPField = new LORBEFEN.CollectionClasses.LDAPFieldCollection(propertyDescriptorFactoryToUse, new LORBEFEN.FactoryClasses.LDAPFieldEntityFactory());
			_lDAPField.SetContainingEntityInfo(this, "LDAPTask");
			_alwaysFetchLDAPField = false;
			_alreadyFetchedLDAPField = false;
			_task = null;




			_alwaysFetchTask = false;
			_alreadyFetchedTask = false;
		}






		/// <summary>Initializes the class and fetches the entity with the PK specified</summary>
        /// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
        /// <param name="entityFactoryToUse">The IEntityFactory instance to use.</param>
		private void InitClassFetch(System.Int32 rowID, LORBEFEN.ValidatorClasses.LDAPTaskValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse)
		{
			// The collections and flags are reset before Fields is created, so a fetch never sees
			// members from an earlier state.
			InitClassMembers(propertyDescriptorFactoryToUse, entityFactoryToUse);
			this.Fields = LORBEFEN.FactoryClasses.EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LDAPTaskEntity);
			// __LLBLGENPRO_USER_CODE_REGION_START InitClassFetch
			// __LLBLGENPRO_USER_CODE_REGION_END
			bool wasSuccesful = Fetch(rowID);		
			// If the key is not found, the instance stays a new entity. A later Save then inserts
			// instead of updating.
			this.IsNew = !wasSuccesful;
			this.Validator = validator;
			this.EntityFactoryToUse = entityFactoryToUse;
		}


		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// One empty table is created per field name. The keys must match the property names,
			// because FieldsCustomProperties is looked up by field name.
			_customProperties = new System.Collections.Hashtable();
			_fieldsCustomProperties = new System.Collections.Hashtable();
			System.Collections.Hashtable fieldHashtable = null;

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RowID", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("TaskID", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RootDSEType", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ShowContainerInd", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("ShowSchemaInd", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("RootPath", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Port", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("MaxResult", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("DefaultFilter", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("SearchScope", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("SSPIAuthenticationInd", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("UserName", fieldHashtable);

			fieldHashtable = new System.Collections.Hashtable();
			_fieldsCustomProperties.Add("Password", fieldHashtable);
		}


		/// <summary>Removes the sync logic for member _task</summary>
		/// <param name="signalRelatedEntity">If set to true, it will call the related entity's UnsetRelatedEntity method</param>
		private void DesetupSyncTask(bool signalRelatedEntity)
		{
			// Does nothing when no task is set. The handler is removed before _task is cleared,
			// because after that the old instance can no longer be reached to unhook it.
			if(_task!=null)
			{
				_task.AfterSave -= new EventHandler(OnEntityAfterSave);
				// This is false when called from UnsetRelatedEntity, which the task itself
				// started. Signalling back there would only repeat the unlink.
				if(signalRelatedEntity)
				{
					_task.UnsetRelatedEntity(this, "LDAPTask");
				}
				base.UnsetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
				_task = null;
			}
		}


		/// <summary>setups the sync logic for member _task</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		private void SetupSyncTask(IEntity relatedEntity)
		{
			// The previous task is unhooked first, so its AfterSave handler and sync information
			// do not stay behind. That also makes setting the same or another task repeatable.
			DesetupSyncTask(true);
			if(relatedEntity!=null)
			{
				_task = (TaskEntity)relatedEntity;
				_task.AfterSave += new EventHandler(OnEntityAfterSave);
				base.SetEntitySyncInformation("Task", _task, Relations.TaskEntityUsingTaskID);
                // TaskID is copied immediately only from a task that already has a key. For a new
                // task, the AfterSave handler copies it once the task has been inserted.
                if (!_task.IsNew)
                {
                    base.SyncFKFields(Relations.TaskEntityUsingTaskID, _task);
                }
			}
			// Passing null leaves _task cleared and marks the relation as not fetched, so the next
			// read of Task queries the database again.
			_alreadyFetchedTask = (relatedEntity!=null);
		}


		/// <summary> Retrieves the LDAPTask using a PK value. Do not use directly, use the exposed Fetch method instead.</summary>
		private bool Fetch(System.Int32 rowID)

		{
			(LORBEFEN.FactoryClasses.DAOFactory.CreateLDAPTaskDAO()).FetchLDAPTask(this.Fields, this.Transaction, rowID);
			bool wasSuccesful = false;
			// Success is judged only by the field state after the DAO call. When no row is found,
			// IsNew is left unchanged and false is returned.
			if(this.Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Fetched)
			{
				this.IsNew = false;
				wasSuccesful = true;
			}
			return wasSuccesful;
		}


		/// <summary>Returns a RelationCollection instance with relations present on the other side of the relations of this entity.</summary>
		/// <returns>RelationCollection instance with relations present on the other side of the relations of this entity.</returns>
		public static LORBEFEN.RelationClasses.LDAPTaskRelations Relations
		{
			// A new relations object is created on every read, so callers never share or alter a
			// common instance.
			get	{ return new LORBEFEN.RelationClasses.LDAPTaskRelations(); }
		}

		/// <summary>Returns the hashtable with the custom properties of this entity type.</summary>
		/// <returns>hashtable with the custom properties</returns>
		public static new System.Collections.Hashtable CustomProperties
		{
			// This is static and shared by all instances of the type. It is filled once by the
			// static constructor.
			get { return _customProperties;}
		}

		/// <summary>Returns the hashtable with the custom properties of the entity fields. The key of the hashtable is the field name, the value is
		/// a hashtable with that field's custom properties.</summary>
		/// <returns>A hashtable with the custom properties of all entity fields of this entity.</returns>
		public static new System.Collections.Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Hashtable with custom properties for this entity type instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual new System.Collections.Hashtable CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}

		/// <summary>Hashtable with field custom properties for this entity type instance.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual new System.Collections.Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary> The RowID property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Int32 RowID
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.RowID);
				// Every getter throws ORMFieldIsNullException for a NULL field instead of
				// returning a default. Use TestOriginalFieldValueForNull to check first.
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RowID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)current;
				}
			}
			set
			{
				// For a persisted entity, writing the same value again returns early. This avoids
				// marking the field dirty, raising RowIDChanged and calling DbUtils.OnChange. A
				// new entity always writes.
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.RowID);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Int32)value == (System.Int32)current)
						{
							return;
						}				
					}
				}
				// The change event and DbUtils.OnChange fire only when SetNewFieldValue accepts
				// the value, so a rejected value raises nothing.
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.RowID,value))
				{
					OnRowIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The TaskID property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Int32 TaskID
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.TaskID);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for TaskID because it is set to NULL.");
				}
				else
				{
					return (System.Int32)current;
				}
			}
			set
			{
				// Same no-op guard as RowID: an unchanged TaskID on a saved entity raises no
				// event.
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.TaskID);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Int32)value == (System.Int32)current)
						{
							return;
						}				
					}
				}
				// Writing TaskID directly does not change _task. The related entity is only
				// refetched on the next Task read if the relation is unfetched or AlwaysFetchTask
				// is set.
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.TaskID,value))
				{
					OnTaskIDChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The RootDSEType property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Byte RootDSEType
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.RootDSEType);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RootDSEType because it is set to NULL.");
				}
				else
				{
					return (System.Byte)current;
				}
			}
			set
			{
				// Unchanged writes are skipped for saved entities. The value is compared as a
				// byte, for example 2 against a stored 2.
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.RootDSEType);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Byte)value == (System.Byte)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.RootDSEType,value))
				{
					OnRootDSETypeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ShowContainerInd property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Boolean ShowContainerInd
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.ShowContainerInd);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ShowContainerInd because it is set to NULL.");
				}
				else
				{
					return (System.Boolean)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.ShowContainerInd);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Boolean)value == (System.Boolean)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.ShowContainerInd,value))
				{
					OnShowContainerIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The ShowSchemaInd property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Boolean ShowSchemaInd
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.ShowSchemaInd);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for ShowSchemaInd because it is set to NULL.");
				}
				else
				{
					return (System.Boolean)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.ShowSchemaInd);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Boolean)value == (System.Boolean)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.ShowSchemaInd,value))
				{
					OnShowSchemaIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The RootPath property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.String RootPath
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.RootPath);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for RootPath because it is set to NULL.");
				}
				else
				{
					return (System.String)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.RootPath);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						// String == compares the text by value, so assigning an equal but separate
						// string does not raise RootPathChanged.
						if (value!= null && (System.String)value == (System.String)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.RootPath,value))
				{
					OnRootPathChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Port property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Int32 Port
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.Port);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Port because it is set to NULL.");
				}
				else
				{
					return (System.Int32)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.Port);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Int32)value == (System.Int32)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.Port,value))
				{
					OnPortChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The MaxResult property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Int32 MaxResult
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.MaxResult);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for MaxResult because it is set to NULL.");
				}
				else
				{
					return (System.Int32)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.MaxResult);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Int32)value == (System.Int32)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.MaxResult,value))
				{
					OnMaxResultChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The DefaultFilter property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.String DefaultFilter
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.DefaultFilter);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for DefaultFilter because it is set to NULL.");
				}
				else
				{
					return (System.String)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.DefaultFilter);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						// A value equal to the stored filter text is skipped, which leaves the
						// field clean.
						if (value!= null && (System.String)value == (System.String)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.DefaultFilter,value))
				{
					OnDefaultFilterChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SearchScope property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Byte SearchScope
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.SearchScope);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for SearchScope because it is set to NULL.");
				}
				else
				{
					return (System.Byte)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.SearchScope);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Byte)value == (System.Byte)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.SearchScope,value))
				{
					OnSearchScopeChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The SSPIAuthenticationInd property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.Boolean SSPIAuthenticationInd
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.SSPIAuthenticationInd);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for SSPIAuthenticationInd because it is set to NULL.");
				}
				else
				{
					return (System.Boolean)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.SSPIAuthenticationInd);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						if (value!= null && (System.Boolean)value == (System.Boolean)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.SSPIAuthenticationInd,value))
				{
					OnSSPIAuthenticationIndChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The UserName property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.String UserName
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.UserName);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for UserName because it is set to NULL.");
				}
				else
				{
					return (System.String)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.UserName);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						// Equal text is not rewritten, so the field stays clean and no
						// UserNameChanged event fires.
						if (value!= null && (System.String)value == (System.String)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.UserName,value))
				{
					OnUserNameChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> The Password property of the Entity LDAPTask<br/><br/></summary>
		public virtual System.String Password
		{
			get
			{
				object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.Password);
				if(current==null)
				{
					// no value set. If mandatory, throw an exception, otherwise a not set value has been requested, throw exception. 
					throw new SD.LLBLGen.Pro.ORMSupportClasses.ORMFieldIsNullException("Cannot get the value for Password because it is set to NULL.");
				}
				else
				{
					return (System.String)current;
				}
			}
			set
			{
				if(!IsNew)
				{
					object current = GetCurrentFieldValue((int)LDAPTaskFieldIndex.Password);
					if (current == null)
					{
						if (value == null)
						{
							return;
						}
					}
					else
					{	
						// Equal text is not rewritten, so the field stays clean and no
						// PasswordChanged event fires.
						if (value!= null && (System.String)value == (System.String)current)
						{
							return;
						}				
					}
				}
				if(SetNewFieldValue((int)LDAPTaskFieldIndex.Password,value))
				{
					OnPasswordChanged();
					LORBEFEN.HelperClasses.DbUtils.OnChange();
				}
			}
		}

		/// <summary> Gets the collection of related entities of type 'LDAPEntryEntity', fetched on first access.</summary>
		public virtual LORBEFEN.CollectionClasses.LDAPEntryCollection LDAPEntry
		{
			// Each read goes through GetMultiLDAPEntry(false), so it only loads from the database
			// according to the fetch flags.
			get { return GetMultiLDAPEntry(false); }
		}

		/// <summary>Gets / sets a value indicating whether the property is always fetched, even if it isn't prefetched or previously fetched. 
		/// A property will stay populated if it is once populated until the entity is deleted or refetched.
		/// By default the property is set to false.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchLDAPEntry
		{
			// When true, every read of LDAPEntry refetches the collection and merges the result
			// into the loaded items.
			get { return _alwaysFetchLDAPEntry; }
			set	{ _alwaysFetchLDAPEntry = value; }
		}

		/// <summary> Gets the collection of related entities of type 'LDAPFieldEntity', fetched on first access.</summary>
		public virtual LORBEFEN.CollectionClasses.LDAPFieldCollection LDAPField
		{
			get { return GetMultiLDAPField(false); }
		}

		/// <summary>Gets / sets a value indicating whether the property is always fetched, even if it isn't prefetched or previously fetched. 
		/// A property will stay populated if it is once populated until the entity is deleted or refetched.
		/// By default the property is set to false.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchLDAPField
		{
			get { return _alwaysFetchLDAPField; }
			set	{ _alwaysFetchLDAPField = value; }
		}


		/// <summary> Gets / sets related entity of type 'TaskEntity'. If no related entity is set for this property, null is returned.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual TaskEntity Task
		{
			// A read can hit the database and the shared task cache. See GetSingleTask.
			get	{ return GetSingleTask(false); }
			set
			{
				// While deserializing, the sync is wired directly. The related entity is not asked
				// to link back, because it may still be half-built.
				if(base.IsDeserializing)
				{
					SetupSyncTask(value);
					return;
				}
				// Setting null asks the current task to unlink this entity. Its UnsetRelatedEntity
				// calls back with "Task", which reaches DesetupSyncTask(false) and clears _task.
				// When no task is set, nothing happens.
				if(value==null)
				{
					if(_task!=null)
					{
						_task.UnsetRelatedEntity(this, "LDAPTask");
					}
				}
				else
				{
					((IEntity)value).SetRelatedEntity(this, "LDAPTask");
				}
			}
		}

		/// <summary>Gets / sets a value indicating whether the property is always fetched, even if it isn't prefetched or previously fetched. 
		/// A property will stay populated if it is once populated until the entity is deleted or refetched.
		/// By default the property is set to false.</summary>
		[System.ComponentModel.Browsable(false)]
		public bool AlwaysFetchTask
		{
			// When true, every read of Task refetches it from the database.
			get	{ return _alwaysFetchTask; }
			set	{ _alwaysFetchTask = value; }
		}
	}
}
