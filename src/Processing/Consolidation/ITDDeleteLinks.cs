/*
 * Contract for removing links for given rows and for reporting the two link column names.
 */
namespace LORBEFEN.Processing.Consolidation {
  using System;
  using System.Collections;

  public interface ITDDeleteLinks {
    void DeleteLinks(IEnumerable rows, bool useUnid, string field1, string field2, ProgressEntryBase progressEntry = null);

    Tuple<string, string> GetLinkColumns();
  }
}
