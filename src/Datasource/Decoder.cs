/*
 * Builds a tree from a flat stream of values and BlockTags markers, following a HierarchicalField
 * schema, and then flattens that tree into object[] rows. The public Parse reads the first token
 * and hands it to the single-token Parse. That overload and the loop overload call each other
 * recursively and share the enumerator field, so each nested call consumes exactly its own block.
 * The result is a ResultArray of Structs, ObjectArrays and FieldValues. Convert must run after
 * Parse: it walks each top-level item into a row whose columns come from FieldIndex, which the
 * constructor builds from the field list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using LORBEFEN.CodeLibrary;

namespace LORBEFEN.Datasource
{
    public class Decoder
    {
        /// <summary>
        /// Shared by every recursive Parse call, so when a nested call returns at its end tag, the
        /// caller resumes right after that block.
        /// </summary>
        public  IEnumerator enumerator;
        public int Counter;
        /// <summary>
        /// Gives each selected field its column in the rows from Convert, following list order, so
        /// a field listed twice keeps its later index. Parse also uses it as a filter: values for
        /// fields missing from this map are dropped.
        /// </summary>
        public Dictionary<HierarchicalField, int> FieldIndex = new Dictionary<HierarchicalField, int>();
        /// <summary>
        /// Row buffer that InteralConvert fills. Convert(object) allocates a new one on each call,
        /// so rows already handed out are not overwritten.
        /// </summary>
        object[] _row;

        public Decoder(List<HierarchicalField> fields)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                HierarchicalField f = fields[i];
                FieldIndex[f] = i;
            }
        }

        /// <summary>
        /// Writes one line per field with two spaces per indent level and pads the name part to
        /// column 50 before the rc marker, alias and column. Children are written recursively
        /// inside braces at the parent's indent. Example: at indent 1, "  3: Name [String]" is 18
        /// characters, so 32 spaces are added.
        /// </summary>
        public void DumpFields(StreamWriter w, SmField field,int indent)
        {
            string line = "";
            for (int i = 0; i < indent; i++)
            {
                line += "  ";
            }
            line += String.Format("{0}: {1} [{2}]",field.Index,field.Name,field.TypeName);
            for (int i = line.Length; i < 50; i++)
            {
                line += " ";
            }

            line += String.Format("{0}  {1} {2}",(field.RcFormat)?"rc":"  " ,field.TableAlias,field.ColumnName);



            w.WriteLine(line);

            if (field.ChildFields.Count > 0)
            {
                for (int i = 0; i < indent; i++)
                {
                    w.Write("  ");
                }
                w.WriteLine("{");
                foreach (SmField child in field.ChildFields)
                {
                    DumpFields(w, child, indent + 1);
                }
                for (int i = 0; i < indent; i++)
                {
                    w.Write("  ");
                }
                w.WriteLine("}");

            }
        }



        /// <summary>
        /// Returns null when the sequence is empty. Otherwise the first token opens the root block
        /// and only the first item of the result is kept as the root. A bare value is wrapped in a
        /// Struct, and a Struct is wrapped in a one-element ObjectArray with its Parent set. The
        /// ResultArray's contents are then replaced by the structs that ExpandObjectArray returns.
        /// </summary>
        public ResultArray Parse(IEnumerable en, HierarchicalField field)
        {
            enumerator = en.GetEnumerator();

            if (enumerator.MoveNext())
            {
                ResultArray ra = new ResultArray(null);

                Parse(ra, field, enumerator.Current);


                object tarray = ra.Collection[0];
                if (!(tarray is Struct) && !(tarray is ObjectArray))
                {
                    tarray = new Struct(null) { Fields = { tarray } };
                }

                ObjectArray array;
                if (tarray is Struct)
                {
                    array = new ObjectArray(null);
                    array.Array.Add(tarray);
                    ((Collectable)tarray).Parent = array;
                }
                else
                {
                    array = tarray as ObjectArray;
                }

                //expand this resultarray
                List<Struct> expanded = array.ExpandObjectArray();
                ra.Collection.Clear();
                foreach (object o in expanded)
                {
                    ra.Collection.Add(o);
                }

                return ra;
            }
            return null;
        }



        /// <summary>
        /// Consumes tokens until the end tag of the current block. For a structure, tokens match
        /// child fields by position and fieldinc counts them. For an array, every token uses the
        /// first child field, so all elements share one schema. For a scalar field, tokens use
        /// mainfield itself.
        /// </summary>
        private void Parse(Collectable collectable, HierarchicalField mainfield)
        {
            int fieldinc = 0;

            while (enumerator.MoveNext())
            {
                object eo = enumerator.Current;
                if (eo != null)
                {
                    DebugOutput.Write(eo.ToString());
                }
                if (eo is BlockTags)
                {
                    BlockTags btag = (BlockTags)eo;
                    switch (btag)
                    {
                        case BlockTags.EndArray:
                            return;
                        case BlockTags.EndStructure:
                            return;
                    }
                }

                if (mainfield.IsStructure) //system is structure
                {
                    // When a structure has more tokens than child fields, the rest of the block is
                    // skipped by depth counting from 1: start tags add one and end tags subtract
                    // one, stopping on the matching end tag. Example: extra tokens StartArray, 5,
                    // EndArray, EndStructure take the count to 2, 2, 1, 0, and the loop stops with
                    // EndStructure consumed.
                    if (fieldinc == mainfield.ChildFields.Count) //too many fields - gobble up extraneous ones
                    {
                        int cnt = 1;
                        while (cnt > 0)
                        {
                            eo = enumerator.Current;
                            if (eo is BlockTags)
                            {
                                BlockTags btag = (BlockTags)eo;
                                switch (btag)
                                {
                                    case BlockTags.StartArray:
                                    case BlockTags.StartStructure:
                                        cnt++;
                                        break;
                                    case BlockTags.EndArray:
                                    case BlockTags.EndStructure:
                                        cnt--;
                                        break;
                                }
                            }
                            if (cnt > 0)
                            {
                                enumerator.MoveNext();
                                if (enumerator.Current != null)
                                {
                                    DebugOutput.Write(enumerator.Current.ToString());
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        //check potential child structure with the array to see if it keeps progressing, or repeats
                        HierarchicalField field = mainfield.ChildFields[fieldinc] as HierarchicalField;

                        // A start tag makes the single-token Parse consume the whole nested block
                        // before fieldinc advances, so a nested array or structure counts as one
                        // field.
                        if (this.Parse(collectable, field, eo) == true)
                        {
                            return;

                        }
                        fieldinc++;
                        continue;

                    }
                }

                if (mainfield.IsArray)
                {
                    HierarchicalField field = mainfield.ChildFields[0] as HierarchicalField;
                    if (this.Parse(collectable, field, eo) == true)
                    {
                        return;
                    }
                    continue;
                }
                else
                {
                    if (Parse(collectable, mainfield, eo))
                    {
                        return;
                    }

                    continue;
                }



            }
        }

        /// <summary>
        /// Handles one token. A start tag parses the nested block through the loop overload, and an
        /// end tag returns true to end the caller's block. A non-null value is stored as a
        /// FieldValue only when its field is in FieldIndex. Every other case returns false.
        /// </summary>
        private bool Parse(Collectable collectable, HierarchicalField field, object o)
        {
            if (o is BlockTags)
            {
                BlockTags btag = (BlockTags)o;
                switch (btag)
                {
                    case BlockTags.StartArray:
                        {
                            //create new oa, parse with this as root, add the result to this array
                            ObjectArray oa = new ObjectArray(collectable);
                            this.Parse(oa, field);
                            collectable.Collection.Add(oa);
                        }
                        break;
                    case BlockTags.EndArray:
                        return true;

                    case BlockTags.StartStructure:
                       // A structure that opens directly inside a Struct adds its values to that
                       // same Struct instead of nesting a new one. Inside any other collectable, a
                       // new Struct child is created.
                       if (collectable is Struct)
                        {
                            this.Parse(collectable, field);
                            break;
                        }
                        else
                        {
                            Struct pah = new Struct(collectable);
                            this.Parse(pah, field);
                            collectable.Collection.Add(pah);
                        }
                        break;

                    case BlockTags.EndStructure:
                        return true;
                }
            }
            else
            {
                if (o != null)
                {
                    //add the value to the object
                    if(FieldIndex.ContainsKey(field))
                    {
                        collectable.Collection.Add(new FieldValue(field, o));
                        // Set only when a selected value is actually stored; null values and
                        // unselected fields leave it unchanged.
                        collectable.HasData = true;
                    }
                    
                }
            }
            return false;
        }

        /// <summary>
        /// Converts one parsed item into a fresh row; columns whose fields carry no value stay
        /// null.
        /// </summary>
        public object[] Convert(object o)
        {
            _row = new object[FieldIndex.Count];
            InteralConvert(o);
            return _row;

        }

        /// <summary>
        /// Yields rows lazily, one per top-level item. A null or empty collection still yields one
        /// all-null row, so the caller always receives at least one row.
        /// </summary>
        public IEnumerable<object[]> Convert(ResultArray resultArray)
        {
            List<object> Collection = resultArray.Collection;

            if (Collection == null || Collection.Count == 0)
            {
                yield return new object[FieldIndex.Count];
            }
            else
            {
                foreach (object o in Collection)
                {
                    yield return Convert(o);

                }

            }


        }

        /// <summary>
        /// Recursive. A FieldValue with a non-null value for a leaf field (neither array nor
        /// structure) is written to that field's column, and collections are walked in order. If
        /// the same field appears twice, the last value wins.
        /// </summary>
        private void InteralConvert(object o)
        {
            FieldValue fv = o as FieldValue;
            if (fv != null)
            {
                if (fv.Value != null)
                {
                    HierarchicalField field = (HierarchicalField)fv.Field;
                   
                    if (!field.IsArray && !field.IsStructure)
                    {
                        _row[FieldIndex[field]] = fv.Value;
                    }
                }
            }
            else
            {
                Collectable collectable = o as Collectable;
                if (collectable != null)
                {
                    foreach (object obj in collectable.Collection)
                    {
                        InteralConvert(obj);
                    }
                }
            }
        }


    }
}
