/*
 * Holds string endpoint pairs with a direction value, and steps grouping such relations; relations
 * sort by their joined endpoints.
 */
using System;
using System.Collections;

namespace LORBEFEN.CodeLibrary
{
	public class Relation: IComparable
	{
		public string A;
		public string B;
		public int Dir;

		public Relation(string a, string b, int dir)
		{
			A=a; B=b; Dir=dir;
		}

		public int CompareTo(object obj)
		{
			Relation other=obj as Relation;

			// Keys join A then B, so A="ab", B="c" compares equal to A="a", B="bc".
			string thisKey=A+B;
			string otherKey=other.A+other.B;

			return thisKey.CompareTo(otherKey);
		}
	}

	public class Step
	{
		public Step()
		{
		}

		public string S;
		public int Dir;
		
		public ArrayList relations=new ArrayList();
	}
}
