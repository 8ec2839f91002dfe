/*
 * Attribute that tags a plugin type with a numeric type ID, a name and an optional module name.
 * GetModuleName reads the name from an object's class, including attributes inherited from base
 * classes.
 */
using System;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Use this attribute to specify a name for a plugin
    /// </summary>
    public class LORBEFENModuleAttribute : Attribute
    {
        public readonly int TypeID;
        public readonly string Name;
        public readonly string ModuleName;

        public LORBEFENModuleAttribute(int typeID, string name, string moduleName)
            : this(typeID, name)
        {
            ModuleName = moduleName;
        }

        /// <summary>
        /// The enum ID is cast to int so that both forms store the same TypeID.
        /// </summary>
        public LORBEFENModuleAttribute(ICMModuleID typeID, string name)
            : this((int)typeID, name)
        {
        }

        public LORBEFENModuleAttribute(int typeID, string name)
        {
            TypeID = typeID;
            Name = name;
        }

        public static string GetModuleName(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            object[] attrList = obj.GetType().GetCustomAttributes(typeof(LORBEFENModuleAttribute), true);
            if (attrList.Length > 0)
            {
                // Returns Name, not ModuleName. It returns null for a null object or for a type
                // without the attribute.
                return (attrList[0] as LORBEFENModuleAttribute).Name;
            }
            return null;
        }
    }
}
