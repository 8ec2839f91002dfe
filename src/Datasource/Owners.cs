/*
 * An ArrayList of DSOwner with a lookup by name, ignoring case, that throws when no owner matches.
 */
using System;
using System.Collections;

namespace LORBEFEN.Datasource
{
	public class Owners : ArrayList
	{
		public DSOwner FindOwner(string name)
		{
			foreach (DSOwner owner in this)
			{
				if(owner.Name.ToUpper()==name.ToUpper())
				{
					return owner;
				}
			}
			throw new Exception("Owner not found!");
		}
    }
}
