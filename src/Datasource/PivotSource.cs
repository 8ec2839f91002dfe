/*
 * MetaSource is a DSSource that adds nothing. PivotSource adds abstract hooks through which a
 * subclass lists its fields and gives a field's type by name.
 */
using qx.license;

namespace LORBEFEN.Datasource
{
    public class MetaSource : DSSource
    {
        public MetaSource(string name, string owner, Catalog catalog) : base(name, owner, catalog) { }
    }

    public abstract class PivotSource : MetaSource
    {
        internal abstract Fields GetFields();

        internal abstract string GetFieldType(string p);
        public PivotSource(string name, string owner, Catalog catalog)
            : base(name, owner, catalog)
        {
        }
    }
} 
