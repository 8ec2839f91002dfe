/*
 * Exposes each .xml file in a folder as a source and derives its fields by walking the file
 * itself. GetSources lists the files once and caches them. GetFields loads the named file and
 * records every distinct element name and element attribute, linking them under the source's root
 * field.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using Newtonsoft.Json;

using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.Datasource.Definitions;
using static LORBEFEN.CodeLibrary.SQLBuilder;

namespace LORBEFEN.Datasource.Connector
{
    public class SimpleXML : DatasourceBase
    {
        private static string PATH_DEL = ".";
        protected string _path;
        protected string _rootNode;
        protected Sources _sources;

        protected override void Cleanup()
        {
            _path     = null;
            _rootNode  = null;
            _sources  = null;
            base.Cleanup();
        }
        #region INIT
        public override void Init()
        {
			_path     = GetConnectionOption("FilePath");
			_rootNode = GetConnectionOption("RootNode");
        }
		#endregion
		#region FormatSQL
		public override string FormatSQL(Query query, FormatContext ctx = null)
        {
			return string.Empty;
		}
		#endregion
		#region Required Interface Implementations
		public override string[] SourceGroups => new string[]{"XML"};
        #region GetSources
        /// <summary>
        /// Lists only the top level of the FilePath folder. Each source keeps its file name with
        /// the extension, so GetFields can rebuild the path from it.
        /// </summary>
        public override Sources GetSources(string sourceGroup)
        {
			if (_sources != null)
			{
				return _sources;
			}

			_sources = new Sources();
			string pattern = "*.xml";
			DirectoryInfo dir = new DirectoryInfo(_path);
			FileInfo[] fileArray = dir.GetFiles(pattern);

			for (int i = 0; i < fileArray.Length; i++)
			{
				DSSource source = new XmlSource(fileArray[i].Name, "XML", Catalog);
				_sources.Add(source);
			}

			return _sources;
        }
        #endregion
        #region GetOwners
        public override Owners GetOwners()
        {
            return Catalog.Owners;
        }
		#endregion
		#region GetFields
		public override Fields GetFields(DSSource source)
		{
			XmlSource xmlsource = source as XmlSource;
			// With XmlResolver set to null, the loader does not fetch external DTDs or entities.
			XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };
			xmlDoc.Load(Path.Combine(_path, source.Name));
			XmlNode xmlRoot = xmlDoc.DocumentElement;

			Fields fields = new Fields();

			if (xmlRoot == null)
			{
				return null;
			}

			if (xmlsource.RootField == null)
			{
				xmlsource.RootField = new HierarchicalField(string.Empty);
			}

			ParseRawStructure(xmlRoot, ref fields, xmlsource.RootField);
			// Removes the root element's name plus "." wherever it appears in a field name, so
			// with root Order a field named "Order.id" becomes "id".
			foreach (HierarchicalField field in fields)
			{
				if (!string.IsNullOrEmpty(xmlsource.RootField.Name))
				{
					field.Name = field.Name.Replace(xmlsource.RootField.Name + PATH_DEL, "");
				}
			}
			return fields;
		}

		/// <summary>
		/// Names are unique across the whole document, not per parent. For &lt;r&gt;&lt;item
		/// a="1"&gt;&lt;x/&gt;&lt;/item&gt;&lt;item&gt;&lt;y/&gt;&lt;/item&gt;&lt;/r&gt; the fields
		/// are item, item.a and x: the second item matches an existing name, so its children are
		/// never visited.
		/// </summary>
		private void ParseRawStructure(XmlNode TableRoot, ref Fields fields, HierarchicalField rootField)
		{
			foreach (XmlNode node in TableRoot.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element)
				{

					XmlField recField = new XmlField(node.Name) { PhysicalName = node.Name };

					// The first element found gives an unnamed root the name of the element that
					// contains it, which at the top call is the document element.
					if (string.IsNullOrEmpty(rootField.Name))
					{
						rootField.Name = TableRoot.Name;
					}

					if (fields.Find(x => x.Name == recField.Name) == null)
					{
						fields.Add(recField);
						recField.ParentField = rootField;
						rootField.ChildFields.Add(recField);

						if (node.Attributes != null)
						{
							foreach (XmlAttribute attr in node.Attributes)
							{
								XmlField xf = new XmlField(recField.Name + PATH_DEL + attr.Name);
								xf.ParentField = recField;
								if (recField.ChildFields.Find(x => x.Name == xf.Name) == null)
								{
									recField.ChildFields.Add(xf);
									fields.Add(xf);
								}
							}
						}
						ParseRawStructure(node, ref fields, recField);
					}
				}
			}
		}
        #endregion
        #endregion
	}
}
