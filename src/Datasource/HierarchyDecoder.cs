/*
 * Builds a tree of arrays and structures from a flat stream of block tags and field values, then
 * flattens each top-level structure into an object[] row. The column for each field is its
 * position in the constructor's list. Parse reads through the shared enumerator field, so each
 * recursive call consumes the same stream. A nested level ends at its end tag, and control returns
 * to the enclosing level.
 */
using System;
using System.Collections.Generic;
using SYVIVO.TraceNamespace;

namespace LORBEFEN.Datasource
{
    public class HierarchyDecoder
    {
        /// <summary>
        /// Maps each field to its column. Fields not in this map are dropped while parsing.
        /// </summary>
        public Dictionary<HierarchicalField, int> FieldIndex = new Dictionary<HierarchicalField, int>();

        public HierarchyDecoder(List<HierarchicalField> fields)
        {
            for (int i = 0; i < fields.Count; ++i)
            {
                HierarchicalField field = fields[i];
                FieldIndex[field] = i;
            }
        }

        public System.Collections.IEnumerator enumerator;

        /// <summary>
        /// Returns null for an empty stream. A leading plain value is wrapped in a Struct, and a
        /// Struct is wrapped in a one-element ObjectArray. The list from ExpandObjectArray then
        /// replaces the result's contents.
        /// </summary>
        public ResultArray Parse(System.Collections.IEnumerable en)
        {
            enumerator = en.GetEnumerator();
            if (enumerator.MoveNext())
            {
                object o = enumerator.Current;
                ResultArray result = new ResultArray(null);
                Parse(result, o);
                object first = result.Collection[0];
                if (!(first is Struct) && !(first is ObjectArray))
                {
                    first = new Struct(null){Fields = {first}};
                }
                ObjectArray ret;
                if (first is Struct)
                {
                    ret = new ObjectArray(null);
                    ret.Array.Add(first);
                    ((Struct)first).Parent = ret;
                }
                else
                    ret = first as ObjectArray;
                var lst = ret.ExpandObjectArray();
                result.Collection.Clear();
                foreach (var struc in lst)
                {                    
                    result.Collection.Add(struc);
                }                
                return result;
            }
            return null;
        }

        public int Counter;

        /// <summary>
        /// Consumes items until the end tag that closes this level. Each non-null item is written
        /// to the trace.
        /// </summary>
        void Parse(Collectable collectable)
        {
            while (enumerator.MoveNext())
            {
                object o = enumerator.Current;
                if (o != null) SYVIVO.TraceNamespace.Trace.WriteLine(o.ToString());
                if (o is BlockTags)
                {
                    switch ((BlockTags)o)
                    {
                        case BlockTags.EndArray:
                            return;
                        case BlockTags.EndStructure:
                            return;
                    }
                }
                if (Parse(collectable, o))
                    return;
            }
        }

        /// <summary>
        /// Returns true on an end tag. A start tag parses a nested level recursively and appends
        /// it, except that a structure opened inside a Struct is merged into that same Struct.
        /// </summary>
        bool Parse(Collectable collectable, object o)
        {
            if (o is BlockTags)
            {
                var bt = (BlockTags)o;
                switch (bt)
                {
                    case BlockTags.StartArray:
                        {
                            ObjectArray array = new ObjectArray(collectable);
                            Parse(array);
                            collectable.Collection.Add(array);
                        }
                        break;
                    case BlockTags.EndArray:
                        return true;

                    case BlockTags.StartStructure:
                        if (collectable is Struct)
                        {
                            Parse(collectable);
                        }
                        else
                        {
                            Struct s = new Struct(collectable);
                            Parse(s);
                            collectable.Collection.Add(s);
                        }
                        break;

                    case BlockTags.EndStructure:
                        return true;
                }
            }
            else if (o != null)
            {
                FieldValue fieldValue = o as FieldValue;
                if (fieldValue != null)
                {
                    // Only values of known fields are kept, and each kept value sets HasData on
                    // its container.
                    if (FieldIndex.ContainsKey(fieldValue.Field))
                    {
                        collectable.Collection.Add(o);
                        collectable.HasData = true;
                    }
                }
            }
            return false;
        }

        object[] _row;
        public object[] Convert(object o)
        {
            // Creates a new row per call, so rows returned earlier are not overwritten. Columns
            // with no value stay null.
            _row = new object[FieldIndex.Count];
            InteralConvert(o);
            return _row;
        }

        public System.Collections.Generic.IEnumerable<object[]> Convert(ResultArray resultArray)
        {
            var lst = resultArray.Collection;
            // A null or empty result still yields one all-null row, so callers always get at least
            // one row.
            if (lst == null || lst.Count == 0)
                yield return new object[FieldIndex.Count];
            else
            {
                foreach (var o in lst)
                {
                    yield return Convert(o);
                }
            }
        }

        void InteralConvert(object o)
        {
            FieldValue f = o as FieldValue;
            if (f != null)
            {
                if (f.Value != null)
                {
                    HierarchicalField hf = f.Field;
                    // Only non-null leaf values are stored. When a field appears twice under one
                    // item, the later value wins.
                    if (!hf.IsArray && !hf.IsStructure)
                        _row[FieldIndex[hf]] = f.Value;
                }
            }
            else
            {
                Collectable collectable = o as Collectable;
                if (collectable != null)
                {
                    foreach (object o1 in collectable.Collection)
                    {
                        InteralConvert(o1);
                    }
                }
            }
        }
    }
}
