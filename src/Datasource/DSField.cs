/*
 * Represents a named data source field with an optional data type. The setter shortens any type
 * starting with "enum" to "enum", the float and CLOB checks ignore case, and fields sort by name.
 */
namespace LORBEFEN.Datasource
{
	using System;
    
	public class DSField : System.IComparable
	{
		public override string ToString()
		{
			return this.Name;
		}

		public string CustomID { get; set; }
		public string Name { get; set; }
        public string DataType
		{
			get
			{
				return this._dataType;
			}
			set
			{
				// Matches any casing of the prefix, so "ENUM(a,b)" is stored as "enum". Null is
				// stored unchanged.
				if (value != null && value.ToLower().StartsWith("enum"))
				{
					this._dataType = "enum";
				}
				else
				{
					this._dataType = value;
				}
			}
		}
		public Boolean JulianDateHandling { get; set; }
		public Boolean IsDate { get; set; }

		public virtual Boolean IsFloat
		{
			get
			{
				// true - float data type, false - all other
				if (!string.IsNullOrEmpty(this.DataType) && this.DataType.ToLower() == "float")
				{
					return true;
				}

				return false;
			}
		}

		public virtual Boolean IsCLOB
		{
			get
			{
				// true - clob data type, false - all other
				if (!string.IsNullOrEmpty(this.DataType)) {
					// Both "clob" and "nclob" count in any letter case; every other type returns
					// false.
					switch (this.DataType.ToLower())
					{
						case "clob":
						case "nclob":
							return true;
					}
				}

				return false;
			}
		}

		private string _dataType;

		public DSField(string name)
		{
			this.Name = name;
		}

		public DSField(string name, string datatype): this(name)
		{
			this.DataType = datatype;
		}

		public int CompareTo(object obj)
		{
			// Culture-sensitive name comparison. A null name sorts before any other name.
			return string.Compare(Name, ((DSField)obj).Name);
		}
	}
}
