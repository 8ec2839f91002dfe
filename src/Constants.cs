/*
 * Defines, for each stored entity, the zero-based positions of its fields, plus an EntityType list
 * that numbers those entities. Each field-index enum numbers its fields in order from 0, and its
 * last member, AmountOfFields, equals the number of fields before it, so it can size an array or
 * bound a loop over the fields. Code that reads a field by index depends on these numbers
 * following the field order. Inserting a member in the middle shifts every later index and
 * AmountOfFields along with them.
 */
namespace LORBEFEN
{
	/// <summary>
	/// Field positions of a data source record; AmountOfFields is 7 because positions 0 through 6
	/// are in use.
	/// </summary>
	public enum DataSourceFieldIndex
	{
		RowID =  0,
		ContextID =  1,
		Name =  2,
		DataSourceType =  3,
		Encrypted =  4,
		ConnectionString =  5,
		Options =  6,
		AmountOfFields =  7,
	}
	/// <summary>
	/// The start and the end of a rule are each stored as time, day, month and day-in-month,
	/// mirrored at positions 1 to 4 and 5 to 8; with six more fields after them, AmountOfFields is
	/// 14.
	/// </summary>
	public enum DaylightSavingRuleFieldIndex
	{
		RowID =  0,
		StartTime =  1,
		StartDay =  2,
		StartMonth =  3,
		StartDayInMonth =  4,
		EndTime =  5,
		EndDay =  6,
		EndMonth =  7,
		EndDayInMonth =  8,
		UTC_Plus_ST =  9,
		CountryDescription =  10,
		SundayIsNumberInWeek =  11,
		ValidFromYear =  12,
		ValidTillYear =  13,
		AmountOfFields =  14,
	}
	/// <summary>
	/// Holds a daylight saving rule ID and a time zone OID beside the row ID, so AmountOfFields is
	/// 3.
	/// </summary>
	public enum DaylightSavingTimeZoneFieldIndex
	{
		RowID =  0,
		DaylightSavingRuleID =  1,
		TimeZoneOID =  2,
		AmountOfFields =  3,
	}
	/// <summary>
	/// A diagram record carries its task at position 1 and a scroll position at 5 and 6.
	/// </summary>
	public enum DiagramFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		DistinctInputInd =  2,
		DistinctOutputInd =  3,
		Filter =  4,
		ScrollX =  5,
		ScrollY =  6,
		CorrectTZInd =  7,
		AmountOfFields =  8,
	}
	/// <summary>
	/// MappingID and DataSourceID sit at positions 2 and 3, after the task at 1.
	/// </summary>
	public enum EmailFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		MappingID =  2,
		DataSourceID =  3,
		Options =  4,
		AmountOfFields =  5,
	}
	/// <summary>
	/// Numbers every entity kind in order from 0 to 59 with no gaps. Unlike the field-index enums
	/// it has no count member, so the number of kinds is EmailEntity + 1, which is 60.
	/// </summary>
	public enum EntityType
	{
		TaskOutputEntity =  0,
		SourceRelationEntity =  1,
		DiagramEntity =  2,
		TaskEntity =  3,
		OutputEntity =  4,
		SolutionEntity =  5,
		SourceEntity =  6,
		SourceItemEntity =  7,
		SourceSourceEntity =  8,
		DataSourceEntity =  9,
		ParamValueSourceEntity =  10,
		ParamValueSourceItemEntity =  11,
		ParamValueFunctoidEntity =  12,
		ParamValueLiteralEntity =  13,
		FunctoidEntity =  14,
		ExcelSheetEntity =  15,
		ExcelSourceEntity =  16,
		CategoryGroupEntity =  17,
		CategoryEntity =  18,
		CategoryTypeEntity =  19,
		CustomSourceEntity =  20,
		AttributesCustomSourceEntity =  21,
		AttributeLoadListEntity =  22,
		ScheduleStepEntity =  23,
		ScheduleJobEntity =  24,
		ScheduleLogEntity =  25,
		ScheduleLogItemEntity =  26,
		CategoryNodeEntity =  27,
		SettingEntity =  28,
		SettingGroupEntity =  29,
		ActiveDirectorySourceEntity =  30,
		CustomImportSettingEntity =  31,
		CustomImportFieldEntity =  32,
		CustomImportSourceEntity =  33,
		MappingActionEntity =  34,
		MappingEntity =  35,
		MappingLinkEntity =  36,
		ConsolidationTaskEntity =  37,
		AuditAttributeEntity =  38,
		AuditConsolidateEntity =  39,
		AuditRelationEntity =  40,
		TaskAuditOptionsEntity =  41,
		VersionEntity =  42,
		GridCustomizationEntity =  43,
		ExportFieldSelectionEntity =  44,
		QuerySourceEntity =  45,
		LDAPTaskEntity =  46,
		LDAPEntryEntity =  47,
		LDAPFieldEntity =  48,
		DaylightSavingRuleEntity =  49,
		DaylightSavingTimeZoneEntity =  50,
		CustomActionEntity =  51,
		JobGroupItemEntity =  52,
		JobStepResultEntity =  53,
		JobGroupEntity =  54,
		UnionEntity =  55,
		UnionItemEntity =  56,
		UnionSourceEntity =  57,
		UnionMappingEntity =  58,
		EmailEntity =  59,
	}
	/// <summary>
	/// A sheet points to its Excel source at position 1, and ExcelSourceFieldIndex puts the task at
	/// that same position.
	/// </summary>
	public enum ExcelSheetFieldIndex
	{
		RowID =  0,
		ExcelSourceID =  1,
		SheetName =  2,
		Headers =  3,
		TableName =  4,
		AmountOfFields =  5,
	}
	public enum ExcelSourceFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		FileName =  2,
		AmountOfFields =  3,
	}
	public enum ExportFieldSelectionFieldIndex
	{
		RowID =  0,
		MappingID =  1,
		FieldName =  2,
		AmountOfFields =  3,
	}
	/// <summary>
	/// Functoid and source records share the layout of their first eight positions: RowID,
	/// DiagramID, ClassName, Name, Left, Top, Width and Height. They differ from position 8 on,
	/// where a functoid has Description and a source has Filter.
	/// </summary>
	public enum FunctoidFieldIndex
	{
		RowID =  0,
		DiagramID =  1,
		ClassName =  2,
		Name =  3,
		Left =  4,
		Top =  5,
		Width =  6,
		Height =  7,
		Description =  8,
		Include =  9,
		AmountOfFields =  10,
	}
	/// <summary>
	/// Besides the column name, each row stores visible index, order, grouping, filter and width
	/// percent, giving nine fields.
	/// </summary>
	public enum GridCustomizationFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		GridTag =  2,
		ColumnName =  3,
		VisibleIndex =  4,
		OrderNr =  5,
		GroupBy =  6,
		Filter =  7,
		WidthPercent =  8,
		AmountOfFields =  9,
	}
	public enum JobGroupFieldIndex
	{
		RowID =  0,
		ParentGroupID =  1,
		ParallelInd =  2,
		GroupNm =  3,
		OrderNr =  4,
		AmountOfFields =  5,
	}
	/// <summary>
	/// ErrorHandlingType and ErrorHandlingID sit at positions 4 and 5 here but at 8 and 9 in
	/// ScheduleStepFieldIndex, so each record must be read with its own enum.
	/// </summary>
	public enum JobGroupItemFieldIndex
	{
		RowID =  0,
		JobID =  1,
		GroupID =  2,
		OrderNr =  3,
		ErrorHandlingType =  4,
		ErrorHandlingID =  5,
		AmountOfFields =  6,
	}
	public enum JobStepResultFieldIndex
	{
		RowID =  0,
		ErrorHandlingTypeID =  1,
		Description =  2,
		AmountOfFields =  3,
	}
	public enum LDAPEntryFieldIndex
	{
		RowID =  0,
		LDAPTaskID =  1,
		Entry =  2,
		AmountOfFields =  3,
	}
	public enum LDAPFieldFieldIndex
	{
		RowID =  0,
		LDAPTaskID =  1,
		Field =  2,
		Separator =  3,
		AmountOfFields =  4,
	}
	/// <summary>
	/// Thirteen fields, 0 through 12, with UserName and Password last before AmountOfFields.
	/// </summary>
	public enum LDAPTaskFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		RootDSEType =  2,
		ShowContainerInd =  3,
		ShowSchemaInd =  4,
		RootPath =  5,
		Port =  6,
		MaxResult =  7,
		DefaultFilter =  8,
		SearchScope =  9,
		SSPIAuthenticationInd =  10,
		UserName =  11,
		Password =  12,
		AmountOfFields =  13,
	}
	public enum MappingActionFieldIndex
	{
		RowID =  0,
		MappingID =  1,
		KeyValue =  2,
		ActionID =  3,
		AmountOfFields =  4,
	}
	public enum MappingFieldIndex
	{
		RowID =  0,
		Source =  1,
		Target =  2,
		Options =  3,
		AmountOfFields =  4,
	}
	/// <summary>
	/// Twelve fields; OrderNr and SortOperator at 9 and 10 come before Options at 11.
	/// </summary>
	public enum MappingLinkFieldIndex
	{
		RowID =  0,
		MappingID =  1,
		Name =  2,
		SourceColumn =  3,
		TargetColumn =  4,
		ShowSource =  5,
		ShowTarget =  6,
		MappingType =  7,
		ConditionalColumn =  8,
		OrderNr =  9,
		SortOperator =  10,
		Options =  11,
		AmountOfFields =  12,
	}
	public enum OutputFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		Name =  2,
		Description =  3,
		AmountOfFields =  4,
	}
	/// <summary>
	/// The four ParamValue enums share positions 0 to 2 (RowID, FunctoidID, ParamCode), and
	/// position 3 holds what differs per kind: another functoid, a literal, a source or a source
	/// item. Only this functoid variant adds ValueParamCode at position 4, which gives it five
	/// fields instead of four.
	/// </summary>
	public enum ParamValueFunctoidFieldIndex
	{
		RowID =  0,
		FunctoidID =  1,
		ParamCode =  2,
		ValueFunctoidID =  3,
		ValueParamCode =  4,
		AmountOfFields =  5,
	}
	public enum ParamValueLiteralFieldIndex
	{
		RowID =  0,
		FunctoidID =  1,
		ParamCode =  2,
		Literal =  3,
		AmountOfFields =  4,
	}
	public enum ParamValueSourceFieldIndex
	{
		RowID =  0,
		FunctoidID =  1,
		ParamCode =  2,
		SourceID =  3,
		AmountOfFields =  4,
	}
	public enum ParamValueSourceItemFieldIndex
	{
		RowID =  0,
		FunctoidID =  1,
		ParamCode =  2,
		SourceItemID =  3,
		AmountOfFields =  4,
	}
	public enum QuerySourceFieldIndex
	{
		RowID =  0,
		Name =  1,
		Query =  2,
		AmountOfFields =  3,
	}
	public enum ScheduleJobFieldIndex
	{
		RowID =  0,
		JobSysName =  1,
		JobName =  2,
		Computer =  3,
		Options =  4,
		AmountOfFields =  5,
	}
	/// <summary>
	/// A log row holds start and stop, the job ID and name, a process ID and a return code;
	/// ScheduleLogItemFieldIndex refers back to it through LogID at position 1.
	/// </summary>
	public enum ScheduleLogFieldIndex
	{
		RowID =  0,
		Start =  1,
		Stop =  2,
		JobID =  3,
		JobName =  4,
		ProcessID =  5,
		ReturnCode =  6,
		AmountOfFields =  7,
	}
	public enum ScheduleLogItemFieldIndex
	{
		RowID =  0,
		LogID =  1,
		StepID =  2,
		StepName =  3,
		LogDate =  4,
		MessageType =  5,
		Message =  6,
		ResultCode =  7,
		AmountOfFields =  8,
	}
	/// <summary>
	/// Eleven fields; a step points to its job at position 1 and to a task at 4 or a custom action
	/// at 6.
	/// </summary>
	public enum ScheduleStepFieldIndex
	{
		RowID =  0,
		JobID =  1,
		Name =  2,
		StepNr =  3,
		TaskID =  4,
		Options =  5,
		CustomActionID =  6,
		EnabledInd =  7,
		ErrorHandlingType =  8,
		ErrorHandlingID =  9,
		NoErrorInd =  10,
		AmountOfFields =  11,
	}
	public enum SettingFieldIndex
	{
		RowID =  0,
		Name =  1,
		Description =  2,
		Value =  3,
		Key =  4,
		DataType =  5,
		AmountOfFields =  6,
	}
	public enum SettingGroupFieldIndex
	{
		RowID =  0,
		Name =  1,
		Description =  2,
		Prefix =  3,
		AmountOfFields =  4,
	}
	public enum SolutionFieldIndex
	{
		RowID =  0,
		Name =  1,
		Description =  2,
		StartupTaskID =  3,
		ScrollX =  4,
		ScrollY =  5,
		SystemInd =  6,
		Password =  7,
		UID =  8,
		AmountOfFields =  9,
	}
	/// <summary>
	/// Fifteen fields; after the layout it shares with functoids, it adds filter, description,
	/// alias, filter type, custom source, origin and owner up to position 14.
	/// </summary>
	public enum SourceFieldIndex
	{
		RowID =  0,
		DiagramID =  1,
		ClassName =  2,
		Name =  3,
		Left =  4,
		Top =  5,
		Width =  6,
		Height =  7,
		Filter =  8,
		Description =  9,
		Alias =  10,
		FilterType =  11,
		CustomSourceID =  12,
		Origin =  13,
		Owner =  14,
		AmountOfFields =  15,
	}
	public enum SourceItemFieldIndex
	{
		RowID =  0,
		SourceID =  1,
		Name =  2,
		DataType =  3,
		Caption =  4,
		Ordinal =  5,
		IsSelected =  6,
		Origin =  7,
		AmountOfFields =  8,
	}
	/// <summary>
	/// Links two sources under one SourceSource row, with priority, flags and operator at positions
	/// 4 to 6.
	/// </summary>
	public enum SourceRelationFieldIndex
	{
		RowID =  0,
		SourceSourceID =  1,
		Source1 =  2,
		Source2 =  3,
		Prio =  4,
		Flags =  5,
		Operator =  6,
		AmountOfFields =  7,
	}
	/// <summary>
	/// Unlike every other field-index enum here, position 0 is named SourceSourceID rather than
	/// RowID, so code that looks up a member called RowID will not find one in this enum.
	/// </summary>
	public enum SourceSourceFieldIndex
	{
		SourceSourceID =  0,
		Source1ID =  1,
		Source2ID =  2,
		RelationType =  3,
		PrioJoinInd =  4,
		AmountOfFields =  5,
	}
	public enum TaskAuditOptionsFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		AuditOptions =  2,
		AmountOfFields =  3,
	}
	/// <summary>
	/// Ten fields; a task record carries its solution at 1 and its data source at 4, with layout
	/// positions from 5 to 8.
	/// </summary>
	public enum TaskFieldIndex
	{
		RowID =  0,
		SolutionID =  1,
		ClassName =  2,
		Name =  3,
		DataSourceID =  4,
		Left =  5,
		Top =  6,
		Width =  7,
		Height =  8,
		Description =  9,
		AmountOfFields =  10,
	}
	public enum TaskOutputFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		OutputID =  2,
		AmountOfFields =  3,
	}
	/// <summary>
	/// Union, UnionItem, UnionSource and UnionMapping each keep their parent reference at position
	/// 1, and UnionMapping joins one item and one source through positions 1 and 2.
	/// </summary>
	public enum UnionFieldIndex
	{
		RowID =  0,
		TaskID =  1,
		DistinctInd =  2,
		AmountOfFields =  3,
	}
	public enum UnionItemFieldIndex
	{
		RowID =  0,
		UnionID =  1,
		Name =  2,
		Order =  3,
		DefaultValue =  4,
		AmountOfFields =  5,
	}
	public enum UnionMappingFieldIndex
	{
		RowID =  0,
		UnionItemID =  1,
		UnionSourceID =  2,
		Name =  3,
		DefaultValue =  4,
		AmountOfFields =  5,
	}
	public enum UnionSourceFieldIndex
	{
		RowID =  0,
		UnionID =  1,
		Name =  2,
		Alias =  3,
		AmountOfFields =  4,
	}
	/// <summary>
	/// Holds the database and application version beside the row ID, so AmountOfFields is 3.
	/// </summary>
	public enum VersionFieldIndex
	{
		RowID =  0,
		DatabaseVersion =  1,
		ApplicationVersion =  2,
		AmountOfFields =  3,
	}
}
