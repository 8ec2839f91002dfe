using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.FactoryClasses
{
	/// <summary>
	/// Static factory with one Create overload per field-index enum. The compiler picks the
	/// overload from the enum type of the first argument, so that type alone decides which entity's
	/// field the sort clause refers to. Every overload has the same body. An entity whose
	/// field-index enum has no overload here cannot be sorted through this class, so a new enum
	/// needs a new overload of the same shape. Removing an overload turns existing calls for that
	/// entity into compile errors rather than silent fallbacks, because no enum type converts
	/// implicitly to another.
	/// </summary>
	public class SortClauseFactory
	{
		/// <summary>
		/// The private constructor blocks instances. Every member is static, so callers go through
		/// SortClauseFactory.Create directly. It also keeps the class from being subclassed outside
		/// its own body.
		/// </summary>
		private SortClauseFactory()
		{
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(TaskOutputFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// This overload and every one below pass operatorToUse through unchanged, so there is
			// no default direction and the caller always states it. fieldToSort is not checked
			// here either. C# lets a cast such as (TaskOutputFieldIndex)99 compile whether or not
			// 99 is a declared member, and that value goes straight to EntityFieldFactory.Create.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SourceRelationFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// A bare literal 0 converts implicitly to every enum type, so Create(0, op) matches
			// all of these overloads and fails to compile as ambiguous. Callers must name a member
			// of SourceRelationFieldIndex or cast the zero to the intended enum.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(DiagramFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(TaskFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// Every call returns a new SortClause, so two calls with the same arguments yield two
			// distinct objects.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(OutputFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// Each clause covers a single field. Sorting by several columns takes one Create call
			// per column.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SolutionFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SourceItemFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SourceSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// The overload is chosen by the argument's enum type, not by any overlap in type
			// names. A SourceFieldIndex or SourceItemFieldIndex value never reaches this overload,
			// and a SourceSourceFieldIndex value never reaches theirs.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(DataSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ParamValueSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ParamValueSourceItemFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ParamValueFunctoidFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ParamValueLiteralFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(FunctoidFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ExcelSheetFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ExcelSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CategoryGroupFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CategoryFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CategoryTypeFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CustomSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(AttributesCustomSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(AttributeLoadListFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ScheduleStepFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ScheduleJobFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ScheduleLogFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ScheduleLogItemFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CategoryNodeFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SettingFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(SettingGroupFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ActiveDirectorySourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CustomImportSettingFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CustomImportFieldFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CustomImportSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(MappingActionFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(MappingFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(MappingLinkFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ConsolidationTaskFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(AuditAttributeFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(AuditConsolidateFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(AuditRelationFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(TaskAuditOptionsFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(VersionFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(GridCustomizationFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(ExportFieldSelectionFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(QuerySourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(LDAPTaskFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(LDAPEntryFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(LDAPFieldFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(DaylightSavingRuleFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(DaylightSavingTimeZoneFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(CustomActionFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(JobGroupItemFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(JobStepResultFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(JobGroupFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(UnionFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(UnionItemFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}

		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(UnionSourceFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
		
		/// <summary>Create a sort clause for the fieldToSort instance which is sorted using the sort operator specified</summary>
		/// <param name="fieldToSort">field to use in sort clause</param>
		/// <param name="operatorToUse">Operator to use in sorting</param>
		/// <returns>A new SortClause object</returns>
		static public ISortClause Create(UnionMappingFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			return new SortClause(EntityFieldFactory.Create(fieldToSort), operatorToUse);
		}
	}
	
}
