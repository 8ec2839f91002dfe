-- The repository (SQL Server) at the version the code expects: run it once in an empty database,
-- the one that ICM.exe.config's Main.ConnectionString names (see README, Start).
--
-- Tables: one for each entity of the data layer, with the columns, SQL types, lengths, nullability,
-- identities and primary keys that src/FactoryClasses/EntityFieldFactory.cs maps (the test
-- RepositoryScriptDeclaresEveryColumnOfTheDataLayer holds the two together). From Versioning's upgrade
-- steps: the column defaults and constraint names they give, and the UID column (uniqueidentifier,
-- default newid()) that its step 2.4.1222.2 adds to each table.
-- Rows: the Version row at Versioning.DatabaseCompatibilityLevel, the Setting and SettingGroup rows of
-- Versioning's upgrade steps in their order, and the DataSource row of the staging database ICM_DATA.
SET NOCOUNT ON
GO

CREATE TABLE [dbo].[TaskOutput] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[OutputID] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_TaskOutput_UID] DEFAULT newid(),
	CONSTRAINT [PK_TaskOutput] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[SourceRelation] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[SourceSourceID] [int] NULL,
	[SourceItem1] [int] NOT NULL,
	[SourceItem2] [int] NOT NULL,
	[Prio] [int] NOT NULL,
	[Flags] [tinyint] NULL,
	[Operator] [int] NULL CONSTRAINT [DF_SourceRelation_Operator] DEFAULT 1,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_SourceRelation_UID] DEFAULT newid(),
	CONSTRAINT [PK_SourceRelation] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Diagram] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NULL,
	[DistinctInputInd] [bit] NULL,
	[DistinctOutputInd] [bit] NULL,
	[Filter] [nvarchar](3000) NULL,
	[ScrollX] [int] NOT NULL,
	[ScrollY] [int] NOT NULL,
	[CorrectTZInd] [bit] NOT NULL CONSTRAINT [DF_Diagram_CorrectTZInd] DEFAULT 1,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Diagram_UID] DEFAULT newid(),
	CONSTRAINT [PK_Diagram] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Task] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[SolutionID] [int] NOT NULL,
	[ClassName] [nvarchar](50) NOT NULL,
	[Name] [nvarchar](100) NOT NULL,
	[DataSourceID] [int] NULL,
	[Left] [int] NOT NULL,
	[Top] [int] NOT NULL,
	[Width] [int] NOT NULL,
	[Height] [int] NOT NULL,
	[Description] [nvarchar](1000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Task_UID] DEFAULT newid(),
	CONSTRAINT [PK_Task] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Output] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[Name] [nvarchar](100) NOT NULL,
	[Description] [nvarchar](1000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Output_UID] DEFAULT newid(),
	CONSTRAINT [PK_Output] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Solution] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Name] [nvarchar](100) NOT NULL,
	[Description] [nvarchar](1000) NULL,
	[Password] [varchar](max) NULL,
	[UID] [uniqueidentifier] NULL CONSTRAINT [DF_Solution_UID] DEFAULT newid(),
	[StartupTaskID] [int] NULL,
	[ScrollX] [int] NOT NULL,
	[ScrollY] [int] NOT NULL,
	[SystemInd] [bit] NOT NULL CONSTRAINT [DF_SolutionSystemInd] DEFAULT 0,
	CONSTRAINT [PK_Solution] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Source] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[DiagramID] [int] NOT NULL,
	[ClassName] [nvarchar](50) NOT NULL,
	[Name] [nvarchar](500) NULL,
	[Left] [int] NOT NULL,
	[Top] [int] NOT NULL,
	[Width] [int] NOT NULL,
	[Height] [int] NOT NULL,
	[Filter] [nvarchar](1000) NULL,
	[Description] [nvarchar](1000) NOT NULL,
	[Alias] [nvarchar](100) NULL,
	[FilterType] [tinyint] NOT NULL,
	[CustomSourceID] [int] NULL,
	[Origin] [nvarchar](300) NULL,
	[Owner] [nvarchar](50) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Source_UID] DEFAULT newid(),
	CONSTRAINT [PK_Source] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[SourceItem] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[SourceID] [int] NOT NULL,
	[Name] [nvarchar](100) NOT NULL,
	[DataType] [nvarchar](100) NOT NULL,
	[Caption] [nvarchar](200) NOT NULL,
	[Ordinal] [int] NOT NULL,
	[IsSelected] [bit] NOT NULL,
	[Origin] [nvarchar](300) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_SourceItem_UID] DEFAULT newid(),
	CONSTRAINT [PK_SourceItem] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[SourceSource] (
	[SourceSourceID] [int] IDENTITY(1,1) NOT NULL,
	[Source1ID] [int] NOT NULL,
	[Source2ID] [int] NOT NULL,
	[RelationType] [int] NULL,
	[PrioJoinInd] [bit] NOT NULL CONSTRAINT [DF_SourceSource_PrioJoinInd] DEFAULT 0,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_SourceSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_SourceSource] PRIMARY KEY CLUSTERED ([SourceSourceID])
)
CREATE TABLE [dbo].[DataSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ContextID] [int] NOT NULL,
	[Name] [nvarchar](200) NOT NULL,
	[DataSourceType] [int] NOT NULL,
	[Encrypted] [bit] NOT NULL,
	[ConnectionString] [nvarchar](max) NULL,
	[Options] [nvarchar](max) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_DataSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_DataSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ParamValueSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[FunctoidID] [int] NOT NULL,
	[ParamCode] [int] NOT NULL,
	[SourceID] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ParamValueSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_ParamValueSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ParamValueSourceItem] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[FunctoidID] [int] NOT NULL,
	[ParamCode] [int] NOT NULL,
	[SourceItemID] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ParamValueSourceItem_UID] DEFAULT newid(),
	CONSTRAINT [PK_ParamValueSourceItem] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ParamValueFunctoid] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[FunctoidID] [int] NOT NULL,
	[ParamCode] [int] NOT NULL,
	[ValueFunctoidID] [int] NOT NULL,
	[ValueParamCode] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ParamValueFunctoid_UID] DEFAULT newid(),
	CONSTRAINT [PK_ParamValueFunctoid] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ParamValueLiteral] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[FunctoidID] [int] NOT NULL,
	[ParamCode] [int] NOT NULL,
	[Literal] [nvarchar](max) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ParamValueLiteral_UID] DEFAULT newid(),
	CONSTRAINT [PK_ParamValueLiteral] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Functoid] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[DiagramID] [int] NOT NULL,
	[ClassName] [nvarchar](100) NOT NULL,
	[Name] [nvarchar](200) NOT NULL,
	[Left] [int] NOT NULL,
	[Top] [int] NOT NULL,
	[Width] [int] NOT NULL,
	[Height] [int] NOT NULL,
	[Description] [nvarchar](1000) NULL,
	[Include] [bit] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Functoid_UID] DEFAULT newid(),
	CONSTRAINT [PK_Functoid] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ExcelSheet] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ExcelSourceID] [int] NOT NULL,
	[SheetName] [nvarchar](1000) NULL,
	[Headers] [bit] NULL,
	[TableName] [nvarchar](300) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ExcelSheet_UID] DEFAULT newid(),
	CONSTRAINT [PK_ExcelSheet] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ExcelSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[FileName] [nvarchar](300) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ExcelSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_ExcelSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CategoryTypeGroup] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Caption] [nvarchar](100) NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CategoryTypeGroup_UID] DEFAULT newid(),
	CONSTRAINT [PK_CategoryTypeGroup] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Category] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[TableNr] [int] NOT NULL,
	[SourceNm] [nvarchar](250) NULL,
	[SourceColumnNm] [nvarchar](250) NULL,
	[GID] [nvarchar](40) NULL,
	[Options] [nvarchar](max) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Category_UID] DEFAULT newid(),
	CONSTRAINT [PK_Category] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CategoryType] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[GroupID] [int] NOT NULL,
	[IconIndex] [int] NOT NULL,
	[Caption] [nvarchar](1000) NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CategoryType_UID] DEFAULT newid(),
	CONSTRAINT [PK_CategoryType] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CustomSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[OrderNr] [nchar](10) NULL,
	[Name] [nvarchar](200) NULL,
	[TableNm] [nvarchar](200) NULL,
	[PrimaryKey] [nvarchar](200) NULL,
	[IncrementalFields] [nvarchar](1000) NULL,
	[LinkMasterSource] [nvarchar](200) NULL,
	[LinkFromFields] [nvarchar](200) NULL,
	[LinkToFields] [nvarchar](200) NULL,
	[InputFilter] [nvarchar](500) NULL,
	[ConnectionID] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CustomSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_CustomSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[AttributesCustomSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[CustomSourceID] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_AttributesCustomSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_AttributesCustomSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[AttributeLoadList] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[GroupID] [int] NOT NULL,
	[TableName] [nvarchar](500) NOT NULL,
	[LoadType] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_AttributeLoadList_UID] DEFAULT newid(),
	CONSTRAINT [PK_AttributeLoadList] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ScheduleStep] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[JobID] [int] NULL,
	[Name] [nvarchar](200) NULL,
	[StepNr] [int] NULL,
	[TaskID] [int] NULL,
	[Options] [nvarchar](4000) NULL,
	[CustomActionID] [int] NULL,
	[EnabledInd] [bit] NOT NULL CONSTRAINT [DF_ScheduleStep_EnabledInd] DEFAULT 1,
	[ErrorHandlingType] [int] NULL CONSTRAINT [DF_ScheduleStep_ErrorHandlingType] DEFAULT 0,
	[ErrorHandlingID] [int] NULL,
	[NoErrorInd] [bit] NOT NULL CONSTRAINT [DF_ScheduleStep_NoErrorInd] DEFAULT 0,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ScheduleStep_UID] DEFAULT newid(),
	CONSTRAINT [PK_ScheduleStep] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ScheduleJob] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[JobSysName] [nvarchar](50) NOT NULL,
	[JobName] [nvarchar](50) NOT NULL,
	[Computer] [nchar](10) NULL,
	[Options] [nvarchar](2000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ScheduleJob_UID] DEFAULT newid(),
	CONSTRAINT [PK_ScheduleJob] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ScheduleLog] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Start] [datetime] NOT NULL,
	[Stop] [datetime] NULL,
	[JobID] [int] NOT NULL,
	[JobName] [nvarchar](1000) NULL,
	[ProcessID] [int] NULL,
	[ReturnCode] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ScheduleLog_UID] DEFAULT newid(),
	CONSTRAINT [PK_ScheduleLog] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ScheduleLogItem] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[LogID] [int] NULL,
	[StepID] [int] NULL,
	[StepName] [nvarchar](200) NULL,
	[LogDate] [datetime] NOT NULL,
	[MessageType] [int] NOT NULL,
	[Message] [nvarchar](max) NOT NULL,
	[ResultCode] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ScheduleLogItem_UID] DEFAULT newid(),
	CONSTRAINT [PK_ScheduleLogItem] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CategoryNode] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CategoryID] [int] NOT NULL,
	[ParentID] [int] NULL,
	[Caption] [nvarchar](300) NOT NULL,
	[IconIndex] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CategoryNode_UID] DEFAULT newid(),
	CONSTRAINT [PK_CategoryNode] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Setting] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Name] [nvarchar](128) NOT NULL,
	[Description] [nvarchar](256) NULL,
	[Value] [nvarchar](max) NULL,
	[Key] [nvarchar](250) NULL,
	[DataType] [tinyint] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Setting_UID] DEFAULT newid(),
	CONSTRAINT [PK_Setting] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[SettingGroup] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Name] [nvarchar](128) NOT NULL,
	[Description] [nvarchar](256) NULL,
	[Prefix] [nvarchar](200) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_SettingGroup_UID] DEFAULT newid(),
	CONSTRAINT [PK_SettingGroup] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ActiveDirectorySource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NULL,
	[Host] [nvarchar](2000) NULL,
	[Port] [int] NULL,
	[UserName] [nvarchar](255) NULL,
	[Password] [nvarchar](255) NULL,
	[DistinguishedName] [nvarchar](2000) NULL,
	[MaxResult] [int] NULL,
	[Filter] [nvarchar](max) NULL,
	[PageSize] [int] NULL,
	[SearchScope] [tinyint] NULL,
	[CustomLDAP] [nvarchar](max) NULL,
	[SelectFields] [nvarchar](max) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ActiveDirectorySource_UID] DEFAULT newid(),
	CONSTRAINT [PK_ActiveDirectorySource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CustomImportSetting] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CustomImportID] [int] NOT NULL,
	[SettingName] [nvarchar](100) NOT NULL,
	[SettingValue] [nvarchar](3000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CustomImportSetting_UID] DEFAULT newid(),
	CONSTRAINT [PK_CustomImportSetting] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CustomImportField] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CustomImportID] [int] NOT NULL,
	[Include] [bit] NOT NULL,
	[Ordinal] [int] NOT NULL,
	[Name] [nvarchar](500) NULL,
	[DataType] [int] NOT NULL,
	[Options] [nvarchar](max) NULL,
	[Origin] [nvarchar](500) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CustomImportField_UID] DEFAULT newid(),
	CONSTRAINT [PK_CustomImportField] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CustomImportSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[ImportType] [int] NOT NULL,
	[ImportReference] [nvarchar](1024) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CustomImportSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_CustomImportSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[MappingAction] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[MappingID] [int] NOT NULL,
	[KeyValue] [nvarchar](4000) NOT NULL,
	[ActionID] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_MappingAction_UID] DEFAULT newid(),
	CONSTRAINT [PK_MappingAction] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Mapping] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Source] [nvarchar](1000) NULL,
	[Target] [nvarchar](1000) NULL,
	[Options] [nvarchar](max) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Mapping_UID] DEFAULT newid(),
	CONSTRAINT [PK_Mapping] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[MappingLink] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[MappingID] [int] NOT NULL,
	[Name] [nvarchar](200) NOT NULL,
	[SourceColumn] [nvarchar](200) NOT NULL,
	[TargetColumn] [nvarchar](200) NOT NULL,
	[ShowSource] [bit] NOT NULL,
	[ShowTarget] [bit] NOT NULL,
	[MappingType] [int] NOT NULL,
	[ConditionalColumn] [nvarchar](200) NULL,
	[OrderNr] [int] NOT NULL,
	[SortOperator] [varchar](50) NULL,
	[Options] [nvarchar](2000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_MappingLink_UID] DEFAULT newid(),
	CONSTRAINT [PK_MappingLink] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ConsolidationTask] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NULL,
	[MappingID] [int] NULL,
	[ConsolidationType] [int] NULL,
	[Options] [nvarchar](max) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ConsolidationTask_UID] DEFAULT newid(),
	CONSTRAINT [PK_ConsolidationTask] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[AuditAttribute] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[AuditID] [int] NOT NULL,
	[Key] [nvarchar](1000) NULL,
	[AttributeName] [nvarchar](250) NULL,
	[OldValue] [nvarchar](3000) NULL,
	[NewValue] [nvarchar](3000) NULL,
	[FailedInd] [bit] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_AuditAttribute_UID] DEFAULT newid(),
	CONSTRAINT [PK_AuditAttribute] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[AuditConsolidate] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ArchivedInd] [bit] NULL,
	[Source] [nvarchar](1000) NULL,
	[StartDate] [datetime] NULL,
	[EndDate] [datetime] NULL,
	[Type] [int] NULL,
	[ObjectCount] [int] NULL,
	[AttributeCount] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_AuditConsolidate_UID] DEFAULT newid(),
	CONSTRAINT [PK_AuditConsolidate] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[AuditRelation] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[AuditID] [int] NOT NULL,
	[FromKey] [nvarchar](1000) NULL,
	[ToKey] [nvarchar](1000) NULL,
	[Type] [nvarchar](500) NULL,
	[Action] [tinyint] NOT NULL,
	[FailedInd] [bit] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_AuditRelation_UID] DEFAULT newid(),
	CONSTRAINT [PK_AuditRelation] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[TaskAuditOptions] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[AuditOptions] [int] NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_TaskAuditOptions_UID] DEFAULT newid(),
	CONSTRAINT [PK_TaskAuditOptions] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Version] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[DatabaseVersion] [nvarchar](100) NULL,
	[ApplicationVersion] [nvarchar](100) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Version_UID] DEFAULT newid(),
	CONSTRAINT [PK_Version] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[GridCustomization] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[GridTag] [nvarchar](1000) NULL,
	[ColumnName] [nvarchar](1000) NOT NULL,
	[VisibleIndex] [int] NOT NULL,
	[OrderNr] [int] NULL,
	[GroupBy] [int] NULL,
	[Filter] [nvarchar](1000) NULL,
	[WidthPercent] [float] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_GridCustomization_UID] DEFAULT newid(),
	CONSTRAINT [PK_GridCustomization] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[ExportFieldSelection] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[MappingID] [int] NOT NULL,
	[FieldName] [nvarchar](2000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_ExportFieldSelection_UID] DEFAULT newid(),
	CONSTRAINT [PK_ExportFieldSelection] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[QuerySource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Name] [nvarchar](100) NOT NULL,
	[Query] [nvarchar](max) NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_QuerySource_UID] DEFAULT newid(),
	CONSTRAINT [PK_QuerySource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[LDAPTask] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[RootDSEType] [tinyint] NOT NULL CONSTRAINT [DF_LDAPTask_RootDSEType] DEFAULT (1),
	[ShowContainerInd] [bit] NULL CONSTRAINT [DF_LDAPTask_ConfigurationInd] DEFAULT (0),
	[ShowSchemaInd] [bit] NULL CONSTRAINT [DF_LDAPTask_SchemaInd] DEFAULT (0),
	[RootPath] [nvarchar](2000) NULL,
	[Port] [int] NULL,
	[MaxResult] [int] NULL,
	[DefaultFilter] [nvarchar](3000) NULL,
	[SearchScope] [tinyint] NULL,
	[SSPIAuthenticationInd] [bit] NOT NULL CONSTRAINT [DF_LDAPTask_SSPIAuthenticationInd] DEFAULT (1),
	[UserName] [nvarchar](1000) NULL,
	[Password] [nvarchar](1000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_LDAPTask_UID] DEFAULT newid(),
	CONSTRAINT [PK_ADTask] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[LDAPEntry] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[LDAPTaskID] [int] NOT NULL,
	[Entry] [nvarchar](2000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_LDAPEntry_UID] DEFAULT newid(),
	CONSTRAINT [PK_LDAPEntry] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[LDAPField] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[LDAPTaskID] [int] NOT NULL,
	[Field] [nvarchar](2000) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Separator] [nvarchar](20) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_LDAPField_UID] DEFAULT newid(),
	CONSTRAINT [PK_LDAPField] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[DaylightSavingRule] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[StartTime] [datetime] NULL,
	[StartDay] [smallint] NULL,
	[StartMonth] [smallint] NULL,
	[StartDayInMonth] [smallint] NULL,
	[EndTime] [datetime] NULL,
	[EndDay] [smallint] NULL,
	[EndMonth] [smallint] NULL,
	[EndDayInMonth] [smallint] NULL,
	[UTC_Plus_ST] [smallint] NULL,
	[CountryDescription] [nvarchar](150) NULL,
	[SundayIsNumberInWeek] [smallint] NULL,
	[ValidFromYear] [int] NULL,
	[ValidTillYear] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_DaylightSavingRule_UID] DEFAULT newid(),
	CONSTRAINT [PK_DaylightSavingRule] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[DaylightSavingTimeZone] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[DaylightSavingRuleID] [int] NOT NULL,
	[TimeZoneOID] [decimal](18, 0) NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_DaylightSavingTimeZone_UID] DEFAULT newid(),
	CONSTRAINT [PK_DaylightSavingTimeZone] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[CustomAction] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ActionTypeID] [int] NOT NULL,
	[TemplateInd] [bit] NOT NULL,
	[Data] [nvarchar](max) NULL,
	[Params] [nvarchar](1000) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_CustomAction_UID] DEFAULT newid(),
	CONSTRAINT [PK_CustomAction] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[JobGroupItem] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[JobID] [int] NOT NULL,
	[GroupID] [int] NOT NULL,
	[OrderNr] [int] NULL,
	[ErrorHandlingType] [int] NOT NULL CONSTRAINT [DF_JobGroupItem_ErrorHandlingType] DEFAULT 0,
	[ErrorHandlingID] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_JobGroupItem_UID] DEFAULT newid(),
	CONSTRAINT [PK_JobGroupItem] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[JobStepResult] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ErrorHandlingTypeID] [int] NULL,
	[Description] [nvarchar](50) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_JobStepResult_UID] DEFAULT newid(),
	CONSTRAINT [PK_JobStepResult] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[JobGroup] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ParentGroupID] [int] NULL,
	[ParallelInd] [bit] NOT NULL,
	[GroupNm] [nvarchar](300) NULL,
	[OrderNr] [int] NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_JobGroup_UID] DEFAULT newid(),
	CONSTRAINT [PK_JobGroup] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Union] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[DistinctInd] [bit] NOT NULL CONSTRAINT [DF_Union_DistinctInd] DEFAULT ((0)),
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_Union_UID] DEFAULT newid(),
	CONSTRAINT [PK_Union] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[Email] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[TaskID] [int] NOT NULL,
	[MappingID] [int] NULL,
	[DataSourceID] [int] NULL,
	[Options] [nvarchar](max) NULL,
	CONSTRAINT [PK_Email] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[UnionItem] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[UnionID] [int] NOT NULL,
	[Name] [nvarchar](500) NOT NULL,
	[Order] [int] NOT NULL,
	[DefaultValue] [nvarchar](500) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_UnionItem_UID] DEFAULT newid(),
	CONSTRAINT [PK_UnionItem] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[UnionSource] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[UnionID] [int] NOT NULL,
	[Name] [nvarchar](500) NOT NULL,
	[Alias] [nvarchar](500) NOT NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_UnionSource_UID] DEFAULT newid(),
	CONSTRAINT [PK_UnionSource] PRIMARY KEY CLUSTERED ([RowID])
)
CREATE TABLE [dbo].[UnionMapping] (
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[UnionItemID] [int] NOT NULL,
	[UnionSourceID] [int] NOT NULL,
	[Name] [nvarchar](500) NOT NULL,
	[DefaultValue] [nvarchar](500) NULL,
	[UID] [uniqueidentifier] NOT NULL CONSTRAINT [DF_UnionMapping_UID] DEFAULT newid(),
	CONSTRAINT [PK_UnionMapping] PRIMARY KEY CLUSTERED ([RowID])
)
GO

