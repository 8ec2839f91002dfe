using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// A node of the tree the decoders build from a stream of block tags and field values:
    /// Collection holds FieldValues and child nodes in stream order.
    /// </summary>
    public abstract class Collectable
    {
        public Collectable Parent;
        public List<object> Collection = new List<object>();
        public bool HasData;

        protected Collectable(Collectable parent)
        {
            Parent = parent;
        }
    }

    /// <summary>The top of a decoded stream; after expansion it holds one Struct per row.</summary>
    public class ResultArray : Collectable
    {
        public ResultArray(Collectable parent) : base(parent) { }
    }

    /// <summary>One record (structure); its Fields are its collection.</summary>
    public class Struct : Collectable
    {
        public Struct(Collectable parent) : base(parent) { }

        public List<object> Fields { get { return Collection; } }

        /// <summary>
        /// Flattens this structure into rows: its own values go into every row, and each nested
        /// array multiplies the rows by its expanded elements (an empty array keeps the rows).
        /// </summary>
        internal List<Struct> Expand()
        {
            List<List<object>> rows = new List<List<object>> { new List<object>() };
            foreach (object o in Collection)
            {
                List<Struct> children = null;
                if (o is ObjectArray) children = ((ObjectArray)o).ExpandObjectArray();
                else if (o is Struct) children = ((Struct)o).Expand();

                if (children == null)
                {
                    foreach (List<object> row in rows) row.Add(o);
                }
                else if (children.Count > 0)
                {
                    List<List<object>> product = new List<List<object>>();
                    foreach (List<object> row in rows)
                    {
                        foreach (Struct child in children)
                        {
                            List<object> combined = new List<object>(row);
                            combined.AddRange(child.Collection);
                            product.Add(combined);
                        }
                    }
                    rows = product;
                }
            }

            List<Struct> result = new List<Struct>(rows.Count);
            foreach (List<object> row in rows)
            {
                Struct s = new Struct(Parent);
                s.Collection.AddRange(row);
                result.Add(s);
            }
            return result;
        }
    }

    /// <summary>An array of structures or values; its Array is its collection.</summary>
    public class ObjectArray : Collectable
    {
        public ObjectArray(Collectable parent) : base(parent) { }

        public List<object> Array { get { return Collection; } }

        /// <summary>One Struct per row: structures and nested arrays expand, plain values become one-value rows.</summary>
        public List<Struct> ExpandObjectArray()
        {
            List<Struct> result = new List<Struct>();
            foreach (object o in Array)
            {
                if (o is Struct) result.AddRange(((Struct)o).Expand());
                else if (o is ObjectArray) result.AddRange(((ObjectArray)o).ExpandObjectArray());
                else
                {
                    Struct s = new Struct(this);
                    s.Collection.Add(o);
                    result.Add(s);
                }
            }
            return result;
        }
    }

    /// <summary>A decoded value of one field.</summary>
    public class FieldValue
    {
        public FieldValue(DSField field, object value)
        {
            Field = (HierarchicalField)field;
            Value = value;
        }

        public HierarchicalField Field;
        public object Value;
    }
}
