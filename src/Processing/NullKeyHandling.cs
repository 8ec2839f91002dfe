/*
 * Options for handling null keys; Ignore has the same value as DontMove, zero.
 */
namespace LORBEFEN.Processing {
  public enum NullKeyHandling {
    DontMove,
    MoveIfAny,
    MoveIfAll,
    Ignore = DontMove
  }
}
