using System;
using System.Data;

namespace LORBEFEN.Datasource
{
    /// <summary>
	/// Ondersteunt het direct ophalen van data met behulp van een IDataReader
	/// afhankelijk of dit mogelijk is
	/// </summary>   
    public interface IDirectSupportContext
    {
        /// <summary>
        /// When false, GetDataReaderInContext is not used.
        /// </summary>
        bool UseDirect { get; }

        /// <summary>
        /// Passes a reader for the query to the action, then returns the context so calls can be
        /// chained.
        /// </summary>
        IDirectSupportContext GetDataReaderInContext(string query, Action<IDataReader> action);
    }
}
