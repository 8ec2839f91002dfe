/*
 * Holds the single trace object and registers its five ETL categories, each bound to
 * DefaultBlockID 504; the trace items themselves are declared in the other part of the partial
 * class.
 */
using qx.interfaces;

namespace SYVIVO.Trace
{
	internal partial class TP : TPBase
	{
		private static TP inst;

		private TP() : base() { }

		/// <summary>
		/// Creates the object on the first call and returns that same object on every later call.
		/// </summary>
		internal static TP Instance()
		{
			if ( inst == null )
				inst = new TP();

			return inst;
		}

		public override int DefaultBlockID
		{
			get { return 504; }
		}

	    public override void GetCategories()
	    {
	        Categories.Add ( new TPCat ( "ETL_M", "ETLMonitor", DefaultBlockID ) );
	        Categories.Add ( new TPCat ( "ETL_DS", "ETLDispatcher", DefaultBlockID ) );
	        Categories.Add ( new TPCat ( "ETL_W", "ETLWorker", DefaultBlockID ) );
	        Categories.Add ( new TPCat ( "ETL_LOG", "ETLScheduler", DefaultBlockID ) );
	        Categories.Add ( new TPCat ( "ETL_DBGLOG", "ETLDebugLog", DefaultBlockID ) );
	    }
	}
}
