using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// A source whose fields form a tree below RootField (XML documents, mail folders, SM files).
    /// </summary>
    public class HierarchicalSource : DSSource
    {
        public HierarchicalSource(string name, string owner, Catalog catalog) : base(name, owner, catalog) { }

        private HierarchicalField _rootField;

        /// <summary>
        /// Set by the data source's GetFields, so reading it loads the fields first; read within
        /// that GetFields, it does not load them again.
        /// </summary>
        public HierarchicalField RootField
        {
            get
            {
                if (_rootField == null && !LoadingFields && Catalog != null)
                    _ = Fields;
                return _rootField;
            }
            set { _rootField = value; }
        }
    }

    /// <summary>An XML file of the XML data source; the name is the file name without extension.</summary>
    public class XmlSource : HierarchicalSource
    {
        public XmlSource(string name, string owner, Catalog catalog) : base(name, owner, catalog) { }
    }

    /// <summary>A mailbox folder; the owner is the mail account's user.</summary>
    public class EmailSource : HierarchicalSource
    {
        public EmailSource(string mailbox, string user, Catalog catalog) : base(mailbox, user, catalog) { }
    }

    /// <summary>A Service Manager file (dbdict entry) and its SQL tables by alias.</summary>
    public class SmSource : HierarchicalSource
    {
        public SmSource(string name, string owner, Catalog catalog) : base(name, owner, catalog) { }

        /// <summary>The unique key fields of the file.</summary>
        public List<SmPrimaryKey> SmKey = new List<SmPrimaryKey>();

        /// <summary>Table alias (e.g. "m1") to SQL table name.</summary>
        public Dictionary<string, string> SqlTables = new Dictionary<string, string>();
    }

    public class SmPrimaryKey
    {
        public SmPrimaryKey(string name, SmField field)
        {
            Name = name;
            Field = field;
        }

        public string Name { get; private set; }
        public SmField Field { get; private set; }
    }

    /// <summary>
    /// A source made of several entities of the depending data source, the first one naming it.
    /// </summary>
    public class CompositeSource : DSSource
    {
        public CompositeSource(string name, string owner, Catalog catalog) : base(name, owner, catalog) { }

        public List<string> Entities = new List<string>();
    }
}
