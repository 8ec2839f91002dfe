/*
 * Contract for collecting run statistics keyed by StatisticsKey. It covers timing, a push/pop
 * entity stack, commit, and audit output.
 */
namespace LORBEFEN.Processing {
  using System;
  using LORBEFEN.EntityClasses;

  public interface IStatistics {
    /// <summary>
    /// The indexer is write-only, so values can be set by key but not read back through this
    /// interface.
    /// </summary>
    Object this[StatisticsKey key] { set; }

    void Clear();

    void WriteAudit();

    void Start(StatisticsKey name);

    void Stop(StatisticsKey name);

    void Commit();

    bool Contains(StatisticsKey name);

    void Push(StatisticsFactory.EntityType type);

    void Pop(StatisticsKey name);

    bool IsRecursive { set; get; }
  }
}
