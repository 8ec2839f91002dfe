/*
 * An untyped ArrayList of relations with no added behavior.
 */
using System.Collections;

namespace LORBEFEN.Datasource
{
	public class Relations : ArrayList
	{
		public Relations()
		{
			// empty
		}
	}
}
