using System;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// A table-like object of a data source's catalog. Fields and primary keys are asked from the
    /// owning data source on first use, unless the data source has set them already.
    /// </summary>
    public class DSSource : IComparable
    {
        private readonly string _name;
        private readonly string _owner;
        private readonly Catalog _catalog;
        private Fields _fields;
        private PrimaryKeys _primaryKeys;

        public DSSource(string name, string owner, Catalog catalog) : this(name, owner, 0, catalog) { }

        public DSSource(string name, string owner, int iconIndex, Catalog catalog)
        {
            _name = name;
            _owner = owner;
            _catalog = catalog;
        }

        public virtual string Name { get { return _name; } }
        public string Owner { get { return _owner; } }
        public Catalog Catalog { get { return _catalog; } }
        public string CustomID { get; set; }
        public int RunTimeID { get; set; }

        /// <summary>Owner and name joined by "###", as the catalog's name maps and their callers expect.</summary>
        public string Key { get { return (Owner ?? "") + DataSourceConstants.CONCAT_STRING + Name; } }

        private string _caption;

        /// <summary>Display caption; the name given at construction until set (Name may be overridden for display).</summary>
        public string Caption { get { return _caption ?? _name; } set { _caption = value; } }

        /// <summary>True while the data source's GetFields loads this source's fields.</summary>
        protected bool LoadingFields { get; private set; }

        public Fields Fields
        {
            get
            {
                if (_fields == null && _catalog != null)
                {
                    LoadingFields = true;
                    try { _fields = _catalog.Datasource.GetFields(this); }
                    finally { LoadingFields = false; }
                }
                return _fields;
            }
            set { _fields = value; }
        }

        /// <summary>The number of fields loaded so far; does not load them.</summary>
        public int FieldCount { get { return _fields == null ? 0 : _fields.Count; } }

        public PrimaryKeys PrimaryKeys
        {
            get
            {
                if (_primaryKeys == null)
                    _primaryKeys = (_catalog == null ? null : _catalog.Datasource.GetPrimaryKeys(this)) ?? new PrimaryKeys();
                return _primaryKeys;
            }
            set { _primaryKeys = value; }
        }

        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(object obj)
        {
            return string.Compare(Key, ((DSSource)obj).Key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
