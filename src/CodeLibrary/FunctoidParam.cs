/*
 * Holds one functoid parameter as public fields: name, owning functoid, group, direction,
 * parameter type and numeric code. ToString renders whatever Value returns.
 */
namespace LORBEFEN.CodeLibrary
{
    public class FunctoidParam
    {
        public string Name;
        public LORBEFEN.EntityClasses.FunctoidEntity Functoid;
        public string GroupName;
        public InputOutput InputOutput;
        public ParamType ParamType;
        public int ParamCode;

        public object Value()
        {
            return null;
        }
        public override string ToString()
        {
            return Value().ToString();
        }
    }         
}
