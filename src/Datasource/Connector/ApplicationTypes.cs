namespace LORBEFEN.Datasource.Definitions
{
    /// <summary>WriteLog ids of the connector layer (offsets to the ETL_DBGLOG_ENTRY trace point).</summary>
    public static class ApplicationTypes
    {
        /// <summary>Loading an application definition (XML schema/document); the base debug-log entry.</summary>
        public const int AppDefLoad = 0;
    }
}
