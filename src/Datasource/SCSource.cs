/*
 * SCSource is an abstract DSSource that also lists IComparable in its declaration. SCTableSource
 * adds a read-only alias and the DbDictShadowTable it belongs to, and both are fixed when it is
 * constructed.
 */
using System;

namespace LORBEFEN.Datasource
{
    abstract public class SCSource : DSSource, System.IComparable
    {
        public SCSource(string name, string owner, Catalog catalog) : base(name, owner, catalog) {}
    }

    public class SCTableSource : SCSource, System.IComparable
    {
        private string _alias;

        public string Alias
        {
            get
            {
                return _alias;
            }
        }
        DbDictShadowTable _parent;
        public DbDictShadowTable Parent { get { return _parent; } }
        
        public SCTableSource(string name, string owner, Catalog catalog, string alias, DbDictShadowTable parent) : base(name, owner, catalog)
        {
            _alias = alias;
            _parent = parent;
        }
    }
}
