/*
 * Turns a collection type into the set of property descriptors for the entity that the collection
 * holds. GetItemProperties chooses the entity type by the collection's simple type name, creates a
 * fresh instance of it and hands both to GetPropertyDescriptors. That method puts one descriptor
 * per entity field first, then appends the entity class's own browsable properties whose names are
 * not already taken by a field. Nothing is cached, so every call rebuilds the whole collection
 * from a new entity instance.
 */
using System;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Implementation of the IPropertyDescriptorFactory for the entity collections.
	/// </summary>
	[Serializable()]
	public class PropertyDescriptorFactory : IPropertyDescriptorFactory
	{
		/// <summary>CTor</summary>
		public PropertyDescriptorFactory()
		{
		}

		/// <summary>Creates a PropertyDescriptorCollection for the IEntity implementation of the type passed in.</summary>
		/// <param name="typeOfCollection">type of the collection needed</param>
		/// <returns>The Property Descriptor collection, populated with Descriptors for the IEntityField implementing components within the entity for which the collection was defined.</returns>
		public virtual System.ComponentModel.PropertyDescriptorCollection GetItemProperties(Type typeOfCollection)
		{
			// Every switch branch, including the default, assigns this variable exactly once, so
			// it is always set by the time it is returned.
			System.ComponentModel.PropertyDescriptorCollection propertiesToReturn;
			// The match uses only the simple type name, not the namespace, and is case-sensitive.
			// For example, any class named "TaskCollection" in any namespace selects TaskEntity,
			// while "taskcollection" falls through to the default. A null typeOfCollection throws
			// a NullReferenceException here, before any case is tested.
			switch(typeOfCollection.UnderlyingSystemType.Name)
			{
				// Each case pairs a collection name with its entity class. Adding a new entity
				// collection needs a matching case here, or its bindings get no properties at all.
				case "TaskOutputCollection":
					// A new, empty entity is created only so that its Fields collection can be
					// read. Its field values are never used, so constructing it must not depend on
					// stored data.
					propertiesToReturn = this.GetPropertyDescriptors(new TaskOutputEntity(), typeof(TaskOutputEntity));
					break;
				case "SourceRelationCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SourceRelationEntity(), typeof(SourceRelationEntity));
					break;
				case "DiagramCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new DiagramEntity(), typeof(DiagramEntity));
					break;
				case "TaskCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new TaskEntity(), typeof(TaskEntity));
					break;
				case "OutputCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new OutputEntity(), typeof(OutputEntity));
					break;
				case "SolutionCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SolutionEntity(), typeof(SolutionEntity));
					break;
				case "SourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SourceEntity(), typeof(SourceEntity));
					break;
				case "SourceItemCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SourceItemEntity(), typeof(SourceItemEntity));
					break;
				case "SourceSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SourceSourceEntity(), typeof(SourceSourceEntity));
					break;
				case "DataSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new DataSourceEntity(), typeof(DataSourceEntity));
					break;
				case "ParamValueSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ParamValueSourceEntity(), typeof(ParamValueSourceEntity));
					break;
				case "ParamValueSourceItemCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ParamValueSourceItemEntity(), typeof(ParamValueSourceItemEntity));
					break;
				case "ParamValueFunctoidCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ParamValueFunctoidEntity(), typeof(ParamValueFunctoidEntity));
					break;
				case "ParamValueLiteralCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ParamValueLiteralEntity(), typeof(ParamValueLiteralEntity));
					break;
				case "FunctoidCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new FunctoidEntity(), typeof(FunctoidEntity));
					break;
				case "ExcelSheetCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ExcelSheetEntity(), typeof(ExcelSheetEntity));
					break;
				case "ExcelSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ExcelSourceEntity(), typeof(ExcelSourceEntity));
					break;
				case "CategoryGroupCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CategoryGroupEntity(), typeof(CategoryGroupEntity));
					break;
				case "CategoryCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CategoryEntity(), typeof(CategoryEntity));
					break;
				case "CategoryTypeCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CategoryTypeEntity(), typeof(CategoryTypeEntity));
					break;
				case "CustomSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CustomSourceEntity(), typeof(CustomSourceEntity));
					break;
				case "AttributesCustomSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new AttributesCustomSourceEntity(), typeof(AttributesCustomSourceEntity));
					break;
				case "AttributeLoadListCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new AttributeLoadListEntity(), typeof(AttributeLoadListEntity));
					break;
				case "ScheduleStepCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ScheduleStepEntity(), typeof(ScheduleStepEntity));
					break;
				case "ScheduleJobCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ScheduleJobEntity(), typeof(ScheduleJobEntity));
					break;
				case "ScheduleLogCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ScheduleLogEntity(), typeof(ScheduleLogEntity));
					break;
				case "ScheduleLogItemCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ScheduleLogItemEntity(), typeof(ScheduleLogItemEntity));
					break;
				case "CategoryNodeCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CategoryNodeEntity(), typeof(CategoryNodeEntity));
					break;
				case "SettingCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SettingEntity(), typeof(SettingEntity));
					break;
				case "SettingGroupCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new SettingGroupEntity(), typeof(SettingGroupEntity));
					break;
				case "ActiveDirectorySourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ActiveDirectorySourceEntity(), typeof(ActiveDirectorySourceEntity));
					break;
				case "CustomImportSettingCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CustomImportSettingEntity(), typeof(CustomImportSettingEntity));
					break;
				case "CustomImportFieldCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CustomImportFieldEntity(), typeof(CustomImportFieldEntity));
					break;
				case "CustomImportSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CustomImportSourceEntity(), typeof(CustomImportSourceEntity));
					break;
				case "MappingActionCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new MappingActionEntity(), typeof(MappingActionEntity));
					break;
				case "MappingCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new MappingEntity(), typeof(MappingEntity));
					break;
				case "MappingLinkCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new MappingLinkEntity(), typeof(MappingLinkEntity));
					break;
				case "ConsolidationTaskCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ConsolidationTaskEntity(), typeof(ConsolidationTaskEntity));
					break;
				case "AuditAttributeCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new AuditAttributeEntity(), typeof(AuditAttributeEntity));
					break;
				case "AuditConsolidateCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new AuditConsolidateEntity(), typeof(AuditConsolidateEntity));
					break;
				case "AuditRelationCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new AuditRelationEntity(), typeof(AuditRelationEntity));
					break;
				case "TaskAuditOptionsCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new TaskAuditOptionsEntity(), typeof(TaskAuditOptionsEntity));
					break;
				case "VersionCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new VersionEntity(), typeof(VersionEntity));
					break;
				case "GridCustomizationCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new GridCustomizationEntity(), typeof(GridCustomizationEntity));
					break;
				case "ExportFieldSelectionCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new ExportFieldSelectionEntity(), typeof(ExportFieldSelectionEntity));
					break;
				case "QuerySourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new QuerySourceEntity(), typeof(QuerySourceEntity));
					break;
				case "LDAPTaskCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new LDAPTaskEntity(), typeof(LDAPTaskEntity));
					break;
				case "LDAPEntryCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new LDAPEntryEntity(), typeof(LDAPEntryEntity));
					break;
				case "LDAPFieldCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new LDAPFieldEntity(), typeof(LDAPFieldEntity));
					break;
				case "DaylightSavingRuleCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new DaylightSavingRuleEntity(), typeof(DaylightSavingRuleEntity));
					break;
				case "DaylightSavingTimeZoneCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new DaylightSavingTimeZoneEntity(), typeof(DaylightSavingTimeZoneEntity));
					break;
				case "CustomActionCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new CustomActionEntity(), typeof(CustomActionEntity));
					break;
				case "JobGroupItemCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new JobGroupItemEntity(), typeof(JobGroupItemEntity));
					break;
				case "JobStepResultCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new JobStepResultEntity(), typeof(JobStepResultEntity));
					break;
				case "JobGroupCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new JobGroupEntity(), typeof(JobGroupEntity));
					break;
				case "UnionCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new UnionEntity(), typeof(UnionEntity));
					break;
				case "UnionItemCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new UnionItemEntity(), typeof(UnionItemEntity));
					break;
				case "UnionSourceCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new UnionSourceEntity(), typeof(UnionSourceEntity));
					break;
				case "UnionMappingCollection":
					propertiesToReturn = this.GetPropertyDescriptors(new UnionMappingEntity(), typeof(UnionMappingEntity));
					break;
				default:
					// An unknown collection name gets an empty descriptor collection rather than
					// an exception, so callers see a type with no properties instead of an error.
					propertiesToReturn = new System.ComponentModel.PropertyDescriptorCollection(null);
					break;
			}

			// Each call returns a newly built collection, so changing it cannot affect later
			// calls.
			return propertiesToReturn;
		}
		
		/// <summary>Finds out the properties of an IEntity implementing object and adds them to the PropertyDescriptor instances list passed in.</summary>
		/// <param name="entityToCheck">The Entity to check, used to retrieve the fields collection.</param>
		/// <param name="typeOfEntity">The type of the entity.</param>
		/// <returns>A <see cref="System.ComponentModel.PropertyDescriptorCollection"/> instance, containing the descriptors for all the fields in the IEntity implementing object. Returns an empty collection if there are no fields</returns>
		public System.ComponentModel.PropertyDescriptorCollection GetPropertyDescriptors(IEntity entityToCheck, Type typeOfEntity)
		{
			// TypeDescriptor returns the public properties declared on the entity class, including
			// ones that also exist as entity fields. The loop further down filters those
			// duplicates out.
			System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(typeOfEntity);
			// Collects the descriptors in their final order: fields first, then the extra class
			// properties. The list is converted to a typed PropertyDescriptor array at the end, so
			// anything placed in it must be a PropertyDescriptor or the conversion fails.
			System.Collections.ArrayList concatenateArray = new System.Collections.ArrayList();
			// Records the names of the fields already added, so a class property with the same
			// name is not listed a second time. The key and the value are the same name, since
			// only lookups by key are needed.
			System.Collections.Hashtable addedOnFieldsList = new System.Collections.Hashtable();
			// first add all the fields of the IEntity type. 
			for(int i = 0; i < entityToCheck.Fields.Count; i++)
			{
				// Field descriptors are added in the fields collection's index order, which fixes
				// the first part of the resulting order. For example, fields Id and Name give
				// descriptors 0 and 1, ahead of every class property.
				concatenateArray.Add(new EntityPropertyDescriptor(entityToCheck.Fields[i], typeOfEntity));
				// The name is read through IEntityFieldCore to get the field's name. Hashtable.Add
				// throws an ArgumentException on a repeated key, so two fields with the same name
				// would make this method fail instead of dropping one of them.
				addedOnFieldsList.Add(((IEntityFieldCore)entityToCheck.Fields[i]).Name, ((IEntityFieldCore)entityToCheck.Fields[i]).Name);
			}
			// then add all the properties of the entity classes type /which are browsable and are not fields runtime defined.
			foreach(System.ComponentModel.PropertyDescriptor descriptorToCheck in properties)
			{
				// A class property is kept only when no field has that exact name (the Hashtable
				// compares names case-sensitively) and the property is browsable. For example,
				// with a field "Id", a class property "Id" is skipped while a browsable
				// "DisplayText" is kept. A property marked Browsable(false) is left out even if no
				// field covers it.
				if(!addedOnFieldsList.ContainsKey(descriptorToCheck.Name) && descriptorToCheck.IsBrowsable)
				{
					// These class properties come after all field descriptors, in the order
					// TypeDescriptor listed them. The descriptor is added as is, without wrapping
					// it in an EntityPropertyDescriptor.
					concatenateArray.Add(descriptorToCheck);
				}
			}
			// concat all together.
			return new System.ComponentModel.PropertyDescriptorCollection((System.ComponentModel.PropertyDescriptor[])concatenateArray.ToArray(typeof(System.ComponentModel.PropertyDescriptor)));
	}
		
		}
	}
