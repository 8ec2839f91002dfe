namespace LORBEFEN.Processing {
  /// <summary>
  /// We have the SearchConfig dlg with a checkbox "Use recurse". Since the recursion is default, we want to reverse the behaviour here. 
  /// The default (to choose 0) tells the model to ask the user a simple OK or CANCEL question.
  /// 
  /// Only when the CANCEL button is pressed, the recursion is disabled for the current search compare operation.
  /// 
  /// The two other entries of the enume makes it possible, to automate the operation (mandatory for scheduled jobs).
  /// </summary>
  public enum RecurseFlags {
    /// <summary>
    /// Zero is the default, so an unset value asks the user; scheduled jobs must use 1 or 2 because
    /// no user can answer.
    /// </summary>
    AskUser = 0,
    ForceRecurse = 1,
    ForceNoRecurse = 2,
    None = AskUser, ParentAlwaysYes = ForceRecurse, Silent = ForceRecurse
  }
}
