/*
 * A typed list of dsPrimaryKey with no added behavior.
 */
using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
	public class PrimaryKeys : List<dsPrimaryKey>
	{
		public PrimaryKeys()
		{
			// empty
		}
	}
}
