using System.Collections.Generic;

namespace LORBEFEN.Processing
{
	/// <summary>A batch of row states passed between the input threads and the consumer of a StreamController.</summary>
	public class StateEntryBuffer : List<StateEntry>
	{
	}
}
