using System.Data.SqlClient;
using LORBEFEN.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.StoredProcedureCallerClasses;

/// <summary>Proceduresmanager for procedures with 'RETRIEVAL' characteristics</summary>
public class RetrievalProcedures
{
    #region Ctor
    /// <summary>
    /// Private constructor: no instances can be created from outside this class.
    /// </summary>
    private RetrievalProcedures()
    {
        // no instance creation
    }
    #endregion
}
