namespace LORBEFEN.Processing.Streaming {
  using System;
  using System.Collections.Generic;
  using System.Data;

  using LORBEFEN.Processing.Streaming.Meta;


  /// <summary>
  /// A consumer of data that efficiently writes chunks to a destination table.
  /// </summary>
  internal interface IBulkWriter : IDisposable {
    /// <summary>
    /// Initialize binds the source reader; it presumably precedes SetColumns and Start.
    /// </summary>
    void Initialize(IDataReader sourceReader);
    void Start();
    void SetColumns(List<ColumnInfo> columns);
  }
}
