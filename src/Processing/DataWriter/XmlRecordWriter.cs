using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using LORBEFEN.Core;
using System.Xml.XPath;
using System.IO;
using LORBEFEN.EntityClasses;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Datasource;

namespace LORBEFEN.Processing.DataWriter
{
    /// <summary>
    /// Writes records as XML elements following the field hierarchy of an XML source.
    /// </summary>
    public class XmlRecordWriter
    {
        private XmlWriter XmlWriter;
        private Dictionary<string, object> Record;
        private bool IgnoreEmpty;
        private bool PreserveStructure;

        public XmlRecordWriter() { }
        /// <summary>
        /// Create the writer on a stream; when appending the XML declaration is omitted.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="ignoreEmpty"></param>
        /// <param name="preserveStructure"></param>
        /// <param name="append"></param>
        public XmlRecordWriter(System.IO.Stream stream, bool ignoreEmpty, bool preserveStructure, bool append)
        {
            // When appending, the XML declaration is left out because the content goes after
            // output already in the stream.
            if (append == true)
                XmlWriter = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = true });
            else
                XmlWriter = XmlWriter.Create(stream);

            IgnoreEmpty = ignoreEmpty;
            PreserveStructure = preserveStructure;
        }

        /// <summary>
        /// WriteNode writes a XmlNode to the XmlWriter
        /// </summary>
        public void WriteNode(XmlNode node)
        {
            node.WriteTo(XmlWriter);
        }
        /// <summary>
        /// Validation handler - rethrows the validation exception
        /// </summary>
        /// <param name="o"></param>
        /// <param name="vea"></param>
        protected void XsdValidationEventHandle(object o, ValidationEventArgs vea)
        {
            System.DebugOutput.Write("Warning Validation Error");
            throw vea.Exception;
        }
        /// <summary>
        /// Write one record from the root field down and close the writer.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="record"></param>
        public void TranslateToXmlDocument(XmlSource s, Dictionary<string, object> record)
        {
            Record = record;
            WriteXmlElement(s.RootField);
            XmlWriter.Flush();
            // Closes the writer, so each instance writes only one record.
            XmlWriter.Close();
        }
        /// <summary>
        /// Write the element of a field with its value, attributes and child elements.
        /// </summary>
        /// <param name="field"></param>
        public void WriteXmlElement(HierarchicalField field)
        {
            // The root is always written; other fields missing from the record may be skipped when
            // IgnoreEmpty is set.
            if (IgnoreEmpty && !Record.ContainsKey(field.Name) && field.ParentField != null)
            {
                // With PreserveStructure, arrays and structures are kept even when empty, and only
                // missing leaf fields are skipped.
                if (PreserveStructure)
                {
                    if (!field.IsArray && !field.IsStructure)
                        return;
                }
                else
                {
                    // Otherwise a container is written only if one of its direct children is in
                    // the record; grandchildren are not checked.
                    if ((field.IsArray || field.IsStructure))
                    {
                        bool containsAnyElement = false;
                        foreach (HierarchicalField childField in field.ChildFields)
                        {
                            if (Record.ContainsKey(childField.Name))
                            {
                                containsAnyElement = true;
                                break;
                            }
                        }
                        if (!containsAnyElement)
                            return;
                    }
                    else
                        return;
                }
            }
             
            XmlWriter.WriteStartElement(field.PhysicalName);

            foreach (HierarchicalField childField in field.ChildFields)
            {
                // Attributes are written before the element value and child elements; a missing
                // or null attribute field is written empty.
                if (childField.FieldType == "Attribute")
                {
                    object attributeValue;
                    Record.TryGetValue(childField.Name, out attributeValue);
                    XmlWriter.WriteAttributeString(childField.PhysicalName, (attributeValue ?? string.Empty).ToString());
                }
            }

            if (Record.ContainsKey(field.Name))
                XmlWriter.WriteValue(Record[field.Name] ?? string.Empty);
            
            foreach (HierarchicalField childField in field.ChildFields)
            {
                if (childField.FieldType != "Attribute")
                    WriteXmlElement(childField);
            }
            XmlWriter.WriteEndElement();
        }
    }
}
