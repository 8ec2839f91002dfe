/*
 * Flag values that select which operations a mandatory-field comparison applies to.
 */
namespace LORBEFEN.Processing {
  using System;

  [Flags]
  public enum MandatoryFieldCompareTarget {
    None = 0x00,
    Insert = 0x01,
    Update = 0x02,
    Delete = 0x03
  }
}
