/*
 * Plain value type that pairs a row ID with an integer state.
 */
namespace LORBEFEN.Processing {
	public struct StateEntry {
		public int RowID;
		public int State;
	}
}
