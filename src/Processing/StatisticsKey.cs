namespace LORBEFEN.Processing {
  using SD.LLBLGen.Pro.ORMSupportClasses;

  using LORBEFEN.HelperClasses;
  using LORBEFEN.FactoryClasses;
  using LORBEFEN.EntityClasses;


  /// <summary>
  /// The StatisticsKey enum describes all columns of the Statistics table
  /// It is evaluated during SupplyDefaultValues (see also OPTIONAL_FIELD, MANDATORY_FIELD).
  /// 
  /// The Statistics class holds a hash of value, determined by the entries in the StatisticsKey enum.
  /// The enum and its values must be kept in sync with the field order in the Statistics table. 
  /// 
  /// The Statistics class evaluates the contents of the Statistics table directly in the Audit method
  /// when logging to the ICM_DATA.STATISTICS table.
  /// </summary>
  public enum StatisticsKey {
    /// <summary>
    /// Members carry no explicit values, so inserting or reordering shifts every later number and
    /// breaks the sync with the Statistics table columns described above. Append new keys only
    /// where the table column order matches, and keep None first at zero.
    /// </summary>
    None,
    ActiveScheduledTaskOptions,
    ActualDeleted,
    ActualInserted,
    ActualUpdated,
    Alias,
    AuditID,
    CLRVersion,
    Compare,
    CompareResult,
    ConnectorType,
    Consolidate,
    ConsolidateResult,
    ConsolidationStart,
    Count,
    DataSourceID,
    DataSourceName,
    Description,
    Duration,
    EnvironmentID,
    Filter,
    FoundDeleteCount,
    FoundEqualCount,
    FoundInsertCount,
    FoundUpdateCount,
    Hostname,
    ICMVersion,
    ICM_DATA_DB,
    ICM_DATA_Server,
    ICM_DB,
    ICM_Server,
    ImportSource,
    ImportSourceResult,
    ImportTarget,
    ImportTargetResult,
    ImportTaskID,
    Is64BitOperatingSystem,
    Is64BitProcess,
    Name,
    OSVersion,
    Options,
    Platform,
    ProcessID,
    ProcessorCount,
    ServicePack,
    SolutionID,
    SolutionName,
    Source,
    SourceCount,
    SourceDuplicateCount,
    SourceExceptionCount,
    SourceImportResult,
    SourceNullCount,
    StartCompare,
    StartImportSource,
    StartImportTarget,
    StartTime,
    SubSourceID,
    Target,
    TargetCount,
    TaskID,
    TaskName,
    TaskType,
    TriggerEvent,
    UserDomain,
    UserName
  }

}
