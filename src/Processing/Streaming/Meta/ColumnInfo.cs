namespace LORBEFEN.Processing.Streaming.Meta
{
    /// <summary>
    /// Class wrapping schema info for one column
    /// </summary>
    internal class ColumnInfo
    {
        /// <summary>
        /// Type of the column in DBMS lexing
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Name of the column
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Required size
        /// </summary>
        public int Size { get; set; }
    }
}
