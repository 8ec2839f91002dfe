/*
 * Turns consolidation actions into one CIM-XML import document, writes it to the ServiceDesk
 * import directory, runs an external import batch on it and reads the importer's log back into a
 * per-entity fail list. StartConsolidate must run first: it clears the shared buffer `_b`, writes
 * the header and resets the instance counter. ConsolidateInserts and ConsolidateUpdates then
 * append one INSTANCE per action row, and FinishConsolidate closes the document and starts the
 * import. CreateAndImportTarget separately copies the mapping's data into an imported SQL table,
 * and UnrelateEntities writes a relation list that a Java program loads. All of these reach the
 * data source through the cached `sd` property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using SYVIVO.Common;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Implements the consolidation, mapping-metadata and audit-fail-list contracts for ServiceDesk
    /// targets, sharing its CIM buffer, counters and time-zone state between calls on one instance.
    /// </summary>
    [qx.license.ModuleRequireLicense(qx.license.ModuleType.ServiceDesk, qx.license.LicenseType.Full)]
    [LORBEFENModule(1, "ServiceDesk")]
    public class ServiceDeskConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService, LORBEFEN.Core.IAuditFailList
    {
        #region CIM XML constants
        // Constants used to CIM-XML objects
        // Reference: ServiceDesk SDK help documentation

        internal const string CIMBody = "<?xml version=\"1.0\" encoding='UTF-8'?>\r\n<!DOCTYPE CIM SYSTEM \"CIM_DTD_V20.dtd\"\r\n" +
                                       "[<!ENTITY lt      \"&#38;#60;\">\r\n <!ENTITY gt      \"&#62;\">\r\n <!ENTITY amp     \"&#38;#38;\">" +
                                       "\r\n <!ENTITY apos    \"&#39;\">\r\n <!ENTITY quot    \"&#34;\"> ]>\r\n<CIM CIMVERSION=\"2.0\" DTDVERSION=\"2.2\">\r\n" +
                                       "<DECLARATION>\r\n<DECLGROUP>\r\n<VALUE.OBJECT>\r\n<INSTANCE CLASSNAME=\"Header\">\r\n" +
                                       " <PROPERTY NAME=\"Date\" TYPE=\"string\">\r\n  <VALUE>{0}</VALUE>\r\n </PROPERTY>\r\n" +
                                       " <PROPERTY NAME=\"Application\" TYPE=\"string\">\r\n  <VALUE>{1}</VALUE>\r\n </PROPERTY>\r\n</INSTANCE>\r\n" +
                                       "</VALUE.OBJECT>\r\n<VALUE.OBJECT>\r\n";

        /// <summary>
        /// {0} is the mapping class name of the instance being opened.
        /// </summary>
        internal const string CIMInstance = "<INSTANCE CLASSNAME=\"{0}\">\r\n";
        /// <summary>
        /// {0} is the XML field name and {1} the value, which must already be XML-escaped because
        /// it is inserted verbatim.
        /// </summary>
        internal const string CIMProperty = " <PROPERTY NAME=\"{0}\" TYPE=\"string\">  <VALUE>{1}</VALUE> </PROPERTY>\r\n";
        /// <summary>
        /// Closes the VALUE.OBJECT, DECLGROUP, DECLARATION and CIM elements opened by CIMBody, so
        /// it must be appended exactly once, after the last instance.
        /// </summary>
        internal const string CIMEndBody = "</VALUE.OBJECT>\r\n</DECLGROUP>\r\n</DECLARATION>\r\n</CIM>\r\n";
        internal const string CIMEndInstance = "</INSTANCE>\r\n";
        #endregion CIM XML constants

        public DiagramEntity _targetDiagram = null;

        //Initialize StringBuilder to collect CIMXML
        readonly StringBuilder _b = new StringBuilder();

        readonly Hashtable pkHashtable = new Hashtable();

        /// <summary>
        /// The en-US format always uses "." as the decimal separator, which DateTimeDelta depends
        /// on when it checks for a decimal point.
        /// </summary>
        readonly NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Backing cache for the `sd` property. getEmptyValue and CreateAndImportTarget read it
        /// directly, so `sd` must have been accessed before those reads.
        /// </summary>
        private SDDataSource _sd;
        /// <summary>
        /// Set by StartConsolidate or UnrelateEntities; MainTask falls back to its task when no
        /// mappings are loaded.
        /// </summary>
        private ConsolidationTaskEntity CT = null;
        private bool _useUtcCorrection = false;
        /// <summary>
        /// useDaylightSaving, index and tzi are filled by ConsolidateUpdates and read by
        /// DateTimeDelta, so date conversion only works after ConsolidateUpdates has set them.
        /// </summary>
        private bool useDaylightSaving = false;
        private string index = null;
        private TimeZoneItem tzi = null;

        // counter to record how many instances are processed
        private int processedCounter = 0;

        /// <summary>
        /// default constructor
        /// </summary>
        public ServiceDeskConsolidation(Context context) : base(context) { }

        public bool SupportTargetFilter
        {
            get { return true; }
        }

        /// <summary>
        /// Also forms part of the imported table name built in CreateAndImportTarget.
        /// </summary>
        public string ConsolidationPrefix
        {
            get { return "SD_"; }
        }

        /// <summary>
        /// Returns the lazily loaded data source, which may be reloaded when the task's change
        /// number increases.
        /// </summary>
        public override DatasourceBase TargetDataSource
        {
            get { return this.sd; }
        }

        public List<string> TargetColumns
        {
            // Rebuilds `_sourceItemMappings` on every read, keyed by caption when one exists and
            // is unused, otherwise by field name.
            get
            {
                TaskEntity CTTask = this.MainTask;
                List<string> result = new List<string>();
                _sourceItemMappings = new Hashtable();
                // Only the first mapping of the main task is used as the import definition name.
                string sdMapping = CTTask.Mapping[0].Target;
                SDMappingFields fields = null;
                try
                {
                    // Any failure in the lookup chain, including an unknown definition, is
                    // replaced by a single generic exception.
                    fields = this.sd.GetSDMappings().FindSDMapping(sdMapping).GetSDMappingFields(true);

                }
                catch
                {
                    throw new Exception("The selected servicedesk import definition could not be found.");
                }

                if (fields == null)
                {
                    return result;
                }
                foreach (SDMappingField field in fields)
                {
                    // A field whose XmlField is already listed is skipped entirely. When the
                    // caption is null or already used as a key, the else branch tries the field
                    // name instead.
                    if (field.Caption != null && !result.Contains(field.XmlField) && !_sourceItemMappings.ContainsKey(field.Caption))
                    {
                        result.Add(field.XmlField);
                        _sourceItemMappings.Add(field.Caption, field);
                    }
                    else if (!result.Contains(field.XmlField) && !_sourceItemMappings.ContainsKey(field.Name))
                    {
                        result.Add(field.XmlField);
                        _sourceItemMappings.Add(field.Name, field);
                    }
                }
                // The result is sorted by XML field name, so its order does not follow the
                // definition order.
                result.Sort();
                return result;
            }
        }

        public List<string> Targets
        {
            get
            {
                // Lists the names of all ServiceDesk import definitions, sorted.
                List<string> result = this.GetNamesFromSources(this.sd.GetSDMappings(true));
                result.Sort();
                return result;
            }
        }

        public void StartConsolidate()
        {
            // Only the first consolidation task is used; GetSDOptions reads its UTC-correction
            // option into `_useUtcCorrection`.
            CT = MainTask.ConsolidationTask[0];
            CT.GetSDOptions(out this._useUtcCorrection);

            // Clearing the buffer keeps output from a previous run on this instance out of the new
            // document.
            _b.Length = 0;

            // The header timestamp is local time formatted with the current culture.
            _b.AppendFormat(CIMBody, DateTime.Now, "ICM");

            // Reset counter at start of consolidation
            processedCounter = 0;
        }

        /// <summary>
        /// Finalizes the consolidation.
        /// </summary>
        public void FinishConsolidate()
        {
            // The finally block stops and saves the profiler whether the import succeeds or
            // throws.
            Settings.Solution.Profiler.Start(ProfileActions.ServiceDeskFinishConsolidate);
            string logfile = string.Empty;
            string timestamp = System.DateTime.Now.ToString("yyyyMMddhhmmss");
            try
            {
                // The closing tags have to be added before the buffer is written, otherwise the
                // file would be an unterminated document.
                _b.Append(CIMEndBody);

                string directory = this.sd.GetConnectionOption("ImportDir");
                // The file name depends only on Prefix.ID, so a later run with the same ID
                // overwrites the previous data file.
                string fileName = directory + "\\ICM_HP_CUSTOMIMPORT_" + Prefix.ID + ".XML";
                string dataXML = _b.ToString();

                // The StreamWriter constructor used here replaces any existing file and writes
                // UTF-8, matching the encoding declared in CIMBody.
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    writer.Write(dataXML);
                    writer.Flush();
                }

                string clientDir = this.sd.GetConnectionOption("ClientDir");
                // Returns a bare file name and throws if neither known batch file exists in the
                // client directory.
                string batch = getBatchFileName(clientDir);

                // Execute the import batch
                string server = this.sd.GetConnectionOption("Server");
                string user = this.sd.GetConnectionOption("User");
                // The stored password is hex-encrypted and is decrypted here before it is placed
                // in the command-line arguments.
                string password = Encryption.DecryptAsHex(this.sd.GetConnectionOption("Password"));
                string settings = this.sd.GetConnectionOption("SettingsFile");

                // Each run gets its own log name from the timestamp, so its existence after the
                // run shows whether the importer produced a log.
                logfile = directory + "\\CUSTOM_ICM_" + timestamp + ".log";
                // The argument order is user, password, server, then the data file, the mapping
                // definition name and the log file; for example "u p srv
                // -data="D:\imp\ICM_HP_CUSTOMIMPORT_7.XML" -mapping="M" -debug -logfile="…"".
                string parameters = string.Format("{0} {1} {2} -data=\"{3}\" -mapping=\"{4}\" -debug -logfile=\"{5}\"", user, password, server, fileName, this.sd.GetSDMappings().FindSDMapping(this._mappings.Target).Name, logfile);
                // The settings file argument is added only when the option is not empty.
                if (settings != string.Empty)
                {
                    parameters = parameters + string.Format(" \"/settings={0}\"", settings);
                }

                string stdout = string.Empty;
                string stderr = string.Empty;

                // The batch runs with the client directory as its directory argument, which
                // matches the bare name returned by getBatchFileName.
                Procedures.RunProg(batch, clientDir, parameters, ref stdout, ref stderr, false);

                // Without a log there are no results to audit, so a missing log is reported as a
                // failed import.
                if (System.IO.File.Exists(logfile))
                {
                    ParseOutputLog(logfile);
                }
                else
                {
                    throw new Exception("Import failed based on the missing importlog file");
                }
            }
            catch
            {
                // Rethrows unchanged so the caller sees the original exception and stack.
                throw;
            }
            finally
            {
                Settings.Solution.Profiler.Stop(ProfileActions.ServiceDeskFinishConsolidate, "");
                Settings.Solution.Profiler.SaveLogToDisk();
            }
        }

        /// <summary>
        /// Fills FailList from the importer log: entity id to the first failing attribute, or a
        /// marker when the whole entity failed. It stays null when the log reports no problems.
        /// </summary>
        public void ParseOutputLog(string logfile)
        {
            this.FailList = null;

            // Each marker string can be overridden through settings; the second argument is the
            // default used otherwise.
            string mappingNameLine = Settings.Setting("Audit.Attributes.LogFile.MappingNameLine", "Import mappings set for ");
            string mappingStartString = Settings.Setting("Audit.Attributes.LogFile.Strings.BeginLog", "Following problems encountered while loading entities:");
            string sectionString = Settings.Setting("Audit.Attributes.LogFile.Strings.Section", "================");
            string entityLineStartString = Settings.Setting("Audit.Attributes.LogFile.Strings.ProcessingMapping", "Processing {0} (id = ");
            string attributeLineStartString = Settings.Setting("Audit.Attributes.LogFile.Strings.ProcessingAttribute", " while processing attribute");
            string entityCompleteString = Settings.Setting("Audit.Attributes.LogFile.Strings.WhileProcessingEntity", "While processing {0} (id = {1}):");

            string _entityCompleteString = string.Empty;
            string _entityLineStartString = string.Empty;
            string mappingName = string.Empty;

            using (StreamReader reader = new StreamReader(logfile))
            {
                // The definition's mapping class name, when set, takes precedence over the name
                // printed in the log.
                string sdMappingClassName = this.sd.GetSDMappings().FindSDMapping(this._mappings.Target).MappingClassName;

                string line;
                // First pass: find the mapping name and stop at the begin-of-problems line. If
                // that line never appears the reader ends at end of file and the second loop reads
                // nothing.
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith(mappingNameLine))
                    {
                        if (sdMappingClassName == string.Empty)
                        {
                            // Takes the text after the marker, e.g. "Import mappings set for
                            // Incident " gives "Incident".
                            mappingName = line.Substring(line.IndexOf(mappingNameLine) + mappingNameLine.Length).Trim();
                        }
                        else
                        {
                            mappingName = sdMappingClassName;
                        }
                        // Builds the prefix of entity lines, e.g. "Processing Incident (id = ".
                        _entityLineStartString = string.Format(entityLineStartString, mappingName);
                    }

                    if (line == mappingStartString)
                        break;
                }
                // The line after the begin marker is consumed here and is never examined by the
                // loop below.
                if (line != null)
                {
                    // The line below mapping start is usually a next mapping, still we want to test it to see if it is the last one in the file
                    line = reader.ReadLine();
                    if (line != null && !line.StartsWith(sectionString))
                        line = null;
                }

                // Attribute lines seen before any entity line are recorded under -1.
                int currentId = -1;
                while ((line = reader.ReadLine()) != null)
                {
                    // A section separator ends the problem list for this mapping.
                    if (line.StartsWith(sectionString))
                        break;
                    if (line.StartsWith(_entityLineStartString))
                    {
                        // Strips the prefix and the closing parenthesis: "Processing Incident (id
                        // = 42)" gives 42. Text that is not an integer makes Convert.ToInt32
                        // throw.
                        currentId = Convert.ToInt32(line.Substring(_entityLineStartString.Length).Trim(')'));
                        // Prepares the exact line that marks a whole-entity failure for this id,
                        // e.g. "While processing Incident (id = 42):".
                        _entityCompleteString = string.Format(entityCompleteString, mappingName, currentId);
                    }
                    if (line.StartsWith(attributeLineStartString))
                    {
                        string attributename = line.Substring(line.IndexOf(attributeLineStartString) + attributeLineStartString.Length).Trim();
                        if (this.FailList == null)
                        {
                            this.FailList = new System.Collections.Generic.Dictionary<int, string>();
                        }

                        // Only the first failing attribute per entity is kept; later ones for the
                        // same id are ignored.
                        if (!this.FailList.ContainsKey(currentId))
                            this.FailList.Add(currentId, attributename);
                    }
                    if (line == _entityCompleteString)
                    {
                        if (this.FailList == null)
                        {
                            this.FailList = new System.Collections.Generic.Dictionary<int, string>();
                        }

                        // The indexer overwrites any attribute name recorded earlier, so a
                        // whole-entity failure takes precedence.
                        this.FailList[currentId] = "##COMPLETEENTITY##";
                    }
                }
                reader.Close();
            }
        }

        public Dictionary<int, string> FailList { get; set; }

        /// <summary>
        /// Checks candidates in list order, so sd_import.bat wins when both exist. Only the file
        /// name is returned, and callers must use clientDir as the directory.
        /// </summary>
        private string getBatchFileName(string clientDir)
        {
            string batch = "";

            ArrayList batchfiles = new ArrayList();
            batchfiles.Add("sd_import.bat");
            batchfiles.Add("OvObsImporter.bat");

            foreach (string _batchfile in batchfiles)
            {
                batch = _batchfile;
                FileInfo finfo = new FileInfo(clientDir + "\\" + _batchfile);
                if (finfo.Exists)
                {
                    // at leat one of the files has been found
                    return batch;
                }
            }
            // If trying to reach the following lines of code, then the proper file has not been found, and an exception should be thrown
            throw new Exception("No import batchfile has been found.");
        }

        /// <summary>
        /// Builds a semicolon-separated Java classpath from the first web API jar found in
        /// clientDir, trying web-api.jar before sd-webapi.jar, and throws if neither exists.
        /// </summary>
        public static string getWebApiInfo(string clientDir)
        {
            ArrayList checks = new ArrayList();
            checks.Add("web-api.jar");
            checks.Add("sd-webapi.jar");

            string javaclassPath;
            foreach (string _check in checks)
            {
                if (new FileInfo(Path.Combine(clientDir, _check)).Exists)
                {
                    if (_check == "web-api.jar")
                    {
                        javaclassPath = Path.Combine(clientDir, _check);
                        // The SDAPI.JAR entry is added without a directory, unlike the jar found
                        // in clientDir.
                        javaclassPath += ";" + "SDAPI.JAR";

                    }
                    else
                    {
                        // The newer jar needs these companion libraries from the same client
                        // directory, appended in this order.
                        string[] libraries = new[] { "OvObsSDK.jar", "OvObsWebApi-Client.jar", "OvObsWebApi-Common.jar", "OvObsCommon.jar", "xpl.jar" };
                        javaclassPath = Path.Combine(clientDir, _check);
                        foreach (var _libraryname in libraries)
                        {
                            javaclassPath = javaclassPath + ";" + Path.Combine(clientDir, _libraryname);
                        }
                        // As in the other branch, SDAPI_V50.JAR is added without a directory.
                        javaclassPath += ";" + "SDAPI_V50.JAR";


                    }
                    return javaclassPath;
                }
            }

            // If trying to reach the following lines of code, then the proper file has not been found, and an exception should be thrown
            throw new Exception("No web api has been found.");
        }

        /// <summary>
        /// Replaces null or blank text with the base date 1899.12.30 00:00:00.000 in the format
        /// DateTimeDelta parses, which gives that function a parsable value.
        /// </summary>
        private string DeNull(string data)
        {
            if (data == null || data.Trim() == "")
            {
                return (new DateTime(1899, 12, 30, 0, 0, 0)).ToString("yyyy.MM.dd HH:mm:ss.fff");
            }
            else
            {
                return data;
            }
        }

        /// <summary>
        /// Immutable name/value pair; both values can only be set through the constructor.
        /// </summary>
        public class colField
        {
            private string _name;
            private string _value;
            public colField(string name, string newValue)
            {
                _name = name;
                _value = newValue;
            }
            public string Name
            {
                get { return _name; }
            }
            public string Value
            {
                get { return _value; }
            }
        }


        private string DateTimeDelta(string startDate, string endDate)
        {
            return DateTimeDelta(startDate, endDate, true);
        }

        /// <summary>
        /// Returns the end date as a fractional day count since 1899.12.30, shifted by the
        /// time-zone offset. The start date argument does not affect the result.
        /// </summary>
        private string DateTimeDelta(string startDate, string endDate, bool useUTCCorrection)
        {
            // always convert datetime to UTC
            useUTCCorrection = true;

            // The base date is fixed, so the day count is measured from 1899.12.30, not from
            // startDate.
            DateTime _startDate = DateTime.ParseExact("1899.12.30 00:00:00.000", "yyyy.MM.dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            DateTime _endDate = DateTime.ParseExact(endDate, "yyyy.MM.dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            DateTime _adjustEndDate;
            //Convert time to UTC
            if (useUTCCorrection)
            {
                // tzi is null until ConsolidateUpdates has run, so calling this earlier throws.
                _adjustEndDate = tzi.TZI.FromUniversalTime(_endDate, useDaylightSaving);
            }
            else
            {
                _adjustEndDate = _endDate;
            }
            TimeSpan span1 = _endDate - _startDate;
            TimeSpan span2 = _adjustEndDate - _endDate;

            // Subtracts the offset added by FromUniversalTime. For example, end 1899.12.31 12:00
            // with a +1 hour adjustment gives 1.5 - 0.041666… = 1.458333… days.
            double delta = span1.TotalDays - span2.TotalDays;

            // Uses en-US formatting so the separator is always "."; a whole number such as 2
            // becomes "2", and the check below turns it into "2.0".
            string result = delta.ToString(nfi);

            if (result.IndexOf(".", 0) < 0)
            {
                result = result + ".0";
            }
            return result;
        }

        /// <summary>
        /// Appends one CIM instance per action row to `_b`: ID first, then key fields, then changed
        /// fields, then export-only fields. It also reloads the time-zone settings on every call.
        /// </summary>
        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Daylight saving is on only when the option is exactly "1".
            this.useDaylightSaving = this.sd.GetConnectionOption("DaylightSaving") == "1";
            this.index = this.sd.GetConnectionOption("Timezone");
            // An empty Timezone option falls back to the machine's current time-zone index; any
            // other value must be an integer or the conversion throws.
            if (index == "")
            {
                this.index = TimeZoneInformation.CurrentTimeZone.Index.ToString();
            }

            this.tzi = new TimeZoneItem(TimeZoneInformation.FromIndex(Convert.ToInt32(index)));

            // The mapping is fetched once per call. This also loads `_sd`, which getEmptyValue
            // reads directly.
            SDMapping mapping = this.sd.GetSDMappings().FindSDMapping(this._mappings.Target);
            for (int row = 0; row < actions.Count; row++)
            {
                Pivot pivot = actions[row];
                StringBuilder sb = new StringBuilder();
                StringBuilder keysb = new StringBuilder();

                // Key fields go to keysb and other fields to sb, so keys always appear before
                // other properties within an instance.
                bool valueChanged = false;
                ArrayList exportOnly = new ArrayList();

                for (int j = 0; j < this.MappingLinks.Count; j++)
                {
                    MappingLinkEntity link = this.MappingLinks[j];
                    // Display-only links are never exported.
                    if (link.DisplayOnly == true)
                        continue;

                    valueChanged = false;
                    // An insert writes every non-display field, including empty ones, while an
                    // update writes only the columns the pivot marks as changed.
                    if (modification == ModificationType.Insert)
                    {
                        // if insert, always add a value, even if it's empty
                        valueChanged = true;
                    }
                    else
                    {
                        valueChanged = pivot.GetChanged(j);
                        // Export-only links are queued only for updates; on inserts they are
                        // written in the loop like any other field.
                        if (link.ExportOnly == true)
                        {
                            // this field is the export only field and should not be treated as normal fields
                            ExportOnlyItem exportOnlyItem = new ExportOnlyItem(link, j);
                            exportOnly.Add(exportOnlyItem);
                        }
                    }
                    // Maps the link's target column back to its ServiceDesk field through the
                    // external name.
                    SDMappingField field = mapping.GetSDMappingFields().FindSDMappingFieldByExternalName(link.TargetColumn);
                    // Key fields are written whether or not they changed, so every instance can be
                    // matched by the importer.
                    if (link.IsKey)
                    {
                        // keyfields still have to be inserted, updates to key fields are possible
                        // if it's a date field, calculate diff in days
                        if (field.AttributeType == "17" || field.AttributeType == "25")
                        {
                            AddDateTime(keysb, field, pivot.OldValues[j], pivot.NewValues[j]);
                        }
                        else
                        {
                            keysb.Append(insertInstanceInXml(field, pivot.NewValues[j]));
                        }
                    }
                    else if (valueChanged)
                    {
                        // The value is read before the quote doubling below, so the XML gets the
                        // original text while the pivot keeps the doubled quotes (O'Neil becomes
                        // O''Neil in the pivot only).
                        string xmlValue = pivot.NewValues[j];
                        if (modification == ModificationType.Insert)
                        {
                            pivot.NewValues[j] = pivot.NewValues[j].Replace("'", "''");
                        }
                        // if it's a date field, calculate diff in days
                        if (field.AttributeType == "17" || field.AttributeType == "25")
                        {
                            // Date fields are written as day counts from AddDateTime, not as raw
                            // text.
                            AddDateTime(sb, field, pivot.OldValues[j], xmlValue);
                        }
                        else
                        {
                            sb.Append(insertInstanceInXml(field, xmlValue));
                        }
                    }
                }

                // retrieve the export only items and handle them
                foreach (ExportOnlyItem exportOnlyItem in exportOnly)
                {
                    // Export-only values are appended with their new value after the regular
                    // fields, whether or not they changed.
                    SDMappingField field = mapping.GetSDMappingFields().FindSDMappingFieldByExternalName(exportOnlyItem.MappingLinkEntityItem.TargetColumn);
                    sb.Append(insertInstanceInXml(field, pivot.NewValues[exportOnlyItem.IndexOfItem]));
                }

                //Insert the start instance tag.  Use a counter to insure key uniqueness
                _b.Append(insertStartInstance(processedCounter.ToString()));

                //Insert the key properties
                _b.Append(keysb.ToString());

                //Insert the information from the pivot
                _b.Append(sb.ToString());

                //Insert an end marker
                _b.Append(insertEndInstance());

                // processedCounter is reset only by StartConsolidate, so IDs keep rising across
                // calls: two calls with 3 and 2 rows produce IDs 0 to 4.
                progressEntry.AddAmount(1);
                processedCounter++;
            }
        }

        private void AddDateTime(StringBuilder sb, SDMappingField field, string oldValue, string newValue)
        {
            // An empty new value stays empty, and insertInstanceInXml then substitutes the
            // NullText option; otherwise the value becomes a day count.
            string newvalue = string.IsNullOrEmpty(newValue) ? "" : DateTimeDelta(DeNull(oldValue), DeNull(newValue), true);
            sb.Append(insertInstanceInXml(field, newvalue));
        }

        public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Inserts and updates share one code path; the modification type decides whether every
            // field or only changed fields are written.
            ConsolidateUpdates(modification, actions, consolidationType, progressEntry);
        }

        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // Currently not implemented for servicedesk
        }

        /// <summary>
        /// Returns null for both TargetTask and TargetPrimaryKeys.
        /// </summary>
        public TaskEntity TargetTask
        {
            get { return null; }
        }

        public Hashtable TargetPrimaryKeys
        {
            get { return null; }
        }

        #region Methods regarding the generation of the CIM XML
        // These methods insert different parts of the CIM-XML

        private string insertStartInstance(string ID)
        {
            StringBuilder sb = new StringBuilder();
            // Every instance uses the class name of the current mapping, followed by an "ID"
            // property holding the given counter value.
            sb.AppendFormat(CIMInstance, this.sd.GetSDMappings().FindSDMapping(this._mappings.Target).MappingClassName);

            // Insert the key
            sb.AppendFormat(CIMProperty, "ID", ID);
            return sb.ToString();
        }

        private string insertInstanceInXml(SDMappingField field, string colValue)
        {
            string Key = field.XmlField;
            // The icm_rowid field, matched case-insensitively, is never exported and yields an
            // empty string.
            if (Key.ToLower() != "icm_rowid")
            {
                // After escaping, each CRLF becomes a character reference, so line breaks survive
                // inside the VALUE element.
                string Value = FixXML(colValue).Replace("\r\n", "&#13;&#10;").Replace("\n\r", "&#13;&#10;");
                // An empty value is replaced by the data source's NullText option, for example so
                // the importer can tell a cleared field from an absent one.
                if (Value == string.Empty)
                    Value = this.getEmptyValue();
                return string.Format(CIMProperty, Key, Value);
            }
            else
                return "";
        }

        private string getEmptyValue()
        {
            // Reads `_sd` directly, so the `sd` property must already have loaded it.
            return this._sd.GetConnectionOption("NullText");
        }

        private string insertEndInstance()
        {
            return string.Format(CIMEndInstance);
        }

        /// <summary>
        /// Escapes the five XML special characters and normalizes line feeds to CRLF.
        /// </summary>
        public static string FixXML(string str)
        {
            // "&" is replaced first so the entities added below are not escaped again; "a<b"
            // becomes "a&lt;b", not "a&amp;lt;b".
            string newStr = str.Replace("&", "&amp;");
            newStr = newStr.Replace("<", "&lt;");
            newStr = newStr.Replace(">", "&gt;");
            newStr = newStr.Replace("\"", "&quot;");
            newStr = newStr.Replace("'", "&apos;");
            // Turns bare LF into CRLF, and the next line repairs existing CRLF that became CR CR
            // LF: "x\r\ny\nz" ends as "x\r\ny\r\nz".
            newStr = newStr.Replace("\n", "\r\n");
            newStr = newStr.Replace("\r\r\n", "\r\n");
            return newStr;
        }
        #endregion Methods regarding the generation of the CIM XML

        /// <summary>
        /// Creates a new sql table with the data from the datasource.
        /// And add this data in the certain target.
        /// </summary>
        /// <param name="targetFilter">The where expression</param>
        /// <param name="isServerFilter">True if the targetfilter is a sql expression.</param>

        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            // Create a new sql table with the data from the datasource
            // The table will contain all the columns of the mapping in the current solution.
            SDMapping mapping = this.sd.GetSDMappings().FindSDMapping(this._mappings.Target);
            ArrayList arrayList = new ArrayList();
            foreach (SDMappingField field in mapping.GetSDMappingFields())
            {
                // Records a default for each referenced entity; when several fields refer to the
                // same entity, the first one found wins.
                if (field.ReferToAtrOid != null && !this.sd.AlteredDefaultValues.ContainsKey(field.ReferToEntOid))
                {
                    this.sd.AlteredDefaultValues.Add(field.ReferToEntOid, field.ReferToAtrOid);
                }

                arrayList.Add(field.OID);
            }

            // Builds the query from the mapping's entity and the OIDs of all its fields.
            Query q = this.sd.CollectQuery(mapping.ENT_OID, arrayList);

            // And store this datatable in a sqltable by using an import.
            // Import the new created table into a new sql table.

            // Ready to fix the XML colum names for the columns of the query
            foreach (Field f in q.Select.Fields)
            {
                // Renames query columns to their XML field names so the imported table uses the
                // same column names as the CIM export.
                SDMappingField field = mapping.GetSDMappingFields().FindSDMappingField(f.Origin);
                if (field != null)
                {
                    f.Alias = field.XmlField;
                }
            }

            Imports import = new Imports(this.MainTask, this.the_context);
            // Table name pattern is IMPORTED_ + "SD_" + mapping target, e.g.
            // IMPORTED_SD_Incidents.
            string entityname = "IMPORTED_" + ConsolidationPrefix + this._mappings.Target;

            // A server-side filter is attached as the query's WHERE clause, so rows are filtered
            // before import.
            if (targetFilter != "" & isServerFilter)
            {
                CustomCondition conditie = new CustomCondition(q, targetFilter, new SourceField[0]);
                q.Where = new Where(q, conditie);
            }

            import.ImportSDMappingData(this.sd, q, entityname);

            // After the import the name carries the SQL builder prefix, and later steps use this
            // prefixed name.
            entityname = new CodeLibrary.SQLBuilder(null).PF + entityname;

            _sd.DependsOn.FindDSSource(entityname, null);

            ConsolidationTaskEntity ct = this.MainTask.ConsolidationTask[0];
            // Defaults to true, so the UTC fix runs when GetSDOptions throws.
            bool tableContainDateTime = true;
            try
            {
                ct.GetSDOptions(out tableContainDateTime);
            }
            catch
            {
                // the option might not be set. When it's not set, assume the UTC correction must be done
            }
            if (tableContainDateTime)
            {
                _sd.FixTableForUTC(entityname);
            }

            // If targetfilter is still used but the filterclause could not be send to the webservice, do it afterwards
            if (targetFilter != "" && !isServerFilter)
            {
                // Deletes every row where the filter is not true. The CASE makes rows whose filter
                // evaluates to NULL count as non-matching, so they are deleted too.
                string sql = string.Format("DELETE [{0}{1}] WHERE NOT (case when ({2}) then 1 else 0 end) = 1", System.Prefix.Value, entityname, targetFilter);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sql, true);
            }
        }

        /// <summary>
        /// When no mappings are loaded the task comes from CT, which StartConsolidate or
        /// UnrelateEntities must have set.
        /// </summary>
        public override TaskEntity MainTask
        {
            get
            {
                if (this._mappings == null)
                {
                    return this.CT.Task;
                }
                return base.MainTask;
            }
        }

        private SDDataSource sd
        {
            get
            {
                DataSourceEntity dse = this.MainTask.DataSource;
                // Reloads the data source on first use or when the task's data source has a higher
                // change number than the cached copy.
                if (this._sd == null || this._sd.SequenceChangeNumber < dse.SequenceChangeNumber)
                {
                    try
                    {
                        this._sd = (SDDataSource)dse.GetDatasource();
                    }
                    catch
                    {
                        // Any failure from loading or casting is reported as a wrong data source
                        // type, hiding the original exception.
                        throw new Exception("Only datasources of the type servicedesk are allowed");
                    }
                    // Stamps the cached copy so the check above skips reloading until the source
                    // changes again.
                    this._sd.SequenceChangeNumber = dse.SequenceChangeNumber;
                }
                return this._sd;
            }
        }

        /// <summary>
        /// Writes the rows flagged for unrelation to a temporary text file and has a Java loader
        /// process them. The file is deleted afterwards in all cases.
        /// </summary>
        public void UnrelateEntities(string relationType, ConsolidationTaskEntity ct, string leftProperty, string rightProperty, string leftColumn, string rightColumn, string annotationColumn, DataTable table)
        {
            Audit auditObject = null;
            string execBatch = "java.exe";
            string batchDir = AppDomain.CurrentDomain.BaseDirectory;
            CT = ct;

            string server = this.sd.GetConnectionOption("Server");
            string user = this.sd.GetConnectionOption("User");
            string password = Encryption.DecryptAsHex(this.sd.GetConnectionOption("Password"));

            // The WebAPI option names the directory searched for the jar; it throws when no known
            // jar is there.
            string javaclassPath = getWebApiInfo(this.sd.GetConnectionOption("WebAPI"));

            // The file name depends on the solution ID, so concurrent runs for one solution would
            // share a file.
            string fileName = this.sd.GetConnectionOption("ImportDir") + "\\SD_EXECUTE_" + ct.Task.SolutionID + ".txt";
            // The loader class and its "load" command get the file path as the only argument.
            string parameters = string.Format(@"-cp ""{0}"" MainClass load ""{1}""", javaclassPath, fileName);

            try
            {
                // Auditing is optional; every later audit call checks auditObject for null.
                if (this.MainTask.AuditInd)
                {
                    auditObject = new Audit(103, AuditItemType.Relation, server + " / " + ct.Task.Solution.Name + " / " + ct.Task.Name);
                    auditObject.Start();
                }

                // The file layout is connection lines, then relation lines, then entity lines, and
                // finally a -1 terminator. It is written as ASCII, so non-ASCII characters are
                // lost.
                using (StreamWriter writer = new StreamWriter(fileName, false, System.Text.Encoding.ASCII))
                {
                    writer.WriteLine("{0}\r\n{1}\r\n{2}", server, user, password);
                    writer.WriteLine("{0}\r\n{1}\r\n{2}", relationType, leftProperty, rightProperty);

                    // With an annotation column, each pair is followed by its annotation line;
                    // without one, only the pair is written.
                    bool hasAnnotation = annotationColumn != null && annotationColumn != "";

                    foreach (DataRow exec in table.Rows)
                    {
                        // Only rows whose __Unrelate__ column is true are processed; a DBNull
                        // value there makes the cast throw.
                        if ((bool)exec["__Unrelate__"])
                        {
                            string leftentity = exec[leftColumn].ToString();
                            string rightentity = exec[rightColumn].ToString();
                            string annotation = null;
                            if (hasAnnotation)
                            {
                                annotation = exec[annotationColumn].ToString();
                                // Audit entries are added for every flagged row, including rows
                                // skipped below.
                                if (auditObject != null) auditObject.Add(leftentity, rightentity, annotation, 0);
                            }
                            else {
                                if (auditObject != null) auditObject.Add(leftentity, rightentity, "", 0);
                            }
                            // A pair is skipped when either side is empty.
                            if (leftentity != "" && rightentity != "")
                            {
                                // When annotations are used, a row with an empty annotation is
                                // skipped; without annotations, annotation is null and the pair is
                                // written.
                                if (annotation == null || annotation != "")
                                {
                                    writer.WriteLine(leftentity);
                                    writer.WriteLine(rightentity);
                                    if (annotation != null) writer.WriteLine(annotation);
                                }
                            }
                        }
                    }
                    // The -1 line marks the end of the entity list.
                    writer.WriteLine("-1");
                    writer.Flush();
                }

                string stdout = "";
                string stderr = "";
                try
                {
                    // Runs java.exe from the application's base directory with the built
                    // arguments.
                    Procedures.RunProg(execBatch, batchDir, string.Format(parameters), false, ref stdout, ref stderr, false);
                }
                catch
                {
                    // Marks the audit batch failed, then rethrows the original exception.
                    if (auditObject != null) auditObject.FailBatch();
                    throw;
                }
                finally
                {
                    // The audit batch is flushed and stopped whether or not the run succeeded.
                    if (auditObject != null)
                    {
                        auditObject.FlushAuditBatch();
                        auditObject.Stop();
                    }
                }
            }
            finally
            {
                // Delete file name after execution
                if (File.Exists(fileName))
                {
                    // Removes the file, which holds the decrypted password, even when writing or
                    // the run failed.
                    File.Delete(fileName);
                }
            }
        }
    }

    /// <summary>
    /// Immutable description of a relation type: its name, the entities on each side, whether it
    /// carries an annotation, and a caption.
    /// </summary>
    public class SDRelationType
    {
        private string _name;
        private string _leftEntity;
        private string _rightEntity;
        private bool _hasAnnotation;
        private string _caption;

        public SDRelationType(string name, string leftEntity, string rightEntity, bool hasAnnotation, string caption)
        {
            this._name = name;
            this._leftEntity = leftEntity;
            this._rightEntity = rightEntity;
            this._hasAnnotation = hasAnnotation;
            this._caption = caption;
        }

        public string Name
        { get { return this._name; } }

        public string LeftEntity
        { get { return this._leftEntity; } }

        public string RightEntity
        { get { return this._rightEntity; } }

        public bool HasAnnotation
        { get { return this._hasAnnotation; } }

        public string Caption
        { get { return this._caption; } }

        /// <summary>
        /// Returns the caption, not the name.
        /// </summary>
        public override string ToString()
        {
            return this._caption;
        }
    }
}
