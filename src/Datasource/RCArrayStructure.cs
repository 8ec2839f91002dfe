/*
 * Two empty List<object> subclasses, one for arrays and one for structures, told apart only by
 * their type.
 */
using System.Collections.Generic;
using LORBEFEN.CodeLibrary;

namespace LORBEFEN.Datasource
{
    public class RCArray:List<object>
    {
		public RCArray()
        {}

    }


    public class RCStruct:List<object>
    {
		public RCStruct()
        {}

	}
}
