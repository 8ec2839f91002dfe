/*
 * Comparison outcome: -1, 0 and 1 give the ordering, while None and Invalid lie outside that
 * range.
 */
namespace LORBEFEN.Processing {
  public enum ValueCompareResult {
    None     = -9,
    Invalid  = -8,
    Smaller  = -1,
    Equal    =  0,
    Greater  =  1,
  }
}
