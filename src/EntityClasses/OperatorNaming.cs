namespace LORBEFEN.EntityClasses
{
	using System;
	using System.Collections;

	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>
	/// Naming Functions For The OperatorNames Enumeration
	/// </summary>
	public class OperatorNaming
	{
		/// <summary>
		/// The cache holds one sentence per enum value for the life of the process. Hashtable
		/// allows one writer with many readers, so two threads converting the same new value at
		/// once can both reach the Add below, and the second Add throws.
		/// </summary>
		private static Hashtable _cache = new Hashtable(64);

		/// <summary>
		/// Convert the Enumeration to a sentence.  So HasAError => "Has a error"
		/// </summary>
		/// <param name="op">The OperatorNames enumeration value to process</param>
		/// <returns>The string for the enumeration</returns>
		public static string Name(OperatorNames op)
		{
			string name= _cache[op] as string;
			if (name == null)
			{
				string val = op.ToString();
				// The first character keeps its case. This assumes the enum name is not empty,
				// which ToString of an enum value always satisfies.
				name = val[0].ToString();
				for(int i=1;i<val.Length;i++)
				{
					char ch = val[i];
					// Only ASCII capitals 'A' to 'Z' (65 to 90) start a new word. Digits and other
					// characters are appended as they are, so a value like "Top10Rows" becomes
					// "Top10 rows".
					if (ch >= 65 && ch <= 90)
					{
						name = name + " " + ch.ToString().ToLower();
					}
					else
					{
						name += ch.ToString();
					}
				}
				_cache.Add(op, name);
			}
			return name;
		}

		/// <summary>
		/// A class that combines the value of an operator with its name
		/// </summary>
		public class OperatorTuple
		{
			private int _operator;
			private string _name;
			
			/// <summary>
			/// The Operator Value
			/// </summary>
			public int Operator
			{
				get {return _operator;}
			}
			
			/// <summary>
			/// The Operator Name
			/// </summary>
			public string Name
			{
				get {return _name;}
			}

			/// <summary>
			/// Create the OperatorTuple from the OperatorName enum
			/// </summary>
			/// <param name="on">The operator name enumeration</param>
			public OperatorTuple(OperatorNames on)
			{
				_operator = (int)on;
				_name = OperatorNaming.Name(on);
			}
		}

		/// <summary>
		/// A helper class to return all the legitimate operations as a list of OperatorTuple objects
		/// </summary>
		public static ArrayList GetOperatorTuples()
		{
			// Values with the same number appear once for each name in GetValues, so aliases give
			// duplicate tuples that differ only by name.
			Array values = OperatorNames.GetValues(typeof(OperatorNames));
			ArrayList result = new ArrayList();
			foreach(OperatorNames name in values)
			{
				OperatorTuple tuple = new OperatorTuple(name);
				result.Add(tuple);
			}
			return result;
		}
	}
}
