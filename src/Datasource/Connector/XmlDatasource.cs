/*
 * Describes XML sources through XSD schemas rather than data files: each .xsd in the SchemaPath
 * folder becomes a source. GetFields compiles that schema and turns its element tree into
 * hierarchical fields. ParseSchemaElement names the root field after the first top-level element,
 * then recurses through sequence groups, adding one field per child element and per attribute.
 * ActiveSchema must be set before parsing, because references and named types are resolved through
 * it.
 */
using LORBEFEN.CodeLibrary;
using LORBEFEN.Datasource.Connector;
using LORBEFEN.Datasource.Definitions;
using System;
using qx.license;
using System.IO;
using System.Xml.Schema;
using System.Xml;

namespace LORBEFEN.Datasource.Connector
{
    [ModuleRequireLicense(ModuleType.XmlDatasources, LicenseType.Runtime)]
    [DSCatalogInfo("Xml", "Media - XML", typeof(XmlDatasource), typeof(Processing.XmlConsolidation), (int)DataSourceType.XML)]
    public class XmlDatasource : SimpleXML
    {
        /// <summary>
        /// SchemaPath folder, read again on every GetFields call.
        /// </summary>
        protected string schemaDefinition;
 
        public override bool HasConsolidation => true;

        protected override void Cleanup()
        {
           schemaDefinition = null;
            base.Cleanup();
        }

        public XmlDatasource()
            : base()
        {
        }

        /// <summary>
        /// Builds a ready instance from an options string by running Init straight away.
        /// </summary>
        public XmlDatasource(string initString)
        {

            OptionsString = initString;
            this.Init();
        }

        #region GetSources
        /// <summary>
        /// A missing SchemaPath option only writes a debug message, and a folder that does not
        /// exist returns an empty list. Source names drop the .xsd extension.
        /// </summary>
        public override Sources GetSources(string sourceGroup)
        {
            if (_sources != null)
            {
                return _sources;
            }

            _sources = new Sources();
            string FilePath = GetConnectionOption("SchemaPath");

            if (string.IsNullOrEmpty(FilePath))
            {
                System.DebugOutput.Write("No Sources Found");
            }
            else
            {
				DirectoryInfo dirInfo = new DirectoryInfo(FilePath);
                if (dirInfo.Exists)
                {
                    foreach (FileInfo fileInfo in dirInfo.GetFiles("*.xsd"))
                    {
                        XmlSource source = new XmlSource(Path.GetFileNameWithoutExtension(fileInfo.FullName), "XML", Catalog);
                        _sources.Add(source);
                    }
                }
            }

            return _sources;
        }
        #endregion

        protected XmlSchema ActiveSchema { get; set; }

        #region GetFields
        public override Fields GetFields(DSSource source)
        {
            HierarchicalSource DefSource = source as HierarchicalSource;
            if (DefSource == null)
            {
                throw new Exception("Invalid HierachicalSource");
            }
            schemaDefinition = GetConnectionOption("SchemaPath");

            Fields fields = new Fields();



            // The schema file is the SchemaPath folder plus the source name plus ".xsd", matching
            // the names GetSources produced.
            using (XmlReader reader = XmlReader.Create(Path.Combine(schemaDefinition, source.Name + ".xsd")))
            {
                XmlSchemaSet xs = new XmlSchemaSet();

                ActiveSchema = xs.Add(null, reader);

                // Compiling fills in AttributeUses and the resolved types that the parser reads.
                // When the set holds exactly one schema, that compiled schema replaces the one
                // returned by Add.
                xs.Compile();
                var schemas = xs.Schemas();

                if (schemas.Count == 1)
                {
                    foreach (XmlSchema s in schemas)
                    {
                        ActiveSchema = s;
                        break;
                    }
                }
            }

            if (DefSource.RootField == null)
            {
                DefSource.RootField = new HierarchicalField(string.Empty);
            }


            // Only the first top-level element enumerated is parsed: it names the root field, and
            // after that the empty-name test fails for the rest. If the root field already has a
            // name, nothing is parsed and an empty list is returned.
            var rootElementEnum = ActiveSchema.Elements.GetEnumerator();
            
            while(rootElementEnum.MoveNext())
            {
                XmlSchemaElement element = rootElementEnum.Value as XmlSchemaElement;
                if (DefSource.RootField.Name == string.Empty && element.Name != DefSource.RootField.Name)
                    ParseSchemaElement(rootElementEnum.Value as XmlSchemaElement, ref fields, DefSource.RootField);
            }

            return fields;
        }

