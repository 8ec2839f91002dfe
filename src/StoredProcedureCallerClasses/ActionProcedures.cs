using System.Data.SqlClient;
using LORBEFEN.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.StoredProcedureCallerClasses;

/// <summary>Proceduresmanager for procedures with 'ACTION' characteristics</summary>
public class ActionProcedures
{
    #region Ctor
    /// <summary>
    /// Private constructor: no instances can be created from outside this class.
    /// </summary>
    private ActionProcedures()
    {
        // no instance creation
    }
    #endregion
}
