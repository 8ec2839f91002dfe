    /*
     * Turns an EntityType value into a newly built IEntityFields collection for that kind of
     * entity. The public CreateEntityFieldsObject switches on the value and calls one private
     * static helper per entity type. Each helper allocates an EntityFields with a fixed slot count
     * and fills slot i with EntityFieldFactory.Create, called on that entity's own field index
     * enum cast from i. No state is kept between calls, and each call builds a new collection. The
     * private constructor means the class is used only through its static method, and a value with
     * no matching case yields null.
     */
    using System;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace LORBEFEN.FactoryClasses
{


	/// <summary>
	/// Factory class to produce lightweight IEntityFields objects.
	/// </summary>
	public class EntityFieldsFactory
	{
		/// <summary>
		/// CTor
		/// </summary>
		private EntityFieldsFactory()
		{
		}

		/// <summary>
		/// Creates a new IEntityFields object for an entity of type: relatedEntityType
		/// </summary>
		/// <param name="relatedEntityType">Type of the related entity.</param>
		public static IEntityFields CreateEntityFieldsObject(EntityType relatedEntityType)
		{
			// Starts as null and stays null when relatedEntityType matches none of the cases
			// below, because the switch has no default branch; such values give callers a null
			// result rather than an exception.
			IEntityFields toReturn = null;
			
			// Each case maps one EntityType member to its own helper and then breaks, so the order
			// of the cases has no effect on the result.
			switch(relatedEntityType)
			{
				// Example: TaskOutputEntity goes to a helper that builds a three-slot collection,
				// with slots 0 to 2 filled from TaskOutputFieldIndex values 0 to 2.
				case EntityType.TaskOutputEntity:
					toReturn = CreateTaskOutputEntityFields();
					break;
				case EntityType.SourceRelationEntity:
					toReturn = CreateSourceRelationEntityFields();
					break;
				// DiagramEntity leads to an eight-slot collection, with i running 0 through 7 in
				// its helper.
				case EntityType.DiagramEntity:
					toReturn = CreateDiagramEntityFields();
					break;
				case EntityType.TaskEntity:
					toReturn = CreateTaskEntityFields();
					break;
				case EntityType.OutputEntity:
					toReturn = CreateOutputEntityFields();
					break;
				case EntityType.SolutionEntity:
					toReturn = CreateSolutionEntityFields();
					break;
				// SourceEntity has the largest helper apart from DaylightSavingRuleEntity: fifteen
				// slots, indexes 0 to 14.
				case EntityType.SourceEntity:
					toReturn = CreateSourceEntityFields();
					break;
				case EntityType.SourceItemEntity:
					toReturn = CreateSourceItemEntityFields();
					break;
				case EntityType.SourceSourceEntity:
					toReturn = CreateSourceSourceEntityFields();
					break;
				case EntityType.DataSourceEntity:
					toReturn = CreateDataSourceEntityFields();
					break;
				case EntityType.ParamValueSourceEntity:
					toReturn = CreateParamValueSourceEntityFields();
					break;
				case EntityType.ParamValueSourceItemEntity:
					toReturn = CreateParamValueSourceItemEntityFields();
					break;
				case EntityType.ParamValueFunctoidEntity:
					toReturn = CreateParamValueFunctoidEntityFields();
					break;
				case EntityType.ParamValueLiteralEntity:
					toReturn = CreateParamValueLiteralEntityFields();
					break;
				case EntityType.FunctoidEntity:
					toReturn = CreateFunctoidEntityFields();
					break;
				case EntityType.ExcelSheetEntity:
					toReturn = CreateExcelSheetEntityFields();
					break;
				case EntityType.ExcelSourceEntity:
					toReturn = CreateExcelSourceEntityFields();
					break;
				// CategoryGroupEntity maps to the smallest collection built here, with only two
				// slots.
				case EntityType.CategoryGroupEntity:
					toReturn = CreateCategoryGroupEntityFields();
					break;
				case EntityType.CategoryEntity:
					toReturn = CreateCategoryEntityFields();
					break;
				case EntityType.CategoryTypeEntity:
					toReturn = CreateCategoryTypeEntityFields();
					break;
				// A new entity type needs both a case here and a matching helper below; without
				// the case, this method returns null for it.
				case EntityType.CustomSourceEntity:
					toReturn = CreateCustomSourceEntityFields();
					break;
				case EntityType.AttributesCustomSourceEntity:
					toReturn = CreateAttributesCustomSourceEntityFields();
					break;
				case EntityType.AttributeLoadListEntity:
					toReturn = CreateAttributeLoadListEntityFields();
					break;
				case EntityType.ScheduleStepEntity:
					toReturn = CreateScheduleStepEntityFields();
					break;
				case EntityType.ScheduleJobEntity:
					toReturn = CreateScheduleJobEntityFields();
					break;
				case EntityType.ScheduleLogEntity:
					toReturn = CreateScheduleLogEntityFields();
					break;
				case EntityType.ScheduleLogItemEntity:
					toReturn = CreateScheduleLogItemEntityFields();
					break;
				case EntityType.CategoryNodeEntity:
					toReturn = CreateCategoryNodeEntityFields();
					break;
				case EntityType.SettingEntity:
					toReturn = CreateSettingEntityFields();
					break;
				case EntityType.SettingGroupEntity:
					toReturn = CreateSettingGroupEntityFields();
					break;
				case EntityType.ActiveDirectorySourceEntity:
					toReturn = CreateActiveDirectorySourceEntityFields();
					break;
				case EntityType.CustomImportSettingEntity:
					toReturn = CreateCustomImportSettingEntityFields();
					break;
				case EntityType.CustomImportFieldEntity:
					toReturn = CreateCustomImportFieldEntityFields();
					break;
				case EntityType.CustomImportSourceEntity:
					toReturn = CreateCustomImportSourceEntityFields();
					break;
				case EntityType.MappingActionEntity:
					toReturn = CreateMappingActionEntityFields();
					break;
				case EntityType.MappingEntity:
					toReturn = CreateMappingEntityFields();
					break;
				case EntityType.MappingLinkEntity:
					toReturn = CreateMappingLinkEntityFields();
					break;
				case EntityType.ConsolidationTaskEntity:
					toReturn = CreateConsolidationTaskEntityFields();
					break;
				case EntityType.AuditAttributeEntity:
					toReturn = CreateAuditAttributeEntityFields();
					break;
				case EntityType.AuditConsolidateEntity:
					toReturn = CreateAuditConsolidateEntityFields();
					break;
				case EntityType.AuditRelationEntity:
					toReturn = CreateAuditRelationEntityFields();
					break;
				case EntityType.TaskAuditOptionsEntity:
					toReturn = CreateTaskAuditOptionsEntityFields();
					break;
				case EntityType.VersionEntity:
					toReturn = CreateVersionEntityFields();
					break;
				case EntityType.GridCustomizationEntity:
					toReturn = CreateGridCustomizationEntityFields();
					break;
				case EntityType.ExportFieldSelectionEntity:
					toReturn = CreateExportFieldSelectionEntityFields();
					break;
				case EntityType.QuerySourceEntity:
					toReturn = CreateQuerySourceEntityFields();
					break;
				case EntityType.LDAPTaskEntity:
					toReturn = CreateLDAPTaskEntityFields();
					break;
				case EntityType.LDAPEntryEntity:
					toReturn = CreateLDAPEntryEntityFields();
					break;
				case EntityType.LDAPFieldEntity:
					toReturn = CreateLDAPFieldEntityFields();
					break;
				// DaylightSavingRuleEntity gets fourteen slots, the largest count among the
				// helpers.
				case EntityType.DaylightSavingRuleEntity:
					toReturn = CreateDaylightSavingRuleEntityFields();
					break;
				case EntityType.DaylightSavingTimeZoneEntity:
					toReturn = CreateDaylightSavingTimeZoneEntityFields();
					break;
				case EntityType.CustomActionEntity:
					toReturn = CreateCustomActionEntityFields();
					break;
				case EntityType.JobGroupItemEntity:
					toReturn = CreateJobGroupItemEntityFields();
					break;
				case EntityType.JobStepResultEntity:
					toReturn = CreateJobStepResultEntityFields();
					break;
				case EntityType.JobGroupEntity:
					toReturn = CreateJobGroupEntityFields();
					break;
				case EntityType.UnionEntity:
					toReturn = CreateUnionEntityFields();
					break;
				case EntityType.UnionItemEntity:
					toReturn = CreateUnionItemEntityFields();
					break;
				case EntityType.UnionSourceEntity:
					toReturn = CreateUnionSourceEntityFields();
					break;
				case EntityType.UnionMappingEntity:
					toReturn = CreateUnionMappingEntityFields();
					break;
				// EmailEntity is the last case, although its helper is defined first; where a
				// helper sits in the class has no bearing on dispatch.
				case EntityType.EmailEntity:
					toReturn = CreateEmailEntityFields();
					break;
			}
			// Returns the collection built by the matched helper, or the initial null when no case
			// matched.
			return toReturn;
		}

		/// <summary>Creates a new EmailEntity.Fields object.</summary>
		private static IEntityFields CreateEmailEntityFields()
		{
			// The slot count passed to EntityFields and the loop bound below are the same literal,
			// five. A change to one must be made to the other so that every allocated slot is
			// filled and no index past the allocation is written.
			IEntityFields fields = new EntityFields(5);
			// Walks i through 0, 1, 2, 3 and 4, which are the positions of the new collection in
			// order.
			for(int i = 0; i<5;i++)
			{
				// The cast to EmailFieldIndex relies on that enum's values running from zero with
				// no gaps up to the slot count. C# accepts the cast for any int, so a mismatch
				// would not be caught at compile time.
				fields[i] = EntityFieldFactory.Create((EmailFieldIndex)i);
			}
			// Nothing here caches the collection, so two calls return two separate objects.
			return fields;
		}


		/// <summary>Creates a new TaskOutputEntity.Fields object.</summary>
		private static IEntityFields CreateTaskOutputEntityFields()
		{
			// Three slots, so the loop below creates fields for TaskOutputFieldIndex values 0, 1
			// and 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				// Slot i receives the field for index value i, so the position of each field in
				// the collection equals its index enum value.
				fields[i] = EntityFieldFactory.Create((TaskOutputFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SourceRelationEntity.Fields object.</summary>
		private static IEntityFields CreateSourceRelationEntityFields()
		{
			// Seven slots; the loop casts 0 through 6 to SourceRelationFieldIndex.
			IEntityFields fields = new EntityFields(7);
			for(int i = 0; i<7;i++)
			{
				fields[i] = EntityFieldFactory.Create((SourceRelationFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new DiagramEntity.Fields object.</summary>
		private static IEntityFields CreateDiagramEntityFields()
		{
			// Eight slots; DiagramFieldIndex values 0 through 7 are created in order.
			IEntityFields fields = new EntityFields(8);
			for(int i = 0; i<8;i++)
			{
				fields[i] = EntityFieldFactory.Create((DiagramFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new TaskEntity.Fields object.</summary>
		private static IEntityFields CreateTaskEntityFields()
		{
			// Ten slots; the literal 10 here and the loop bound must stay equal.
			IEntityFields fields = new EntityFields(10);
			for(int i = 0; i<10;i++)
			{
				// Each TaskFieldIndex value from 0 to 9 becomes one field, placed at the slot with
				// the same number.
				fields[i] = EntityFieldFactory.Create((TaskFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new OutputEntity.Fields object.</summary>
		private static IEntityFields CreateOutputEntityFields()
		{
			// Four slots, filled from OutputFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((OutputFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SolutionEntity.Fields object.</summary>
		private static IEntityFields CreateSolutionEntityFields()
		{
			// Nine slots, filled from SolutionFieldIndex values 0 to 8.
			IEntityFields fields = new EntityFields(9);
			for(int i = 0; i<9;i++)
			{
				fields[i] = EntityFieldFactory.Create((SolutionFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SourceEntity.Fields object.</summary>
		private static IEntityFields CreateSourceEntityFields()
		{
			// Fifteen slots, so i ends at 14 after the last SourceFieldIndex cast.
			IEntityFields fields = new EntityFields(15);
			for(int i = 0; i<15;i++)
			{
				fields[i] = EntityFieldFactory.Create((SourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SourceItemEntity.Fields object.</summary>
		private static IEntityFields CreateSourceItemEntityFields()
		{
			// Eight slots for SourceItemFieldIndex values 0 to 7.
			IEntityFields fields = new EntityFields(8);
			for(int i = 0; i<8;i++)
			{
				fields[i] = EntityFieldFactory.Create((SourceItemFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SourceSourceEntity.Fields object.</summary>
		private static IEntityFields CreateSourceSourceEntityFields()
		{
			// Five slots for SourceSourceFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((SourceSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new DataSourceEntity.Fields object.</summary>
		private static IEntityFields CreateDataSourceEntityFields()
		{
			// Seven slots for DataSourceFieldIndex values 0 to 6.
			IEntityFields fields = new EntityFields(7);
			for(int i = 0; i<7;i++)
			{
				fields[i] = EntityFieldFactory.Create((DataSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ParamValueSourceEntity.Fields object.</summary>
		private static IEntityFields CreateParamValueSourceEntityFields()
		{
			// Four slots; the same count is used by several parameter-value helpers below, but
			// each one casts to its own index enum.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((ParamValueSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ParamValueSourceItemEntity.Fields object.</summary>
		private static IEntityFields CreateParamValueSourceItemEntityFields()
		{
			// Four slots for ParamValueSourceItemFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((ParamValueSourceItemFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ParamValueFunctoidEntity.Fields object.</summary>
		private static IEntityFields CreateParamValueFunctoidEntityFields()
		{
			// Five slots, one more than the other parameter-value helpers, for
			// ParamValueFunctoidFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((ParamValueFunctoidFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ParamValueLiteralEntity.Fields object.</summary>
		private static IEntityFields CreateParamValueLiteralEntityFields()
		{
			// Four slots for ParamValueLiteralFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((ParamValueLiteralFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new FunctoidEntity.Fields object.</summary>
		private static IEntityFields CreateFunctoidEntityFields()
		{
			// Ten slots for FunctoidFieldIndex values 0 to 9.
			IEntityFields fields = new EntityFields(10);
			for(int i = 0; i<10;i++)
			{
				fields[i] = EntityFieldFactory.Create((FunctoidFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ExcelSheetEntity.Fields object.</summary>
		private static IEntityFields CreateExcelSheetEntityFields()
		{
			// Five slots for ExcelSheetFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((ExcelSheetFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ExcelSourceEntity.Fields object.</summary>
		private static IEntityFields CreateExcelSourceEntityFields()
		{
			// Three slots for ExcelSourceFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((ExcelSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CategoryGroupEntity.Fields object.</summary>
		private static IEntityFields CreateCategoryGroupEntityFields()
		{
			// Two slots, so the loop runs twice, for CategoryGroupFieldIndex values 0 and 1.
			IEntityFields fields = new EntityFields(2);
			for(int i = 0; i<2;i++)
			{
				fields[i] = EntityFieldFactory.Create((CategoryGroupFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CategoryEntity.Fields object.</summary>
		private static IEntityFields CreateCategoryEntityFields()
		{
			// Seven slots for CategoryFieldIndex values 0 to 6.
			IEntityFields fields = new EntityFields(7);
			for(int i = 0; i<7;i++)
			{
				fields[i] = EntityFieldFactory.Create((CategoryFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CategoryTypeEntity.Fields object.</summary>
		private static IEntityFields CreateCategoryTypeEntityFields()
		{
			// Four slots for CategoryTypeFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((CategoryTypeFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CustomSourceEntity.Fields object.</summary>
		private static IEntityFields CreateCustomSourceEntityFields()
		{
			// Eleven slots for CustomSourceFieldIndex values 0 to 10.
			IEntityFields fields = new EntityFields(11);
			for(int i = 0; i<11;i++)
			{
				fields[i] = EntityFieldFactory.Create((CustomSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new AttributesCustomSourceEntity.Fields object.</summary>
		private static IEntityFields CreateAttributesCustomSourceEntityFields()
		{
			// Three slots for AttributesCustomSourceFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((AttributesCustomSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new AttributeLoadListEntity.Fields object.</summary>
		private static IEntityFields CreateAttributeLoadListEntityFields()
		{
			// Four slots for AttributeLoadListFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((AttributeLoadListFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ScheduleStepEntity.Fields object.</summary>
		private static IEntityFields CreateScheduleStepEntityFields()
		{
			// Eleven slots for ScheduleStepFieldIndex values 0 to 10.
			IEntityFields fields = new EntityFields(11);
			for(int i = 0; i<11;i++)
			{
				fields[i] = EntityFieldFactory.Create((ScheduleStepFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ScheduleJobEntity.Fields object.</summary>
		private static IEntityFields CreateScheduleJobEntityFields()
		{
			// Five slots for ScheduleJobFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((ScheduleJobFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ScheduleLogEntity.Fields object.</summary>
		private static IEntityFields CreateScheduleLogEntityFields()
		{
			// Seven slots for ScheduleLogFieldIndex values 0 to 6.
			IEntityFields fields = new EntityFields(7);
			for(int i = 0; i<7;i++)
			{
				fields[i] = EntityFieldFactory.Create((ScheduleLogFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ScheduleLogItemEntity.Fields object.</summary>
		private static IEntityFields CreateScheduleLogItemEntityFields()
		{
			// Eight slots for ScheduleLogItemFieldIndex values 0 to 7.
			IEntityFields fields = new EntityFields(8);
			for(int i = 0; i<8;i++)
			{
				fields[i] = EntityFieldFactory.Create((ScheduleLogItemFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CategoryNodeEntity.Fields object.</summary>
		private static IEntityFields CreateCategoryNodeEntityFields()
		{
			// Five slots for CategoryNodeFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((CategoryNodeFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SettingEntity.Fields object.</summary>
		private static IEntityFields CreateSettingEntityFields()
		{
			// Six slots for SettingFieldIndex values 0 to 5.
			IEntityFields fields = new EntityFields(6);
			for(int i = 0; i<6;i++)
			{
				fields[i] = EntityFieldFactory.Create((SettingFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new SettingGroupEntity.Fields object.</summary>
		private static IEntityFields CreateSettingGroupEntityFields()
		{
			// Four slots for SettingGroupFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((SettingGroupFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ActiveDirectorySourceEntity.Fields object.</summary>
		private static IEntityFields CreateActiveDirectorySourceEntityFields()
		{
			// Thirteen slots for ActiveDirectorySourceFieldIndex values 0 to 12.
			IEntityFields fields = new EntityFields(13);
			for(int i = 0; i<13;i++)
			{
				fields[i] = EntityFieldFactory.Create((ActiveDirectorySourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CustomImportSettingEntity.Fields object.</summary>
		private static IEntityFields CreateCustomImportSettingEntityFields()
		{
			// Four slots for CustomImportSettingFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((CustomImportSettingFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CustomImportFieldEntity.Fields object.</summary>
		private static IEntityFields CreateCustomImportFieldEntityFields()
		{
			// Eight slots; the enum here is CustomImportFieldFieldIndex, whose name keeps the
			// doubled word.
			IEntityFields fields = new EntityFields(8);
			for(int i = 0; i<8;i++)
			{
				fields[i] = EntityFieldFactory.Create((CustomImportFieldFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CustomImportSourceEntity.Fields object.</summary>
		private static IEntityFields CreateCustomImportSourceEntityFields()
		{
			// Four slots for CustomImportSourceFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((CustomImportSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new MappingActionEntity.Fields object.</summary>
		private static IEntityFields CreateMappingActionEntityFields()
		{
			// Four slots for MappingActionFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((MappingActionFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new MappingEntity.Fields object.</summary>
		private static IEntityFields CreateMappingEntityFields()
		{
			// Four slots for MappingFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((MappingFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new MappingLinkEntity.Fields object.</summary>
		private static IEntityFields CreateMappingLinkEntityFields()
		{
			// Twelve slots for MappingLinkFieldIndex values 0 to 11.
			IEntityFields fields = new EntityFields(12);
			for(int i = 0; i<12;i++)
			{
				fields[i] = EntityFieldFactory.Create((MappingLinkFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ConsolidationTaskEntity.Fields object.</summary>
		private static IEntityFields CreateConsolidationTaskEntityFields()
		{
			// Five slots for ConsolidationTaskFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((ConsolidationTaskFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new AuditAttributeEntity.Fields object.</summary>
		private static IEntityFields CreateAuditAttributeEntityFields()
		{
			// Seven slots for AuditAttributeFieldIndex values 0 to 6.
			IEntityFields fields = new EntityFields(7);
			for(int i = 0; i<7;i++)
			{
				fields[i] = EntityFieldFactory.Create((AuditAttributeFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new AuditConsolidateEntity.Fields object.</summary>
		private static IEntityFields CreateAuditConsolidateEntityFields()
		{
			// Eight slots for AuditConsolidateFieldIndex values 0 to 7.
			IEntityFields fields = new EntityFields(8);
			for(int i = 0; i<8;i++)
			{
				fields[i] = EntityFieldFactory.Create((AuditConsolidateFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new AuditRelationEntity.Fields object.</summary>
		private static IEntityFields CreateAuditRelationEntityFields()
		{
			// Seven slots for AuditRelationFieldIndex values 0 to 6.
			IEntityFields fields = new EntityFields(7);
			for(int i = 0; i<7;i++)
			{
				fields[i] = EntityFieldFactory.Create((AuditRelationFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new TaskAuditOptionsEntity.Fields object.</summary>
		private static IEntityFields CreateTaskAuditOptionsEntityFields()
		{
			// Three slots for TaskAuditOptionsFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((TaskAuditOptionsFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new VersionEntity.Fields object.</summary>
		private static IEntityFields CreateVersionEntityFields()
		{
			// Three slots for VersionFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((VersionFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new GridCustomizationEntity.Fields object.</summary>
		private static IEntityFields CreateGridCustomizationEntityFields()
		{
			// Nine slots for GridCustomizationFieldIndex values 0 to 8.
			IEntityFields fields = new EntityFields(9);
			for(int i = 0; i<9;i++)
			{
				fields[i] = EntityFieldFactory.Create((GridCustomizationFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new ExportFieldSelectionEntity.Fields object.</summary>
		private static IEntityFields CreateExportFieldSelectionEntityFields()
		{
			// Three slots for ExportFieldSelectionFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((ExportFieldSelectionFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new QuerySourceEntity.Fields object.</summary>
		private static IEntityFields CreateQuerySourceEntityFields()
		{
			// Three slots for QuerySourceFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((QuerySourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new LDAPTaskEntity.Fields object.</summary>
		private static IEntityFields CreateLDAPTaskEntityFields()
		{
			// Thirteen slots for LDAPTaskFieldIndex values 0 to 12.
			IEntityFields fields = new EntityFields(13);
			for(int i = 0; i<13;i++)
			{
				fields[i] = EntityFieldFactory.Create((LDAPTaskFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new LDAPEntryEntity.Fields object.</summary>
		private static IEntityFields CreateLDAPEntryEntityFields()
		{
			// Three slots for LDAPEntryFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((LDAPEntryFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new LDAPFieldEntity.Fields object.</summary>
		private static IEntityFields CreateLDAPFieldEntityFields()
		{
			// Four slots; the enum here is LDAPFieldFieldIndex, whose name keeps the doubled word.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((LDAPFieldFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new DaylightSavingRuleEntity.Fields object.</summary>
		private static IEntityFields CreateDaylightSavingRuleEntityFields()
		{
			// Fourteen slots, the most of any helper in this class, for
			// DaylightSavingRuleFieldIndex values 0 to 13.
			IEntityFields fields = new EntityFields(14);
			for(int i = 0; i<14;i++)
			{
				fields[i] = EntityFieldFactory.Create((DaylightSavingRuleFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new DaylightSavingTimeZoneEntity.Fields object.</summary>
		private static IEntityFields CreateDaylightSavingTimeZoneEntityFields()
		{
			// Three slots for DaylightSavingTimeZoneFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((DaylightSavingTimeZoneFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new CustomActionEntity.Fields object.</summary>
		private static IEntityFields CreateCustomActionEntityFields()
		{
			// Five slots for CustomActionFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((CustomActionFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new JobGroupItemEntity.Fields object.</summary>
		private static IEntityFields CreateJobGroupItemEntityFields()
		{
			// Six slots for JobGroupItemFieldIndex values 0 to 5.
			IEntityFields fields = new EntityFields(6);
			for(int i = 0; i<6;i++)
			{
				fields[i] = EntityFieldFactory.Create((JobGroupItemFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new JobStepResultEntity.Fields object.</summary>
		private static IEntityFields CreateJobStepResultEntityFields()
		{
			// Three slots for JobStepResultFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((JobStepResultFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new JobGroupEntity.Fields object.</summary>
		private static IEntityFields CreateJobGroupEntityFields()
		{
			// Five slots for JobGroupFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((JobGroupFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new UnionEntity.Fields object.</summary>
		private static IEntityFields CreateUnionEntityFields()
		{
			// Three slots for UnionFieldIndex values 0 to 2.
			IEntityFields fields = new EntityFields(3);
			for(int i = 0; i<3;i++)
			{
				fields[i] = EntityFieldFactory.Create((UnionFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new UnionItemEntity.Fields object.</summary>
		private static IEntityFields CreateUnionItemEntityFields()
		{
			// Five slots for UnionItemFieldIndex values 0 to 4.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				fields[i] = EntityFieldFactory.Create((UnionItemFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new UnionSourceEntity.Fields object.</summary>
		private static IEntityFields CreateUnionSourceEntityFields()
		{
			// Four slots for UnionSourceFieldIndex values 0 to 3.
			IEntityFields fields = new EntityFields(4);
			for(int i = 0; i<4;i++)
			{
				fields[i] = EntityFieldFactory.Create((UnionSourceFieldIndex)i);
			}
			return fields;
		}


		/// <summary>Creates a new UnionMappingEntity.Fields object.</summary>
		private static IEntityFields CreateUnionMappingEntityFields()
		{
			// Five slots for UnionMappingFieldIndex values 0 to 4; as in every helper, this count
			// and the loop bound must change together.
			IEntityFields fields = new EntityFields(5);
			for(int i = 0; i<5;i++)
			{
				// The field created for index value i is stored at slot i, so lookups by index
				// value and by position agree.
				fields[i] = EntityFieldFactory.Create((UnionMappingFieldIndex)i);
			}
			// Returns a new, fully filled collection and keeps no reference to it.
			return fields;
		}


	}
}
