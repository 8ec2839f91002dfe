// Replaces ICM.Managers.IntegrationID of the maker's libraries (not served by any registry),
// written from its caller (UCMDBDataSource.cs), which passes it to
// DataSourceEntity.ImportConnection(int connectTimeoutOverride = -1).
namespace ICM.Managers
{
  public static class IntegrationID
  {
    /// <summary>No integration: the import connection keeps its configured timeout (-1, no override).</summary>
    public const int cuNone = -1;
  }
}
