/*
 * DSSchema stores a settable name and a per-instance SourceGroups hashtable. DSDatabase and
 * DSOwner only pass the name to it, and DSOwner's ToString returns that name.
 */
using System.Collections;

namespace LORBEFEN.Datasource
{
	abstract public class DSSchema
	{
		private string _name;

		public DSSchema(string name)
		{
			_name = name;
		}
		public Hashtable SourceGroups = new Hashtable();

		public string Name
		{
			set
			{
				_name = value;
			}
			get
			{
				return _name;
			}
		}
	}

	public class DSDatabase : DSSchema
	{
		public DSDatabase(string name) : base(name)
		{
		}
	}

	public class DSOwner : DSSchema
	{
		public DSOwner(string name) : base(name)
		{
		}
		public override string ToString()
		{
			return Name;
		}
	}
}
