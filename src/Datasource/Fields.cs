/*
 * Keeps data source fields in a list with linear lookups and models them as a tree. Every lookup
 * scans the list in order and returns the first match or null; several of them cast each element
 * to HierarchicalField or SmField and so need the list to hold only that type. HierarchicalField
 * links a field to its parent and children and derives an underscore-joined path. SmField ties a
 * field to a source, a table alias and a column, resolves its physical column field lazily, and
 * deep-clones a field tree into another source, adding every clone to that source's field list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LORBEFEN.Datasource
{
    public class Fields : List<DSField>
    {
        public new void Add(DSField item)
        {
            base.Add(item);
        }

        /// <summary>
        /// Matches the integer's decimal text against CustomID exactly: 42 finds CustomID "42" but
        /// not "042".
        /// </summary>
        public DSField FindField(Int32 id)
        {
            foreach (DSField f in this)
            {
                if (id.ToString() == f.CustomID)
                    return f;
            }
            return null;
        }

        /// <summary>
        /// Works in two passes. The first matches the name case-insensitively, or exactly against
        /// any alias name of an SmField; only if nothing matches does a second pass try CustomID. A
        /// name match on a later field therefore wins over a CustomID match on an earlier one.
        /// </summary>
        public DSField FindField(String name)
        {
            foreach (DSField f in this)
            {
                if (name.ToUpper() == f.Name.ToUpper())
                    return f;
                if (f is SmField)
                {
                    foreach( SmField alias in (f as SmField).Aliasses )
                    {
                        if (alias.Name == name)
                            return f;
                    }
                }
            }
            foreach (DSField f in this)
            {
                if (name == f.CustomID)
                    return f;
            }

            return null;
        }

        public DSField FindByCustomID(String customID)
        {
            foreach (DSField f in this)
            {
                if (customID == f.CustomID)
                    return f;
            }
            return null;
        }

        /// <summary>
        /// The foreach casts each element to HierarchicalField, so any other DSField in the list
        /// throws InvalidCastException; the next two lookups work the same way.
        /// </summary>
        public HierarchicalField FindFullPathField(String fullPath)
        {
            foreach (HierarchicalField f in this)
            {
                if (f.FullPath == fullPath)
                    return f;
            }
            return null;
        }

        public HierarchicalField FindParentedField(String parent, String name)
        {
            foreach (HierarchicalField f in this)
            {
                // Top-level fields with no parent never match.
                if (f.PhysicalName == name && f.ParentField != null && f.ParentField.PhysicalName == parent)
                    return f;
            }
            return null;
        }

        public HierarchicalField FindLeveledField(String name, Int32 level)
        {
            foreach (HierarchicalField f in this)
            {
                if (f.PhysicalName == name && f.Level == level)
                    return f;
            }
            return null;
        }

        /// <summary>
        /// Every element must be an SmField, for the same cast reason.
        /// </summary>
        public SmField FindFieldIndex(Int32 index)
        {
            foreach (SmField f in this)
            {
                if (index == f.Index)
                    return f;
            }
            return null;
        }


    }

    public class HierarchicalField : DSField
    {
        public HierarchicalField ParentField;
        public Fields ChildFields = new Fields();

        public HierarchicalField(string name)
            : base(name)
        {

        }

        public Int32 Level { get; set; }
        public string PhysicalName { get; set; }

        public string FieldType { get; set; }

        /// <summary>
        /// SmField decides by its Type; other hierarchical fields count as arrays only when
        /// FieldType is exactly "Array".
        /// </summary>
        public virtual bool IsArray
        {
            get 
            {
                if (this is SmField)
                    return (this as SmField).IsArray;
                return FieldType == "Array"; 
            }
        }
        public virtual bool IsStructure
        {
            get 
            { 
                if (this is SmField)
                    return (this as SmField).IsStructure;
                return FieldType == "Structure"; 
            }
        }

        /// <summary>
        /// Recomputed on every read by walking up the parents. A field with no parent has an empty
        /// path and adds nothing to its descendants' paths; each lower level adds its PhysicalName,
        /// joined with underscores. Example: under a root, order, then line, then qty give order,
        /// order_line and order_line_qty.
        /// </summary>
        public string FullPath
        {
            get
            {
                if (ParentField == null)
                    return String.Empty;
                else
                {
                    string parentPath = ParentField.FullPath;
                    if (parentPath != String.Empty)
                        parentPath += "_";
                    return parentPath + this.PhysicalName;
                }
            }
        }

        public HierarchicalField this[int index]
        {
            get
            {
                // Returns null when the child at that position is not a HierarchicalField; an
                // index out of range throws.
                return ChildFields[index] as HierarchicalField;
            }
        }

        public HierarchicalField this[string name]
        {
            get
            {
                // Follows the name, alias and CustomID rules of Fields.FindField.
                return ChildFields.FindField(name) as HierarchicalField;
            }
        }

    }

    public class SmField : HierarchicalField
    {
        public Int32 Index;
        public RcfmType Type;
        private String _columnName;
        private String _tableAlias;
        public SmSource Source;

        private SmField _physicalField;
        public bool RcFormat = false;      // True if this is a RC_FORMAT field
        public List<SmField> Aliasses = new List<SmField>();

        public string TypeName
        { get { return RCFM.TypeName(Type); } }

        public SmField(string name, SmSource source)
            : base(name)
        {
            this.Source = source;
        }

        //NOTE: Only to be used by the clone method!
        public class Cloned : SmField
        {
            /// <summary>
            /// The source the field was cloned from; Source holds the new one.
            /// </summary>
            public SmSource OriginalSource;

            public Cloned(string name, SmSource source, SmSource originalSource)
                : base(name, source)
            {
                this.OriginalSource = originalSource;
            }
        }

        public override bool IsFloat
        {
            get
            {
                return base.IsFloat;
            }
        }

        /// <summary>
        /// Computed on first read and cached. A null result is not cached, so it is recomputed on
        /// each read, and the setter replaces whatever is cached.
        /// </summary>
        public SmField PhysicalField
        {
            get
            {
                if (_physicalField == null)
                    _physicalField = GetPhysicalField();
                return _physicalField;
            }
            set
            {
                _physicalField = value;
            }
        }

        public string TableName
        {
            // Resolves the table name through the source's SqlTables, keyed by TableAlias.
            get { return this.Source.SqlTables[this.TableAlias]; }
        }

        /// <summary>
        /// True for every Array field; reading it needs at least one child, and that first child
        /// must be an SmField.
        /// </summary>
        public bool IsStringArray
        {
            get
            {
                if (this.Type != RcfmType.Array)
                    return false;

                SmField child = (SmField)this.ChildFields[0];
                return true;
            }
        }

        /// <summary>
        /// A string array counts as physical when its first child has a column name.
        /// </summary>
        public bool IsPhyscialStringArray
        { get { return this.IsStringArray && ((SmField)this.ChildFields[0]).ColumnName != null; } }

        public bool IsStructArray
        {
            get
            {
                if (this.Type != RcfmType.Array)
                    return false;
                else
                    return ((SmField)this.ChildFields[0]).Type == RcfmType.Structure;
            }
        }

        public override bool IsArray
        {
            get
            {
                return Type == RcfmType.Array;
            }
        }

        public override bool IsStructure
        {
            get
            {
                return Type == RcfmType.Structure;
            }
        }

        /// <summary>
        /// Resolution order: the field itself when it has a column name; the first child of a
        /// string array whose child has a column; otherwise the parent's physical field, found
        /// recursively. The result is null when no ancestor has one.
        /// </summary>
        private SmField GetPhysicalField()
        {
            if (_columnName != null)
                return this;
            else
            {
                if (this.IsPhyscialStringArray)
                    return (SmField)this.ChildFields[0];
                if (this.ParentField != null)
                    return ((SmField)ParentField).PhysicalField;
                return null;
            }
        }

        public String ColumnName
        {
            get
            {
                return _columnName;
            }
            set
            {
                _columnName = value;
            }
        }

        public String ColumnType
        {
            get { return this.DataType; }
            set { this.DataType = value; }
        }

        public String TableAlias
        {
            get
            {
                return _tableAlias;
            }
            set
            {
                // A leading underscore clears the alias: "_t" is stored as an empty string, while
                // null stays null.
                if (value != null && value.StartsWith("_"))
                    _tableAlias = "";
                else
                    _tableAlias = value;
            }
        }

        public bool BinaryNotRc
        {
            get
            {
                // True for fields that are not RC_FORMAT, have a column, and have a type that is
                // image or begins with varbinary in lower case, so "VARBINARY(MAX)" counts.
                return !RcFormat && this.ColumnName != null && (
                                   ColumnType.ToLower() == "image" ||
                                   ColumnType.ToLower().StartsWith("varbinary"));

            }
        }

        //---------------------------
        //SA support info
        public bool SaUniqueKey { set; get; }
        public string SaUniqueFileName { set; get; }
        public string SaAttrFileName { set; get; }
        //--------------------------

        public SmField Clone(SmSource newSource)
        {
            // The clone keeps this field's source as OriginalSource and joins the new source's
            // list before its values are copied. Children are cloned recursively, each also added
            // to that list, and linked back to their parent clone. Aliasses, the cached physical
            // field and the top clone's ParentField are not copied.
            SmField clone = new Cloned(this.Name, newSource, this.Source);
            newSource.Fields.Add(clone);
            clone.Type = this.Type;
            clone.Index = this.Index;
            clone.Level = this.Level;
            clone.ColumnName = this.ColumnName;
            clone.ColumnType = this.ColumnType;
            clone.RcFormat = this.RcFormat;
            clone.CustomID = this.CustomID;
            clone.TableAlias = this.TableAlias;
            clone.PhysicalName = this.PhysicalName;
            clone.DataType = this.DataType;
            clone.FieldType = this.FieldType;
            clone.SaAttrFileName = this.SaAttrFileName;   //SA
            clone.SaUniqueFileName = this.SaUniqueFileName;  //SA
            clone.SaUniqueKey = this.SaUniqueKey;   //SA

            foreach (DSField child in this.ChildFields)
            {
                SmField childClone = ((SmField)child).Clone(newSource);
                childClone.ParentField = clone;
                clone.ChildFields.Add(childClone);
            }

                
            return clone;
        }
    }

    public class XmlField : HierarchicalField
    {
        public XmlField(string name)
            : base(name)
        {

        }
    }
}
