/*
 * Minimal sink for import messages, with Add and AddLine variants.
 */
namespace LORBEFEN.Processing {
  public interface ImportLog {
    void Add(string msg);
    void AddLine(string msg);
  }
}
