/*
 * Holds the model objects for data sources and their fields: file, class-based and hierarchical
 * sources; fields backed by shadow tables or metadata columns; and plain descriptors for primary
 * keys, relations and linked servers. ResourceData reads attribute definitions from an XML
 * document and merges in those of its parent chain. Entity attributes write SQL through a shared
 * cSqlCollector. A column attribute finds the source for its column's table, or joins that table
 * to the main source through a relation looked up by main source name and table name, and then
 * adds an aliased select field to the collector's query.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Principal;
using System.Xml;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
    public class SCFileSource : SCSource, System.IComparable
    {
        /// <summary>
        /// Dictionary table passed in at construction; this class never replaces it.
        /// </summary>
        private DbDictTable _dictTable;

        public SCFileSource(string name, string owner, Catalog catalog, DbDictTable dictTable) : base(name, owner, catalog)
        {
            _dictTable = dictTable;
        }

        public DbDictTable DictTable { get { return _dictTable; } }


    }

    public class SCFileField : DSField
    {
        private DbDictShadowTable _shadowTable;

        public SCFileField(string name, DbDictShadowTable shadowTable) : base(name)
        {
            _shadowTable = shadowTable;
        }

        public DbDictShadowTable ShadowTable { get { return _shadowTable; } }

    }


    public class ResourceAtt
    {
        /// <summary>
        /// Taken from the XML "name" attribute; GetAllAtts uses it to match a parent attribute with
        /// an own attribute.
        /// </summary>
        public string Name;
        public string TypeName;
    }

    public class ResourceData
    {
        public XmlDocument Doc;
        /// <summary>
        /// Resource whose attributes are inherited by GetAllAtts; null ends the chain.
        /// </summary>
        public ResourceData ParentResource;
        public int ClassID;
        public string ClassName;
        public string TableName;
        public string ObjectType;
        public string BaseClass;
        /// <summary>
        /// Built lazily by RetrieveAttributes; once GetAllAtts has run it also holds the merged
        /// parent attributes.
        /// </summary>
        public List<ResourceAtt> Attributes;

        /// <summary>
        /// Set once the parent merge is done, so later calls return the cached list and do not add
        /// parent entries again.
        /// </summary>
        private bool getAllAttsDone;
        /// <summary>
        /// Own attributes come first, and a parent attribute is added only if no attribute of that
        /// name is present yet, so a child definition overrides the parent's. The parent's list
        /// comes from its own GetAllAtts, so the whole ancestor chain is merged recursively.
        /// Example: own {B, A}, parent {A, C} gives A (own), B, C after the sort. Without a parent
        /// the list keeps document order and is not sorted. The returned list is the Attributes
        /// field itself, not a copy.
        /// </summary>
        internal List<ResourceAtt> GetAllAtts()
        {
            if (Attributes == null) {RetrieveAttributes();}
            if (getAllAttsDone) {return Attributes;}
            if (ParentResource != null) 
            {
                foreach(ResourceAtt pa in ParentResource.GetAllAtts())
                {
                    if (Attributes.Exists(x=>x.Name == pa.Name)) {continue;}
                    Attributes.Add(pa);
                }

                // string.Compare here is culture-sensitive and compares names only, so entries
                // with equal names have no fixed order.
                Attributes.Sort(delegate(ResourceAtt x,ResourceAtt y){ return string.Compare(x.Name,y.Name); });
            }
            getAllAttsDone = true;
            return Attributes;
        }

        void RetrieveAttributes()
        {
            // Replaces any existing list, so this runs only when Attributes is null.
            Attributes = new List<ResourceAtt>();

            // "//Attribute" matches Attribute elements at any depth in Doc, including nested ones.
            // Each one must carry both "name" and "type"; if either is missing, the indexer
            // returns null and reading .Value throws.
            foreach(XmlNode attNode in Doc.SelectNodes("//Attribute"))
            {
                ResourceAtt newatt = new ResourceAtt {Name = attNode.Attributes["name"].Value, TypeName = attNode.Attributes["type"].Value};
                Attributes.Add(newatt);
            }
        }

    }

    public class uDSource : DSSource, System.IComparable
    {
        public ResourceData RD;
        private string _class_type;
        private int _parent_ID;
        private string _display_name;
        private string _table_name;

        public uDSource(
            int class_id,
            string name,
            string owner,
            Catalog catalog,
            string classType,
            int parent_ID,
            string displayName,
            string tableName) : base(name, owner, catalog)
        {
            // The class id goes into the inherited RunTimeID rather than into a field of this
            // class.
            RunTimeID = class_id;
            _class_type = classType;
            _parent_ID = parent_ID;
            _display_name = displayName;
            _table_name = tableName;
        }
        public string ClassType { get { return _class_type; } }
        public int ParentID { get { return _parent_ID; } }
        public string DisplayName { get { return _display_name; } }
        public string TableName { get { return _table_name; } }

        public override string ToString()
        {
            return Name;
        }
    }

    public class DSSourceHierarchical : DSSource, System.IComparable
    {
        private string _id;
        private string _parentID;
        private bool _isAbstract;

        public DSSourceHierarchical(string name, string owner, int iconIndex, string id, string parentID, bool isAbstract, Catalog catalog)
            : base(name, owner, iconIndex, catalog)
        {
            _id = id;
            _parentID = parentID;
            _isAbstract = isAbstract;
        }

        public string ID { get { return _id; } }
        public string ParentID { get { return _parentID; } }
        public bool IsAbstract { get { return _isAbstract; } }
    }

    public class MDField : DSField
    {
        private string _display_name;
        private string _column_name;
        private int _belongsToClassID;
        private string _attribute_type;

        public MDField(string name, int attributeID, string displayName, string columnName,
            int belongsToClassID,
            string attribute_type) : base(name)
        {
            _display_name = displayName;
            _column_name = columnName;
            _belongsToClassID = belongsToClassID;
            _attribute_type = attribute_type;
        }

        public string DisplayName
        {
            get
            {
                // Only an exactly empty string falls back to Name; a null display name is returned
                // as null.
                if (_display_name != "")
                {
                    return _display_name;
                }
                return Name;
            }
        }
        public int BelongsToClassID { get { return _belongsToClassID; } }
        public string ColumnName { get { return _column_name; } }

        public override string ToString()
        {
            return Name;
        }
        public string AttributeType { get { return _attribute_type; } }
    }

    public class dsPrimaryKey
    {
        private string _name;
        private DSSource _source;

        public dsPrimaryKey(string name, DSSource source)
        {
            _name = name;
            _source = source;
        }

        public string Name { get { return _name; } }
        public DSSource source { get { return _source; } }
    }

    public class dsRelation
    {
        /// <summary>
        /// Tells which side of the relation StartField is on; this class only stores the value.
        /// </summary>
        public enum Directions
        {
            Left,
            Right
        }

        private DSField _startField;
        private string _toSourceName;
        private string _toFieldName;
        private dsRelation.Directions _direction;

        public dsRelation(DSField startField, string toSourceName, string toFieldName, dsRelation.Directions direction)
        {
            _startField = startField;
            _toSourceName = toSourceName;
            _toFieldName = toFieldName;
            _direction = direction;
        }

        public DSField StartField { get { return _startField; } }
        public string ToSourceName { get { return _toSourceName; } }
        public string ToFieldName { get { return _toFieldName; } }
        public dsRelation.Directions Direction { get { return _direction; } }

        public override string ToString()
        {
            // Example: start field "CustID" to Customers.ID gives "CustID -> Customers.ID".
            return _startField.Name + " -> " + ToSourceName + "." + ToFieldName;
        }



    }

    public class dsLinkedServer
    {
        private string _name;
        private string _provider;

        public dsLinkedServer(string name, string provider)
        {
            _name = name;
            _provider = provider;
        }

        public string Name { get { return _name; } }
        public string Provider { get { return _provider; } }


    }


    public abstract class cAttributeBase : DSField, System.IComparable
    {
        /// <summary>
        /// Also copied into CustomID by the constructor and used for hashing; GetHashCode throws if
        /// it is null.
        /// </summary>
        private string _oid;
        private string _caption;
        private cColumn _column;
        private cEntity _belongsTo;					//Entity where the attribute belong to.
        private cEntity _definedAt;					//Entity where the attribute is defined at.
        private bool _selectedField;
        private bool _selectedAttribute;

        /// <summary>
        /// Implementations add this attribute's SQL to the collector's query.
        /// </summary>
        public abstract void CollectSql(cSqlCollector collector, Hashtable tables);
        /// <summary>
        /// When belongsTo is given, the attribute registers itself with that entity during
        /// construction, so the entity sees an object whose subclass constructor has not run yet.
        /// </summary>
        public cAttributeBase(cEntity belongsTo, cEntity definedAt, string oid, string name) : base(name)
        {
            _belongsTo = belongsTo;
            _definedAt = definedAt;
            _oid = oid;
            CustomID = oid;

            if (_belongsTo != null)
            {
                _belongsTo.AddAttribute(this);
            }
        }

        /// <summary>
        /// Adds a left join from the query's FROM source to tableFK and registers it in
        /// collector.RegisteredSources. Relations are keyed as "&lt;main source
        /// name&gt;###&lt;tableFK&gt;". If that key is missing, this returns null and adds no join.
        /// </summary>
        public Source CreateInnerJoin(cSqlCollector collector, string tableFK)
        {
            // Example: main source "Orders" and tableFK "Customers" give the key
            // "Orders###Customers".
            string key = collector.MainSource.Name + "###" + tableFK;
            if (!collector.Relations.ContainsKey(key))
            {
                return null;
            }
            Join join = new Join(collector.Query, collector.Query.From, JoinType.Left, new Table(collector.Query, tableFK));
            // The join is registered before its condition is set, so it is already in
            // RegisteredSources when the loop below sets JoinCondition.
            collector.RegisteredSources.Add(join);

            Hashtable relations = (Hashtable)collector.Relations[key];
            // Only the first link object is used, because the loop body returns. If the relation
            // table for the key is empty, an exception is thrown instead of returning null.
            foreach (cLinkObject lnk in relations.Values)
            {
                // ColFK is read from the joined table and ColPK from the main source, so the join
                // matches foreign key to primary key.
                Field fk = join.GetField(lnk.ColFK);
                Field pk = collector.MainSource.GetField(lnk.ColPK);
                Condition cndFKEqualsPK = new Condition(collector.Query, fk, Operator.Equals, pk);

                // test for language column.
                string langCol = this.DefinedAt.VDS.RetrieveLanguageColumn(join.Name);
                string langPackCol = this.DefinedAt.VDS.RetrieveLanguagePackColumn(join.Name);
                // If the joined table has a language column, the join also keeps only rows in the
                // current language code; otherwise the bare key equality is used.
                if (langCol != null)
                {
                    CompositCondition cndLang = new CompositCondition(collector.Query);
                    Field langField = new Field(collector.Query, join, langCol);
                    string lang = this.DefinedAt.VDS.GetLanguageCode;

                    Condition cndLanguage = new Condition(collector.Query, langField, Operator.Equals, lang);
                    cndLang.AddCondition(cndFKEqualsPK, BoolOperator.None);
                    cndLang.AddCondition(cndLanguage, BoolOperator.And);

                    // language pack
                    if (langPackCol != null)
                    {
                        string langPack = this.DefinedAt.VDS.GetLanguagePackType;
                        Field langPackField = new Field(collector.Query, join, langPackCol);
                        // The comparison ignores case, so "n.a." also turns off the pack filter.
                        // Otherwise the pack value is matched as a substring through LikeUpper,
                        // for example "Std" gives "%Std%".
                        if (langPack.ToUpper() != "N.A.")
                        {
                            Condition cndLangPack = new Condition(collector.Query, langPackField,
                                Operator.LikeUpper, "%" + langPack + "%");

                            cndLang.AddCondition(cndLangPack, BoolOperator.And);
                        }
                    }

                    join.JoinCondition = cndLang;
                }
                else
                {
                    join.JoinCondition = cndFKEqualsPK;
                }

                return join;
            }

            throw new Exception("Relation not found.");
        }


        public string OID { get { return _oid; } set { _oid = value; } }
        public string Caption { get { return _caption; } set { _caption = value; } }
        [Browsable(false)]
        public cEntity BelongsTo { get { return _belongsTo; } }
        [Browsable(false)]
        public cEntity DefinedAt { get { return _definedAt; } set { _definedAt = value; } }
        [Browsable(false)]
        public cColumn Column { get { return _column; } set { _column = value; } }
        /// <summary>
        /// True if the attribute is chosen either as a field or as an attribute.
        /// </summary>
        public bool Selected { get { return _selectedField || _selectedAttribute; } }

        public virtual bool SelectedField
        {
            get { return _selectedField; }
            set
            {
                _selectedField = value;
            }
        }
        public virtual bool SelectedAttribute
        {
            get { return _selectedAttribute; }
            set { _selectedAttribute = value; }
        }

        public string BelongsToNAme
        {
            get
            {
                if (_belongsTo == null) { return ""; }
                return _belongsTo.Name;
            }
        }
        public string DefinedAtName
        {
            get
            {
                if (_definedAt == null) { return ""; }
                return _definedAt.Name;
            }
        }
        public string ColumnName
        {
            get
            {
                if (_column == null) { return ""; }
                return _column.Name;
            }
        }
        public string TableName
        {
            get
            {
                if (_column == null) { return ""; }
                return _column.Table.Name;
            }
        }

        /// <summary>
        /// Follows OID, which has a public setter; changing OID while the object is a key in a
        /// hashed collection leaves it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _oid.GetHashCode();
        }
    }

    public class cColumn
    {
        private string _rel_col_to_oid;
        private string _col_oid;
        private string _col_name;
        private string _caption;
        private cTable _table;

        public cColumn(string name, string caption, string col_oid, cTable table, string rel_col_to_oid)
        {
            _table = table;
            _col_name = name;
            _caption = caption;
            _col_oid = col_oid;
            _rel_col_to_oid = rel_col_to_oid;
            _table = table;
        }

        public cTable Table { get { return _table; } }
        public string RelColToOID { get { return _rel_col_to_oid; } }
        public string Name { get { return _col_name; } set { _col_name = value; } }
        public string OID { get { return _col_oid; } }

    }
    public class cColumnAttribute : cAttributeBase
    {
        /// <summary>
        /// Looked up once by name when the type is first used; GetMethod also finds the public
        /// CreateInnerJoin inherited from cAttributeBase.
        /// </summary>
        internal static System.Reflection.MethodInfo createInnerJoinMI;

        public cColumnAttribute(cEntity belongsTo, cEntity definedAt, string oid, string name) :
          base(belongsTo, definedAt, oid, name) { }

        static cColumnAttribute()
        {
            createInnerJoinMI = typeof(cColumnAttribute).GetMethod("CreateInnerJoin");
        }

        /// <summary>
        /// An attribute with no column adds nothing. A source already in the collector for the
        /// column's table is reused, so a table joined once is not joined again; otherwise a new
        /// join is made.
        /// </summary>
        private void InternalCollectSql(cSqlCollector collector, Hashtable tables, string name)
        {
            if (Column != null)
            {
                Source sourceToUse = collector.FindSource(Column.Table.Name);
                if (sourceToUse == null)
                {
                    sourceToUse = CreateInnerJoin(collector, Column.Table.Name);
                }

                // No existing source and no matching relation: the attribute is dropped from the
                // query without an error.
                if (sourceToUse == null) {return;}

                // name becomes the field's alias (the collector's current caption), and Origin
                // records the attribute's OID on the emitted field.
                Field fieldToUse = new Field(collector.Query, sourceToUse, Column.Name, name);
                fieldToUse.Origin = OID;
                collector.Query.Select.Fields.Add(fieldToUse);

                collector.CaptionToUse = null;
            }
        }
        public override void CollectSql(cSqlCollector collector, Hashtable tables)
        {
            // Only SelectedAttribute makes this emit SQL; SelectedField alone adds nothing here.
            if (SelectedAttribute)
            {
                InternalCollectSql(collector, tables, collector.CaptionToUse);
            }
                        
            // The caption is cleared in every case, so a caption set for this attribute cannot be
            // reused as the alias of the next one.
            collector.CaptionToUse = null;
        }

    }


}
