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
			Relation r2=obj as Relation;

			string t1=A+B;
			string t2=r2.A+r2.B;

			return t1.CompareTo(t2);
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
