using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.Connector;
using LORBEFEN.EntityClasses;
using LORBEFEN.Processing.DataWriter;
using qx.license;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Writes the consolidated records as XML, shaped by an XSD of the XML data source, to files
    /// named by the task's XML options (one file, or one file per record). The written files are
    /// not read back, so the target starts empty and every record is an insert.
    /// </summary>
    [ModuleRequireLicense(ModuleType.XmlDatasources, LicenseType.Runtime)]
    [LORBEFENModule(ICMModuleID.Xml, "Xml")]
    public class XmlConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
    {
        private XmlSource _target;
        private string _targetPath;
        private string _outputFormat;
        private bool _ignoreEmpty;
        private bool _preserveStructure;
        private bool _writeByRecord;
        private string _rootNode;
        private Stream _output;

        public XmlConsolidation(Context context) : base(context) { }

        public bool SupportTargetFilter { get { return false; } }

        public string ConsolidationPrefix { get { return "XML_"; } }

        private XmlDatasource XmlDS { get { return Datasource<XmlDatasource>(); } }

        /// <summary>The XSD source named by the mapping target; its field tree loads on first use.</summary>
        private XmlSource TargetSource
        {
            get
            {
                if (_target == null || _target.Name != _mappings.Target)
                {
                    _target = (XmlSource)XmlDS.FindDSSource(_mappings.Target, null);
                }
                return _target;
            }
        }

        public List<string> TargetColumns
        {
            get
            {
                List<string> columns = new List<string>();
                foreach (DSField field in TargetSource.Fields)
                {
                    columns.Add(field.Name);
                }
                return columns;
            }
        }

        public List<string> Targets
        {
            get
            {
                List<string> targets = new List<string>();
                foreach (DSSource source in XmlDS.GetSources("XML"))
                {
                    targets.Add(source.Name);
                }
                return targets;
            }
        }

        public TaskEntity TargetTask => throw new NotSupportedException();

        public Hashtable TargetPrimaryKeys => throw new NotSupportedException();

        /// <summary>Creates the empty target table with one text column per target field.</summary>
        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            string table = System.Prefix.Value + "IMPORTED_" + ConsolidationPrefix + _mappings.Target;
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL DROP TABLE [{0}]\r\nCREATE TABLE [{0}] (", table.Replace("]", "]]"));
            foreach (string column in TargetColumns)
            {
                sql.AppendFormat("[{0}] nvarchar(4000) NULL,", column.Replace("]", "]]"));
            }
            sql.Length--;
            sql.Append(")");
            Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sql.ToString(), true);
        }

        public void StartConsolidate()
        {
            MainTask.ConsolidationTask[0].GetXmlOptions(out _targetPath, out _outputFormat, out _ignoreEmpty, out _preserveStructure, out _writeByRecord, out _rootNode);
            _output = null;
        }

        /// <summary>The next output file name: targetPath\rootNode.xml shaped by the output format.</summary>
        private string NextFileName()
        {
            string name = MainTask.ConsolidationTask[0].OutputFilename(Path.Combine(_targetPath, _rootNode + ".xml"), _outputFormat);
            Directory.CreateDirectory(Path.GetDirectoryName(name));
            return name;
        }

        /// <summary>
        /// Writes one record. In a single file the records go below one rootNode element, each
        /// without its own XML declaration.
        /// </summary>
        private void WriteRecord(Dictionary<string, object> record)
        {
            if (_writeByRecord)
            {
                using (FileStream stream = new FileStream(NextFileName(), FileMode.Create, FileAccess.Write))
                {
                    new XmlRecordWriter(stream, _ignoreEmpty, _preserveStructure, false).TranslateToXmlDocument(TargetSource, record);
                }
                return;
            }

            if (_output == null)
            {
                _output = new FileStream(NextFileName(), FileMode.Create, FileAccess.Write);
                byte[] head = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><" + XmlConvert.EncodeName(_rootNode) + ">");
                _output.Write(head, 0, head.Length);
            }
            new XmlRecordWriter(_output, _ignoreEmpty, _preserveStructure, true).TranslateToXmlDocument(TargetSource, record);
        }

        public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            for (int i = 0; i < actions.Count; i++)
            {
                actions.LastIndex = i;
                Pivot pivot = actions[i];
                Dictionary<string, object> record = new Dictionary<string, object>();
                for (int j = 0; j < MappingLinks.Count; j++)
                {
                    MappingLinkEntity link = MappingLinks[j];
                    // With ignoreEmpty an empty value is left out, so its element is not written.
                    if (link.DisplayOnly || (_ignoreEmpty && string.IsNullOrEmpty(pivot.NewValues[j]))) continue;
                    record[link.TargetColumn] = pivot.NewValues[j];
                }
                // The writer reads every attribute of the schema: those left out go in empty.
                foreach (HierarchicalField field in TargetSource.Fields)
                    if (field.FieldType == "Attribute" && !record.ContainsKey(field.Name))
                        record[field.Name] = string.Empty;
                WriteRecord(record);
                progressEntry.AddAmount(1);
            }
        }

        /// <summary>The target starts empty, so the compare finds no updates.</summary>
        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
        }

        /// <summary>The target starts empty, so the compare finds no deletes.</summary>
        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
        }

        public void FinishConsolidate()
        {
            if (_output != null)
            {
                byte[] tail = new UTF8Encoding(false).GetBytes("</" + XmlConvert.EncodeName(_rootNode) + ">");
                _output.Write(tail, 0, tail.Length);
                _output.Close();
                _output = null;
            }
        }
    }
}
