/*
 * A list of DSSource with linear lookups. Each lookup returns the first match or null: by name
 * with an optional owner, ignoring case; by run-time id; or by custom id, compared exactly.
 */
using System;
using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
	public class Sources : List<DSSource>
	{
		public Sources()
		{
			// empty
		}

        public DSSource FindSource(string name, string owner = null)
		{
			foreach (DSSource source in this)
			{
				if(name.ToUpper()==source.Name.ToUpper())
				{
					// A null or empty owner matches any owner, so the first source with that name
					// wins.
					if(string.IsNullOrEmpty(owner) || owner.ToUpper()==source.Owner.ToUpper())
					{
                        return source;
					}
				}
			}
            return null;
		}

        public DSSource FindSourceID(int id)
        {
            foreach (DSSource source in this)
            {
                if (id == source.RunTimeID)
                {
                    return source;
                }
            }
            return null;
        }

        public DSSource FindSourceByCustomID(string customID) {
            foreach (DSSource source in this) {
                if (customID == source.CustomID) {
                    return source;
                }
            }
            return null;
        }
	}
}
