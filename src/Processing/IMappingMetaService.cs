/*
 * Contract that exposes mapping metadata: the mapping entity, source and target lists and columns,
 * the main task and context, availability checks, and SQL preparation.
 */
namespace LORBEFEN.Processing {
  using System.Collections.Generic;
  using System.Collections;
  using LORBEFEN.EntityClasses;

  public interface IMappingMetaService {
    MappingEntity Mappings { get; set; }

    ArrayList SourceColumns { get; }
    List<string> TargetColumns { get; }

    ArrayList Sources { get; }
    List<string> Targets { get; }

    bool SupportTargetFilter { get; }
    string Name { get; }

    TaskEntity MainTask { get; }
    string ConsolidationPrefix { get; }

    Context TheContext { get; }

    bool SortTargets { get; }

    /// <summary>
    /// Each availability check reports its outcome as a string instead of a boolean.
    /// </summary>
    string CheckSourceAvailability();
    string CheckTargetAvailability();
    string CheckMappingsAvailability();

    /// <summary>
    /// Generic accessor limited to DatasourceBase subclasses, so callers get a typed datasource
    /// without casting.
    /// </summary>
    TDatasource Datasource<TDatasource>() where TDatasource : LORBEFEN.Datasource.DatasourceBase;

    string PrepareSelectionAndSql(UpdateActions actions, string tableName, string orderby, System.Data.SqlClient.SqlConnection sqlconn = null);
    bool CanUpdatePartOfKey { get; }

    void CheckStatisticsInstance();
  }
}