-- Foreign keys: one for each relation of src/RelationClasses, from the referencing column to the key
-- (the test RepositoryScriptDeclaresEveryColumnOfTheDataLayer holds the two together); ImportExport
-- finds a solution's rows and remaps their references through them. Named as Versioning's upgrade
-- steps name them, else FK_<table>_<referenced table>, or FK_<table>_<column> where a table references
-- one table twice. Cascading: Task to GridCustomization and Email as Versioning gives them, and
-- ScheduleLog to ScheduleLogItem, since Procedures.CleanupScheduleLogGlobal deletes the logs first.
ALTER TABLE [dbo].[TaskOutput] ADD CONSTRAINT [FK_TaskOutput_Output] FOREIGN KEY ([OutputID]) REFERENCES [dbo].[Output] ([RowID])
ALTER TABLE [dbo].[TaskOutput] ADD CONSTRAINT [FK_TaskOutput_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[SourceRelation] ADD CONSTRAINT [FK_SourceRelation_SourceItem1] FOREIGN KEY ([SourceItem1]) REFERENCES [dbo].[SourceItem] ([RowID])
ALTER TABLE [dbo].[SourceRelation] ADD CONSTRAINT [FK_SourceRelation_SourceItem2] FOREIGN KEY ([SourceItem2]) REFERENCES [dbo].[SourceItem] ([RowID])
ALTER TABLE [dbo].[SourceRelation] ADD CONSTRAINT [FK_SourceRelation_SourceSource] FOREIGN KEY ([SourceSourceID]) REFERENCES [dbo].[SourceSource] ([SourceSourceID])
ALTER TABLE [dbo].[Diagram] ADD CONSTRAINT [FK_Diagram_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[Task] ADD CONSTRAINT [FK_Task_DataSource] FOREIGN KEY ([DataSourceID]) REFERENCES [dbo].[DataSource] ([RowID])
ALTER TABLE [dbo].[Task] ADD CONSTRAINT [FK_Task_Solution] FOREIGN KEY ([SolutionID]) REFERENCES [dbo].[Solution] ([RowID])
ALTER TABLE [dbo].[Output] ADD CONSTRAINT [FK_Output_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[Solution] ADD CONSTRAINT [FK_Solution_Task] FOREIGN KEY ([StartupTaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[Source] ADD CONSTRAINT [FK_Source_CustomSource] FOREIGN KEY ([CustomSourceID]) REFERENCES [dbo].[CustomSource] ([RowID])
ALTER TABLE [dbo].[Source] ADD CONSTRAINT [FK_Source_Diagram] FOREIGN KEY ([DiagramID]) REFERENCES [dbo].[Diagram] ([RowID])
ALTER TABLE [dbo].[SourceItem] ADD CONSTRAINT [FK_SourceItem_Source] FOREIGN KEY ([SourceID]) REFERENCES [dbo].[Source] ([RowID])
ALTER TABLE [dbo].[SourceSource] ADD CONSTRAINT [FK_SourceSource_Source1ID] FOREIGN KEY ([Source1ID]) REFERENCES [dbo].[Source] ([RowID])
ALTER TABLE [dbo].[SourceSource] ADD CONSTRAINT [FK_SourceSource_Source2ID] FOREIGN KEY ([Source2ID]) REFERENCES [dbo].[Source] ([RowID])
ALTER TABLE [dbo].[ParamValueSource] ADD CONSTRAINT [FK_ParamValueSource_Functoid] FOREIGN KEY ([FunctoidID]) REFERENCES [dbo].[Functoid] ([RowID])
ALTER TABLE [dbo].[ParamValueSource] ADD CONSTRAINT [FK_ParamValueSource_Source] FOREIGN KEY ([SourceID]) REFERENCES [dbo].[Source] ([RowID])
ALTER TABLE [dbo].[ParamValueSourceItem] ADD CONSTRAINT [FK_ParamValueSourceItem_Functoid] FOREIGN KEY ([FunctoidID]) REFERENCES [dbo].[Functoid] ([RowID])
ALTER TABLE [dbo].[ParamValueSourceItem] ADD CONSTRAINT [FK_ParamValueSourceItem_SourceItem] FOREIGN KEY ([SourceItemID]) REFERENCES [dbo].[SourceItem] ([RowID])
ALTER TABLE [dbo].[ParamValueFunctoid] ADD CONSTRAINT [FK_ParamValueFunctoid_FunctoidID] FOREIGN KEY ([FunctoidID]) REFERENCES [dbo].[Functoid] ([RowID])
ALTER TABLE [dbo].[ParamValueFunctoid] ADD CONSTRAINT [FK_ParamValueFunctoid_ValueFunctoidID] FOREIGN KEY ([ValueFunctoidID]) REFERENCES [dbo].[Functoid] ([RowID])
ALTER TABLE [dbo].[ParamValueLiteral] ADD CONSTRAINT [FK_ParamValueLiteral_Functoid] FOREIGN KEY ([FunctoidID]) REFERENCES [dbo].[Functoid] ([RowID])
ALTER TABLE [dbo].[Functoid] ADD CONSTRAINT [FK_Functoid_Diagram] FOREIGN KEY ([DiagramID]) REFERENCES [dbo].[Diagram] ([RowID])
ALTER TABLE [dbo].[ExcelSheet] ADD CONSTRAINT [FK_ExcelSheet_ExcelSource] FOREIGN KEY ([ExcelSourceID]) REFERENCES [dbo].[ExcelSource] ([RowID])
ALTER TABLE [dbo].[ExcelSource] ADD CONSTRAINT [FK_ExcelSource_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[Category] ADD CONSTRAINT [FK_Category_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[CategoryType] ADD CONSTRAINT [FK_CategoryType_CategoryTypeGroup] FOREIGN KEY ([GroupID]) REFERENCES [dbo].[CategoryTypeGroup] ([RowID])
ALTER TABLE [dbo].[CustomSource] ADD CONSTRAINT [FK_CustomSource_DataSource] FOREIGN KEY ([ConnectionID]) REFERENCES [dbo].[DataSource] ([RowID])
ALTER TABLE [dbo].[AttributesCustomSource] ADD CONSTRAINT [FK_AttributesCustomSource_CustomSource] FOREIGN KEY ([CustomSourceID]) REFERENCES [dbo].[CustomSource] ([RowID])
ALTER TABLE [dbo].[AttributesCustomSource] ADD CONSTRAINT [FK_AttributesCustomSource_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[ScheduleStep] ADD CONSTRAINT [FK_ScheduleStep_CustomAction] FOREIGN KEY ([CustomActionID]) REFERENCES [dbo].[CustomAction] ([RowID])
ALTER TABLE [dbo].[ScheduleStep] ADD CONSTRAINT [FK_ScheduleStep_ErrorHandlingID] FOREIGN KEY ([ErrorHandlingID]) REFERENCES [dbo].[ScheduleStep] ([RowID])
ALTER TABLE [dbo].[ScheduleStep] ADD CONSTRAINT [FK_ScheduleStep_ScheduleJob] FOREIGN KEY ([JobID]) REFERENCES [dbo].[ScheduleJob] ([RowID])
ALTER TABLE [dbo].[ScheduleStep] ADD CONSTRAINT [FK_ScheduleStep_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[ScheduleLogItem] ADD CONSTRAINT [FK_ScheduleLogItem_ScheduleLog] FOREIGN KEY ([LogID]) REFERENCES [dbo].[ScheduleLog] ([RowID]) ON DELETE CASCADE
ALTER TABLE [dbo].[CategoryNode] ADD CONSTRAINT [FK_CategoryNode_Category] FOREIGN KEY ([CategoryID]) REFERENCES [dbo].[Category] ([RowID])
ALTER TABLE [dbo].[CategoryNode] ADD CONSTRAINT [FK_CategoryNode_CategoryNode] FOREIGN KEY ([ParentID]) REFERENCES [dbo].[CategoryNode] ([RowID])
ALTER TABLE [dbo].[ActiveDirectorySource] ADD CONSTRAINT [FK_ActiveDirectorySource_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[CustomImportSetting] ADD CONSTRAINT [FK_CustomImportSetting_CustomImportSource] FOREIGN KEY ([CustomImportID]) REFERENCES [dbo].[CustomImportSource] ([RowID])
ALTER TABLE [dbo].[CustomImportField] ADD CONSTRAINT [FK_CustomImportField_CustomImportSource] FOREIGN KEY ([CustomImportID]) REFERENCES [dbo].[CustomImportSource] ([RowID])
ALTER TABLE [dbo].[CustomImportSource] ADD CONSTRAINT [FK_CustomImportSource_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[MappingAction] ADD CONSTRAINT [FK_MappingAction_Mapping] FOREIGN KEY ([MappingID]) REFERENCES [dbo].[Mapping] ([RowID])
ALTER TABLE [dbo].[MappingLink] ADD CONSTRAINT [FK_MappingLink_Mapping] FOREIGN KEY ([MappingID]) REFERENCES [dbo].[Mapping] ([RowID])
ALTER TABLE [dbo].[ConsolidationTask] ADD CONSTRAINT [FK_ConsolidationTask_Mapping] FOREIGN KEY ([MappingID]) REFERENCES [dbo].[Mapping] ([RowID])
ALTER TABLE [dbo].[ConsolidationTask] ADD CONSTRAINT [FK_ConsolidationTask_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[AuditAttribute] ADD CONSTRAINT [FK_AuditAttribute_AuditConsolidate] FOREIGN KEY ([AuditID]) REFERENCES [dbo].[AuditConsolidate] ([RowID])
ALTER TABLE [dbo].[AuditRelation] ADD CONSTRAINT [FK_AuditRelation_AuditConsolidate] FOREIGN KEY ([AuditID]) REFERENCES [dbo].[AuditConsolidate] ([RowID])
ALTER TABLE [dbo].[TaskAuditOptions] ADD CONSTRAINT [FK_TaskAuditOptions_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[GridCustomization] ADD CONSTRAINT [FK_GridCustomization_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID]) ON DELETE CASCADE
ALTER TABLE [dbo].[LDAPTask] ADD CONSTRAINT [FK_ADTask_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[LDAPEntry] ADD CONSTRAINT [FK_LDAPNodeOption_LDAPRootOption] FOREIGN KEY ([LDAPTaskID]) REFERENCES [dbo].[LDAPTask] ([RowID])
ALTER TABLE [dbo].[LDAPField] ADD CONSTRAINT [FK_LDAPField_LDAPTask] FOREIGN KEY ([LDAPTaskID]) REFERENCES [dbo].[LDAPTask] ([RowID])
ALTER TABLE [dbo].[DaylightSavingTimeZone] ADD CONSTRAINT [FK_DaylightSavingTimeZone_DaylightSavingRule] FOREIGN KEY ([DaylightSavingRuleID]) REFERENCES [dbo].[DaylightSavingRule] ([RowID])
ALTER TABLE [dbo].[JobGroupItem] ADD CONSTRAINT [FK_JobGroupItem_JobGroup] FOREIGN KEY ([GroupID]) REFERENCES [dbo].[JobGroup] ([RowID])
ALTER TABLE [dbo].[JobGroupItem] ADD CONSTRAINT [FK_JobGroupItem_ScheduleJob] FOREIGN KEY ([JobID]) REFERENCES [dbo].[ScheduleJob] ([RowID])
ALTER TABLE [dbo].[JobGroup] ADD CONSTRAINT [FK_JobGroup_JobGroup] FOREIGN KEY ([ParentGroupID]) REFERENCES [dbo].[JobGroup] ([RowID])
ALTER TABLE [dbo].[Union] ADD CONSTRAINT [FK_Union_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID])
ALTER TABLE [dbo].[Email] ADD CONSTRAINT [FK_Email_DataSource] FOREIGN KEY ([DataSourceID]) REFERENCES [dbo].[DataSource] ([RowID])
ALTER TABLE [dbo].[Email] ADD CONSTRAINT [FK_Email_Mapping] FOREIGN KEY ([MappingID]) REFERENCES [dbo].[Mapping] ([RowID])
ALTER TABLE [dbo].[Email] ADD CONSTRAINT [FK_Email_Task] FOREIGN KEY ([TaskID]) REFERENCES [dbo].[Task] ([RowID]) ON DELETE CASCADE
ALTER TABLE [dbo].[UnionItem] ADD CONSTRAINT [FK_UnionItem_Union] FOREIGN KEY ([UnionID]) REFERENCES [dbo].[Union] ([RowID])
ALTER TABLE [dbo].[UnionSource] ADD CONSTRAINT [FK_UnionSource_Union] FOREIGN KEY ([UnionID]) REFERENCES [dbo].[Union] ([RowID])
ALTER TABLE [dbo].[UnionMapping] ADD CONSTRAINT [FK_UnionMapping_UnionItem] FOREIGN KEY ([UnionItemID]) REFERENCES [dbo].[UnionItem] ([RowID])
ALTER TABLE [dbo].[UnionMapping] ADD CONSTRAINT [FK_UnionMapping_UnionSource] FOREIGN KEY ([UnionSourceID]) REFERENCES [dbo].[UnionSource] ([RowID])
GO

INSERT [Version] (DatabaseVersion, ApplicationVersion) VALUES ('2.4.1720.1', '2.4.1720.1')

-- Settings, as Versioning's upgrade steps write them
-- 2.0.619.2
DELETE SETTING
DELETE SettingGroup
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Service Desk', NULL, 'CMDB.')
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Exception handling', NULL, 'UnhandledExceptionManager.')
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Debugging', NULL, 'DEBUG.')
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Audits Logfileparsing', NULL, 'Audit.Attributes.LogFile.')
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Optimized Oracle', NULL, 'Oracle.')
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('Colors', NULL, 'Customization.Colors.')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('SD Application Server', NULL, 'servicedesk', 'CMDB.Server', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Username', NULL, 'system', 'CMDB.User', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Password', NULL, 'PASSWORD_PLACEHOLDER', 'CMDB.Password', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('WEBAPI Folder', NULL, 'C:\ICMImports', 'CMDB.WebApiFolder', '8')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Servicedesk Client Folder', NULL, '', 'CMDB.ServiceDeskFolder', '8')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Import/Export Folder', NULL, 'C:\ICMImports', 'CMDB.ImportFolder', '8')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Batchsize', NULL, '750', 'CMDB.ExportBatchSize', '2')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('BCP Folder', NULL, 'c:\bcp', 'Oracle.BcpFolder', '8')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Delete request file?', NULL, 'False', 'Oracle.DeleteRequest', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Delete dumpfile ?', NULL, 'False', 'Oracle.DeleteBcp', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Email to', NULL, NULL, 'UnhandledExceptionManager.EmailTo', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('ContactInfo', NULL, 'Jalrotra BV', 'UnhandledExceptionManager.ContactInfo', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('IgnoreDebug', NULL, 'False', 'UnhandledExceptionManager.IgnoreDebug', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('SendEmail', NULL, 'False', 'UnhandledExceptionManager.SendEmail', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('LogToFile', NULL, 'True', 'UnhandledExceptionManager.LogToFile', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('LogToEventLog', NULL, 'False', 'UnhandledExceptionManager.LogToEventLog', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('TakeScreenshot', NULL, 'True', 'UnhandledExceptionManager.TakeScreenshot', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('DisplayDialog', NULL, 'True', 'UnhandledExceptionManager.DisplayDialog', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('EmailScreenshot', NULL, 'False', 'UnhandledExceptionManager.EmailScreenshot', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('KillAppOnException', NULL, 'False', 'UnhandledExceptionManager.KillAppOnException', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('SkipSDTables', NULL, 'False', 'DEBUG.SkipSDTables', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('FullLoad', NULL, 'False', 'DEBUG.FullLoad', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Mappingname line', NULL, 'Import mappings set for ', 'Audit.Attributes.LogFile.MappingNameLine', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Begin log line', NULL, 'Following problems encountered while loading entities:', 'Audit.Attributes.LogFile.Strings.BeginLog', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Section', NULL, '================', 'Audit.Attributes.LogFile.Strings.Section', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Processing a mapping', NULL, 'Processing {0} (id = ', 'Audit.Attributes.LogFile.Strings.ProcessingMapping', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Processing a entity', NULL, 'While processing {0} (id = {1})', 'Audit.Attributes.LogFile.Strings.WhileProcessingEntity', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Processing a attribute', NULL, ' while processing attribute', 'Audit.Attributes.LogFile.Strings.ProcessingAttribute', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Changed', NULL, '-3610886', 'Customization.Colors.Relations.Changed', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Changed Child', NULL, '-1644806', 'Customization.Colors.Relations.ChangedChild', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Error', NULL, '-65536', 'Customization.Colors.Relations.Error', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Relations - Error Child', NULL, '-29696', 'Customization.Colors.Relations.ErrorChild', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed', NULL, '-128', 'Customization.Colors.Attributes.Changed', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Automatic', NULL, '-3610881', 'Customization.Colors.Attributes.ChangedAutomatic', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Both', NULL, '-6893188', 'Customization.Colors.Attributes.ChangedBoth', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Export Only', NULL, '-878467', 'Customization.Colors.Attributes.ChangedExportOnly', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Diagram', NULL, '-12822409', 'Customization.Colors.Task.Diagram', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Attributes', NULL, '-10608065', 'Customization.Colors.Task.Attributes', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Mapping', NULL, '-3782574', 'Customization.Colors.Task.Mapping', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - RelationMapping', NULL, '-12215144', 'Customization.Colors.Task.RelationMapping', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Relations', NULL, '-15710133', 'Customization.Colors.Task.Relations', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Excel', NULL, '-16736985', 'Customization.Colors.Task.Excel', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Task - Categories', NULL, '-5273324', 'Customization.Colors.Task.Categories', '5')
-- 2.1.619.4: the password settings (DataType 9) are stored encrypted
UPDATE Setting set DataType = 9 where name = 'Password'
UPDATE Setting set Value = 'Q/vWbqs/IJel4ULCzPpO32N2ysWyOrq+bSLVu/xIOGbDtYH3R1CWh80GnhtYzaDF' WHERE [Key] = 'CMDB.Password'
-- 2.1.624.3
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('SD Allowed types', NULL, 'Datasource.SD.AllowedTypes.')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Microsoft SQL Server', NULL, 'True', 'Datasource.SD.AllowedTypes.SQLServer', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Oracle Database Server', NULL, 'True', 'Datasource.SD.AllowedTypes.Oracle', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('MySql oledb Database Server', NULL, 'False', 'Datasource.SD.AllowedTypes.MySqlOleDb', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Microsoft Access', NULL, 'False', 'Datasource.SD.AllowedTypes.MSAccess', '4')
-- 2.1.626.1
INSERT [SettingGroup] (Name, Description, Prefix) VALUES ('General', NULL, 'General.')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('AdminPassword', NULL, 'ADMIN_PASSWORD_PLACEHOLDER', 'General.AdminPassword', '9')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Oracle NA', NULL, 'True', 'Datasource.SD.AllowedTypes.OracleNonAnsi', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Sql logging on', NULL, 'False', 'DEBUG.SQL_LOG_ON', '4')
-- 2.1.630.6: the blocked colours are the normal ones made lighter
UPDATE Setting Set Name = 'Attributes - Changed Manual', [Key] = 'Customization.Colors.Attributes.Manual' WHERE [Key] = 'Customization.Colors.Attributes.Changed'
UPDATE Setting Set [Key] = 'Customization.Colors.Attributes.Auto' WHERE [Key] = 'Customization.Colors.Attributes.ChangedAutomatic'
UPDATE Setting Set [Key] = 'Customization.Colors.Attributes.Both' WHERE [Key] = 'Customization.Colors.Attributes.ChangedBoth'
UPDATE Setting Set [Key] = 'Customization.Colors.Attributes.ExportOnly' WHERE [Key] = 'Customization.Colors.Attributes.ChangedExportOnly'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Manual (Blocked)', NULL, '-65', 'Customization.Colors.Attributes.ManualBlocked', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Auto (Blocked)', NULL, '-1838337', 'Customization.Colors.Attributes.AutoBlocked', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Changed Both (Blocked)', NULL, '-3479363', 'Customization.Colors.Attributes.BothAutoBlocked', '5')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Attributes - Export Only (Blocked)', NULL, '-472130', 'Customization.Colors.Attributes.ExportOnlyBlocked', '5')
-- 2.1.631.1
UPDATE Setting Set Name = 'Sql logging on', [Key] = 'DEBUG.SQL_LOG_ON' WHERE [Key] = 'DEVELOPER.DEBUG.SQL_LOG_ON'
DELETE FROM Setting WHERE [Key] = 'DEVELOPER.DEBUG.HIDE_PWD'
DELETE FROM Setting WHERE [Key] = 'DEBUG.HIDE_PWD'
DELETE FROM SettingGroup where [prefix] = 'DEVELOPER.DEBUG'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Sql log file location', NULL, 'C:\ICMImports', 'DEBUG.SQLLogLocation', '8')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Enable SD Diagnostics', NULL, 'False', 'DEBUG.ENABLE_DIAGNOSTICS', '4')
-- 2.1.634.4
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Daylight savings start', NULL, 'False', 'General.ShowDeprecatedTasks', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Daylight savings end', NULL, 'False', 'General.ShowBarcodeManager', '4')
-- 2.1.636.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Default prio join', NULL, 'False', 'General.DefaultPrioJoin', '4')
-- 2.1.637.1
UPDATE Setting SET Name ='Show Deprecated 2.0 Tasks' WHERE [Key] = 'General.ShowDeprecatedTasks'
 UPDATE Setting SET Name ='Show Barcode Manager Task' WHERE [Key] = 'General.ShowBarcodeManager'
-- 2.1.647.1
Delete from [Setting] where [key] = 'General.SqlTimeOut'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Time out Sql server (seconds)', NULL, '3600', 'General.SqlTimeOut', '1')
-- 2.1.649.1
Delete from [Setting] where [key] = 'General.UseFastLDAP'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Fast LDAP import (usercred. mandatory)', NULL, 'false', 'General.UseFastLDAP', '4')
-- 2.1.701.1
Delete from [Setting] where [key] = 'General.SqlTimeOut_ICM_Data'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Time out Sql server ICM_Data', NULL, '120', 'General.SqlTimeOut_ICM_Data', '1')
-- 2.1.704.2
Delete from [Setting] where [key] = 'CMDB.UseExternalProcessRedirect'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Capture process messages', NULL, 'true', 'CMDB.UseExternalProcessRedirect', '4')
-- 2.1.715.2
Delete from [Setting] where [key] = 'CMDB.ProcessTimeOut'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Process time out(milliseconds)', NULL, '60000', 'CMDB.ProcessTimeOut', '1')
-- 2.1.717.4
Delete from [Setting] where [key] = 'CMDB.ProcessTimeOut'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Process time out(milliseconds)', NULL, '0', 'CMDB.ProcessTimeOut', '1')
-- 2.1.726.1
Delete from [Setting] where [key] = 'General.maximumCharactersPerColumn'
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Maximum characters per column', NULL, '0', 'General.maximumCharactersPerColumn', '1')
-- 2.1.738.2
Delete from [Setting] where [key] = 'General.DataDeletionWithoutConfirmation'
Delete from [Setting] where [key] = 'General.UseFastLDAP'
-- 2.1.748.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Show Task Lines (0 = None, 1 = Selected, 2 = All)', NULL, '1', 'General.SolutionLines', '1')
-- 2.1.805.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Date format', NULL, '', 'General.CultureInfo.DateTimeFormat.ShortDatePattern', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Time format', NULL, '', 'General.CultureInfo.DateTimeFormat.LongTimePattern', '1')
-- 2.2.918.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Decimal Seperator', NULL, '', 'General.CultureInfo.NumberDecimalSeparator', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Group Seperator', NULL, '', 'General.CultureInfo.NumberGroupSeperator', '1')
-- 2.2.930.1: the root job of the favorites
INSERT INTO ScheduleJob (JobSysName, JobName) VALUES ('###FAV###','###FAV###')
DECLARE @favoritesRoot int = CAST(SCOPE_IDENTITY() as int)
INSERT [Setting] (Name, Value, [Key], DataType) VALUES ('FavoritesRoot', @favoritesRoot, 'Favorites.Root', '1')
-- 2.2.1016.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Job based ScheduleLog Cleanup', NULL, 'False', 'General.Scheduler.JobBasedLogCleanup', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Cleanup SchedulerLog Older than (days)', NULL, '31', 'General.Scheduler.CleanupPeriod', '2')
-- 2.2.1017.3
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Normal User Scheduler Access', NULL, 'False', 'General.Scheduler.AllowUserToRunJob', '4')
-- 2.2.1021.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Unicode NCHAR Replace', NULL, 'True', 'Oracle.NCharLiteralReplace', '4')
-- 2.4.1237.2
INSERT INTO SettingGroup (Name, Prefix) VALUES  ('OIP Integration', 'OIP.')
 INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('OIP Server', NULL, 'http://localhost:4502', 'OIP.OIPServer', '1')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Register to OIP Process Monitor', NULL, 'False', 'OIP.OIPProgress', '4')INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Monitor event queue folder', NULL, '', 'OIP.ProgressQueueFolder', '8')INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Monitor update interval (ms)', NULL, '1000', 'OIP.ProgressUpdateInterval', '1')INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Monitor keepalive interval (ms)', NULL, '5000', 'OIP.ProgressIdleInterval', '1')
-- 2.4.1243.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Documentation base URL', NULL, '', 'General.DocumentationBaseUrl', '1')
-- 2.4.1536.1
insert into Setting(Name, Value, DataType, [Key], [UID]) VALUES('Diagram - Lines of selected elements', -2025699, 5, 'Customization.Colors.Diagram.LinesOfSelected', '35182C4D-2A7E-43F1-9A31-087CECC3E798')
-- 2.4.1626.1
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('Return negative codes for failed steps', NULL, 'False', 'General.GlobalNegateFailedJobs', '4')
INSERT [Setting] (Name, Description, Value, [Key], DataType) VALUES ('MS DBCC TRACEON hack enabling decimal places support for Oracle OLEDB', NULL, 'False', 'General.DBCCTRACEONHack', '4')

-- The staging database: DataSourceEntity.ICM_Data is the data source named ICM_DATA (type 20, as
-- Versioning's step 2.4.1249.1 sets it); its connection string is stored encrypted (Encryption.EncryptAsBase64) and reads
-- Provider=SQLOLEDB.1;Data Source=localhost;Initial Catalog=ICM_DATA;User ID=icm;Password=icm
INSERT [DataSource] (ContextID, Name, DataSourceType, Encrypted, ConnectionString) VALUES (0, 'ICM_DATA', 20, 1, '1pKhgEdbm+ccuIwWm1JT5HpMPE+3tTg5R0Lw9Mi+43vJYdqbDy4uyUVVeLHD3qu90aVZsBcMf/Ae8cnWPwMBGt7sjtWwX5O1m4mjS8H2CPSRgcp/oSkp2AspDXXSqIdhuP5ZHz/QvltVzXZCqE4QZQ==')
GO

-- 2.1.744.1: deleting a schedule step deletes its custom action
CREATE TRIGGER [TR_DeleteCustomAction] ON [dbo].[ScheduleStep] AFTER DELETE AS BEGIN 	SET NOCOUNT ON 	DELETE ca FROM CustomAction ca INNER JOIN deleted d on ca.RowID = d.CustomActionID END
GO