		/// <summary>
		/// Maps one particle to a field. A reference is resolved to the global element it names,
		/// and the first element becomes the root. An element named like its parent reuses the
		/// parent field. Any other element gets a child field whose name joins the parent's
		/// FullPath, or its Name when FullPath is empty, with "_" and the element name.
		/// </summary>
		protected void ParseSchemaElement(XmlSchemaObject x, ref Fields fields, HierarchicalField rootField)
		{
			XmlSchemaElement walkElement = x as XmlSchemaElement;

			if (walkElement == null)
			{
				return;
			}
			HierarchicalField currentField = rootField;
			string elementName = walkElement.Name;
			if (string.IsNullOrEmpty(elementName))
			{
				elementName = walkElement.RefName.Name;
				walkElement = ActiveSchema.Elements[walkElement.RefName] as XmlSchemaElement ?? walkElement;
			}

			if (currentField.Name == string.Empty)
			{
				rootField.Name = elementName;
                rootField.PhysicalName = elementName;
            }
			else if (elementName != rootField.Name)
			{
				currentField = new XmlField(string.IsNullOrEmpty(currentField.FullPath) ? (rootField.Name + "_" + elementName) : (rootField.FullPath + "_" + elementName))
				{
					ParentField = rootField,
					Level = rootField.Level + 1,
                    PhysicalName = elementName
				};
				fields.Add(currentField);
				rootField.ChildFields.Add(currentField);
			}

			System.DebugOutput.Write("Name: " + elementName);
			// A named type gives DataType its local name, such as "string" for xs:string. An
			// inline type gives the name of its schema class, such as "XmlSchemaComplexType", and
			// no type at all gives "none".
			if (string.IsNullOrEmpty(walkElement.SchemaTypeName.Name))
			{
				if (walkElement.SchemaType == null)
				{
					currentField.DataType = "none";
				}
				else
				{
					System.DebugOutput.Write(walkElement.SchemaType.GetType().Name);
					currentField.DataType = walkElement.SchemaType.GetType().Name;
				}
                currentField.FieldType = "Element";
    
           }
			else
			{
				System.DebugOutput.Write(walkElement.SchemaTypeName.Name);
				currentField.DataType = walkElement.SchemaTypeName.Name;
				currentField.FieldType = "Element";
			}

            // Only types declared in the schema are found here; built-in types such as xs:string
            // are not in SchemaTypes, so those elements stay leaves.
            var type = ActiveSchema.SchemaTypes[walkElement.SchemaTypeName];

            
            if (type is XmlSchemaComplexType)
			{
				XmlSchemaComplexType complexElement = (XmlSchemaComplexType)type;
				if (complexElement.Attributes.Count > 0)
				{
					foreach (XmlSchemaAttribute attrb in complexElement.AttributeUses.Values)
					{
						HierarchicalField rf = new XmlField
                            (string.IsNullOrEmpty(currentField.FullPath) 
                                ? (currentField.Name + "_" + attrb.Name) 
                            : (currentField.FullPath + "_" + attrb.Name))
						{
							ParentField = currentField,
							FieldType = "Attribute",
							PhysicalName = attrb.Name
						};
						fields.Add(rf);
						currentField.ChildFields.Add(rf);
					}
				}
				XmlSchemaGroupBase seq = complexElement.Particle as XmlSchemaGroupBase;
				if (seq != null)
				{
					// A group with exactly one item is treated as a repeating array and anything
					// else as a structure; a sequence holding a single Line element makes its
					// parent an Array.
					currentField.FieldType = seq.Items.Count == 1 ? "Array" : "Structure";
					foreach (XmlSchemaObject item in seq.Items)
					{

						ParseSchemaElement(item, ref fields, currentField);
					}
				}
			}
			else if (walkElement.SchemaType is XmlSchemaComplexType)
			{
				// Applies the same attribute and group handling to an anonymous complex type
				// declared inline on the element.
				XmlSchemaComplexType complexElement = walkElement.SchemaType as XmlSchemaComplexType;
				if (complexElement != null)
				{
					if (complexElement.Attributes.Count > 0)
					{
						foreach (XmlSchemaAttribute attrb in complexElement.AttributeUses.Values)
						{
							HierarchicalField rf = new XmlField
                                (string.IsNullOrEmpty(currentField.FullPath) 
                                    ? (currentField.Name + "_" + attrb.Name) 
                                    : (currentField.FullPath + "_" + attrb.Name))
							{
								ParentField = currentField,
								FieldType = "Attribute",
								PhysicalName = attrb.Name
							};
							fields.Add(rf);
							currentField.ChildFields.Add(rf);
						}
					}
					XmlSchemaGroupBase seq = complexElement.Particle as XmlSchemaGroupBase;
					if (seq != null)
					{
						currentField.FieldType = seq.Items.Count == 1 ? "Array" : "Structure";
						foreach (XmlSchemaObject item in seq.Items)
						{
							ParseSchemaElement(item, ref fields, currentField);
						}
					}
				}
			}

		}

        #endregion
    }
}
