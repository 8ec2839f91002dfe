/*
 * Reads an XML stream into rows for an XmlSource whose field tree has already been built. The
 * constructor positions the reader, and each DecodeRow call cuts out one record subtree. XmlWalker
 * turns that subtree into a flat stream of block markers and field values, which HierarchyDecoder
 * folds into object[] rows. InternalXmlWalker keeps lastRead, lastDepth and currentField between
 * nodes, so it can find each node's field by its parent's name.
 */
using LORBEFEN.Datasource.Definitions;
using LORBEFEN.Processing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace LORBEFEN.Datasource.Connector
{
    class XmlRowReader : TreeReader
    {
        XmlSource _fieldSource;
        XmlReader sourceDocument;
        private string lastRead;
        private HierarchicalField currentField;
        /// <summary>
        /// Stays true when the stream does not open with the expected root element, and DecodeRow
        /// then returns no rows.
        /// </summary>
        bool invalid = true;
		private int lastDepth = -1;

        public XmlRowReader(XmlSource source, List<DSField> selectedFields, Stream toProcess)
            : base()
        {
            this._fieldSource = source;
            this._selectedFields = selectedFields;

            // Whitespace, comments and processing instructions are dropped, so the walker sees
            // mainly elements, end elements and text. DTDs are allowed, but with XmlResolver null
            // nothing external is fetched.
            var xmlSettings = new XmlReaderSettings() {
                IgnoreWhitespace = true,
                XmlResolver = null,
                IgnoreProcessingInstructions = true,
                IgnoreComments = true,
                ProhibitDtd = false
            };

            sourceDocument = XmlReader.Create(toProcess, xmlSettings);

            //attempt to find the start of the Root Element (if defined).
            if (source.RootField.ChildFields.Count == 1)
            {
                // With a single child under the root, the document must begin with the root
                // element. ReadStartElement moves past it and throws when the name differs, which
                // leaves invalid set and, for file input, logs the mismatch.
                try
                {
                    sourceDocument.ReadStartElement(source.RootField.Name);
                    invalid = false;
                }
                catch
                {
                    if (toProcess is FileStream)
                        DatasourceBase.WriteLog(ApplicationTypes.AppDefLoad, "Input: " + (toProcess as FileStream).Name + " Not compatible with " + source.Name, "", "XmlImport", "XML");
                }
            }
            else
            {//If no root element, then start reading and hope for the best :)
                // With several root children, each record is a root-named element, so reading
                // simply starts at the first node.
                sourceDocument.Read();
                invalid = false;
            }
        }

        protected override bool DecodeRow()
        {
            if (invalid)
                return false;
            //Skip past end elements.
            while (sourceDocument.NodeType == XmlNodeType.EndElement)
            {
                sourceDocument.Read();
            }

            // Skips the document's root start tag at depth 0, so the subtree taken below is one
            // record rather than the whole document.
            if (sourceDocument.Name == _fieldSource.RootField.Name && sourceDocument.Depth == 0)
            {
                sourceDocument.Read();
            }

            if (sourceDocument.EOF)
            {
                return false;
            }

            //If the root was assumed reader sets up to find the next "Root"
            if (_fieldSource.RootField.ChildFields.Count > 1)
            {
                // Scans forward to the next element named like the root and treats it as one
                // record; reaching EOF ends the input.
                while (sourceDocument.Name != _fieldSource.RootField.Name)
                {
                    sourceDocument.Read();
                    if (sourceDocument.EOF)
                    {
                        return false;
                    }
                }
            }

            //Set up the subreader and the Decoder which splits out the individual rows.
            XmlReader dataBranch = sourceDocument.ReadSubtree();
            // Rows are rebuilt for each record; a record that yields none makes DecodeRow return
            // false.
            this._currentRows = new List<object[]>();
            HierarchyDecoder ReadBuilder =
                new HierarchyDecoder(new List<HierarchicalField>(
                    Array.ConvertAll(this._selectedFields.ToArray(), x => (HierarchicalField)x)));

            ResultArray array1 = ReadBuilder.Parse(XmlWalker(dataBranch));
            foreach (object[] objArray in ReadBuilder.Convert(array1))
            {
                _currentRows.Add(objArray);
            }
            return _currentRows.Count > 0;
        }
        /// <summary>
        /// Walks the given subtree reader.
        /// </summary>
        /// <param name="reader">Sub</param>
        /// <returns>Field Values and Structure Markers.</returns>
        public IEnumerable<object> XmlWalker(XmlReader reader)
        {
            yield return BlockTags.StartArray;
            while (reader.Read())
            {
                foreach (var p in InternalXmlWalker(reader))
                {
                    yield return p;
                }
            }
            yield return BlockTags.EndArray;
        }

        private IEnumerable<object> InternalXmlWalker(XmlReader reader)
        {
            // A node named like the previous one, such as a leaf's end element, reuses
            // currentField without a lookup.
            if (reader.Name != lastRead)
            {

                string ParentName = this.lastRead;

                // Works out the parent name. A sibling at the same depth shares the current
                // field's parent. A shallower node climbs lastDepth minus Depth plus one levels:
                // going from depth 3 back to depth 1 climbs three parents, reaching the field at
                // depth 0. A deeper node uses the previous node's name.
                if (reader.Depth == this.lastDepth || (reader.Depth == 0 && currentField != null))
                {
                    ParentName = currentField.ParentField.PhysicalName;
                }
                else if ( reader.Depth < this.lastDepth )
                {
                    var tmpField = currentField.ParentField;
                    for (int i = this.lastDepth - reader.Depth; i > 0; i--)
                    {
                        tmpField = tmpField.ParentField;
                    }
                    ParentName = tmpField.PhysicalName;
                }

                currentField = this._fieldSource.Fields.FindParentedField(ParentName, reader.Name);
               
                //Fallback to root node if it is present.
                if (currentField == null)
                {
                    currentField = this._fieldSource.Fields.FindParentedField(this._fieldSource.RootField.PhysicalName,reader.Name );
                }
            }

            // When there are several root children, an unmatched node falls back to the root
            // field; otherwise an unknown element stops reading with an exception.
            if (currentField == null && this._fieldSource.RootField.ChildFields.Count > 1)
            {
                currentField = this._fieldSource.RootField;
            }
            if (currentField == null)
            {
                System.DebugOutput.Write("null field");
				throw new Exception("null Field");
            }
            lastRead = reader.Name;
			lastDepth = reader.Depth;
			switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    if (currentField.IsArray)
                        yield return BlockTags.StartArray;
                    if (currentField.IsStructure)
                        yield return BlockTags.StartStructure;

                    // Attribute children are emitted right after the opening markers, and
                    // GetAttribute returns null for an attribute that is absent.
                    if(reader.HasAttributes && currentField.ChildFields.Count > 0 )
                    {
                        foreach(HierarchicalField attribField in currentField.ChildFields)
                        {
                            if (attribField.FieldType == "Attribute")
                            {
                                string logicalname = attribField.PhysicalName;
                                yield return new FieldValue(attribField,reader.GetAttribute(logicalname));
                            }
                        }
                    }

                    if (!currentField.IsArray && !currentField.IsStructure)
                    {
                        // For a leaf, the reader steps onto its text node to read the value. An
                        // empty element such as <a/> has no content, so its own empty Value is
                        // emitted.
                        if (!reader.IsEmptyElement)
                            reader.Read();
                        yield return new FieldValue(currentField, reader.Value);
                    }
                    break;
                case XmlNodeType.EndElement:
                    if (currentField.IsArray)
                        yield return BlockTags.EndArray;
                    else if (currentField.IsStructure)
                        yield return BlockTags.EndStructure;
                    break;
                // Any other node type, such as text that is not directly inside a leaf element,
                // throws.
                default:
                    throw new Exception("Unhandled");
            }
        }
    }
}
