namespace LORBEFEN.Processing {
  using System;

  [Flags]
  public enum ModificationType {
    /// <summary>
    /// Zero means no modification; All is Update, Insert and Delete combined.
    /// </summary>
    None = 0x00,   // Used internally only, never change to 0x01
    Update = 0x01,
    Insert = 0x02,
    Delete = 0x04,
    All = 0x07,
    Unknown = None
  }
}
