namespace LORBEFEN.Processing {
  /// <summary>
  /// PersistSetting and ExportAlways both equal 3 because PersistSetting takes 3 implicitly, so
  /// they cannot be told apart at runtime.
  /// </summary>
  public enum UpdateAction {
    Default,
    ExportOnce,   // One time export
    IgnoreOnce,   // One time ignore
    PersistSetting, // Keep the export or ignore setting
    ExportAlways =3,
    IgnoreAlways = 4, // Keep the ignore setting
    ExportUnconditional = 5,// No questions
  }
}
