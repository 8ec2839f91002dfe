/*
 * Reads TOPdesk configuration, mapping and resource files from a base folder picked by the
 * datasource name, and turns them into lookup data. Parse builds the view and field structure from
 * a JSON entry inside a jar and drops views and fields marked removed. It then gathers custom
 * names from a second jar and from the database settings table, and combines them with
 * tasresources properties to give each field a friendly name. GetXmlMappings joins an XML mapping
 * file with a dependency text file into entity and field mappings. The other readers return comma
 * or '=' separated settings, and relative file names resolve against GetBaseFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using LORBEFEN.Datasource.Connector;
using System.Data;

namespace LORBEFEN.Datasource.TOPdeskClasses
{
    public class TDTranslationParser
    {
        /// <summary>
        /// Optional subfolder name; GetBaseFolder uses it when a folder of that name exists beside
        /// the assembly and otherwise falls back to TOPdesk.
        /// </summary>
        private string dataSourceName;
        /// <summary>
        /// Placeholder markers for ProcessParams: '%key%' reads a resource key, while
        /// '$&lt;key&gt;$' is rewritten to the two control characters below, so each delimiter is a
        /// single char that IndexOfAny can find.
        /// </summary>
        private const char lookup = '%';
        private const char dbLookupStart = '\x1';
        private const char dbLookupEnd = '\x2';

        public TDTranslationParser(string dataSourceName)
        {
            this.dataSourceName = dataSourceName;
        }

        /// <summary>
        /// Reading stops at the first line that does not split into exactly three comma parts, a
        /// blank line included, so later lines are ignored.
        /// </summary>
        public List<Tuple<string, string, string>> GetExternalLinks(string specFilename, string genFilename)
        {
            string[] lines = GetLines(ref specFilename, ref genFilename);
            List<Tuple<string, string, string>> list = new List<Tuple<string, string, string>>();
            foreach (var line in lines)
            {
                var s = line.Split(',');
                if (s.Length != 3)
                    break;
                list.Add(new Tuple<string, string, string>(s[0], s[1], s[2]));
            }
            return list;
        }

        /// <summary>
        /// Blank lines are skipped, but the first line without exactly one '=' ends reading; keys
        /// are lowercased and a repeated key keeps its last value.
        /// </summary>
        public Dictionary<string, string> GetXmlConsolidationSettings(string specFilename, string genFilename)
        {
            string[] lines = GetLines(ref specFilename, ref genFilename);
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var line in lines)
            {
                if (line.Trim() == "")
                    continue;
                string[] s = line.Split('=');
                if (s.Length != 2)
                    break;
                result[s[0].ToLower()] = s[1];
            }
            return result;
        }

        /// <summary>
        /// Prefers the spec file over the gen file and returns an empty array when neither exists;
        /// the ref parameters come back as full paths.
        /// </summary>
        private string[] GetLines(ref string specFilename, ref string genFilename)
        {
            string[] result = null;
            string baseFolder = GetBaseFolder();
            specFilename = Path.Combine(baseFolder, specFilename);
            genFilename = Path.Combine(baseFolder, genFilename);
            if (File.Exists(specFilename))
                result = File.ReadAllLines(specFilename);
            else if (File.Exists(genFilename))
                result = File.ReadAllLines(genFilename);
            if (result == null)
                result = new string[0];
            return result;
        }

        /// <summary>
        /// Rooted paths are used as given and others are resolved under the base folder.
        /// </summary>
        public List<Tuple<string, string>> ObjectFields(string file)
        {
            List<Tuple<string, string>> result = new List<Tuple<string, string>>();
            string f;
            if (Path.IsPathRooted(file))
                f = file;
            else
                f = Path.Combine(GetBaseFolder(), file);
            
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(f);

            var nsmgr = new XmlNamespaceManager(xDoc.NameTable);
            nsmgr.AddNamespace("x", "http://www.w3.org/2001/XMLSchema");
            // Matches elements two complexType levels below a top-level element of an XML Schema
            // and returns their name and type pairs; each match is expected to carry both
            // attributes.
            var nodes = xDoc.SelectNodes("//x:element/x:complexType/x:sequence/x:element/x:complexType/x:sequence/x:element", nsmgr);
            foreach (XmlNode node in nodes)
            {
                Tuple<string, string> tuple = new Tuple<string, string>(node.Attributes["name"].Value, node.Attributes["type"].Value);
                result.Add(tuple);
            }

            return result;
        }

        /// <summary>
        /// Builds one entity mapping per &lt;mapping&gt; node that has a destinationtable and a
        /// slash-separated mapping tag, attaching field mappings and their dependency lists.
        /// </summary>
        public List<TDXmlEntityMapping> GetXmlMappings(string mappingFilename, string depFilename)
        {
            string[] depLines = null;

            if (!Path.IsPathRooted(depFilename))
                depFilename = Path.Combine(GetBaseFolder(), depFilename);
            if (File.Exists(depFilename))
                depLines = File.ReadAllLines(depFilename);

            if (depLines == null)
                depLines = new string[0];
            // Comment lines starting with '#' and blank lines are removed before prefix matching.
            depLines = depLines.Where(x => !x.StartsWith("#") && !string.IsNullOrWhiteSpace(x)).ToArray();

            List<TDXmlEntityMapping> entMaps = new List<TDXmlEntityMapping>();

            if (!Path.IsPathRooted(mappingFilename))
                mappingFilename = Path.Combine(GetBaseFolder(), mappingFilename);
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(mappingFilename);
            
            foreach (XmlNode mapNode in xDoc.SelectNodes("//mapping"))
            {
                var nodeValue = mapNode.SelectSingleNode(".//nodevalue");
                var destinationTable = mapNode.SelectSingleNode(".//destinationtable");
                var xsdschema = mapNode.SelectSingleNode(".//xsdschema");
                var mappingTag = mapNode.Attributes["mappingtag"];
                if (destinationTable == null)
                    continue;

                // The ?? binds to null only, so a missing mappingtag attribute yields
                // "objecten/object"; a tag without '/' skips the mapping entirely.
                string v = mappingTag != null ? mappingTag.InnerText : null ?? "objecten/object";
                // es wordt een directory structuur verwacht, maar in de huidige configuratie is er wel eens geen sprake van een directory structuur.
                if(!v.Contains('/')) continue;

                TDXmlEntityMapping entMap = new TDXmlEntityMapping();
                // For example, "objecten/object" gives the root path ["objecten", "object"].
                entMap.RootNames = v.Split('/');
                entMap.InternalName = destinationTable.InnerText;
                string v1 = xsdschema != null ? xsdschema.InnerText : null ?? "objecten.xsd";
                entMap.SchemaName = v1;
                // Falls back to the destination table name when no nodevalue element exists.
                entMap.MappingName = ((nodeValue ?? destinationTable).InnerText);
                string IdentStr = entMap.InternalName + ".";
                var fieldMaps = mapNode.SelectNodes(".//field");
                // Narrows dependency lines to this entity once, before the field loop tests each
                // field's prefix.
                var filteredDeps = depLines.Where(x => x.StartsWith(IdentStr));
                foreach (XmlNode fieldMap in fieldMaps)
                {
                    TDXmlFieldMapping fldMap = new TDXmlFieldMapping();
                    var sourceTags = fieldMap.SelectSingleNode(".//sourcetag");
                    // Every field node must contain sourcetag and destinationfield, since their
                    // InnerText is read without a null check.
                    fldMap.SourceTag = sourceTags.InnerText;
                    var destField = fieldMap.SelectSingleNode(".//destinationfield");
                    fldMap.FieldName = destField.InnerText;
                    var searchField = fieldMap.SelectSingleNode(".//searchfield");
                    if (searchField != null)
                        fldMap.Searchfield = searchField.InnerText;
                    var resultField = fieldMap.SelectSingleNode(".//resultfield");
                    if (resultField != null)
                        fldMap.Resultfield = resultField.InnerText;

                    // The trailing ':' keeps a field such as "status" from also matching
                    // "statusx".
                    string prefix = IdentStr + fldMap.FieldName + ":";
                    //OwnerGroupstoelichting.ownergroupid:thema,ownergroup,groepscan

                    string deps = filteredDeps.FirstOrDefault(x => x.StartsWith(prefix));
                    if (deps != null)
                    {
                        // Only the first matching line is used; commas and spaces both separate
                        // names. For example, "t.f:a, b" gives ["a", "b"].
                        string[] d = deps.Substring(prefix.Length).Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        fldMap.Dependencies.AddRange(d);
                    }


                    entMap.Fields.Add(fldMap);
                }
                entMaps.Add(entMap);
            }

            return entMaps;
        }

        /// <summary>
        /// Exactly one tas*.jar and one mangocards*.jar must exist in the base folder. Friendly
        /// names are then resolved in the given language, with "en" as the default.
        /// </summary>
        public Structure Parse(string lang, DatasourceBase datasource)
        {
            Structure structrue;
            string baseFolder = GetBaseFolder();
            using (ZipArchive archive = new ZipArchive(File.OpenRead(FindFile(baseFolder, "tas*.jar"))))
            {
                using (var stream = (archive.Entries.FirstOrDefault(x => x.Name == "structure.json")).Open())
                {
                    MemoryStream ms = new MemoryStream();
                    stream.CopyTo(ms);
                    ms.Position = 0;
                    using (var jsonReader = new JsonTextReader(new StreamReader(ms)))
                    {
                        var ser = JsonSerializer.Create();
                        structrue = ser.Deserialize<Structure>(jsonReader);
                    }
                }
            }
            
            // Walks backwards so RemoveAt does not shift entries that have not been visited yet;
            // any non-empty removed value drops the view or field.
            for(int viewNr = structrue.views.Count-1; viewNr >= 0; viewNr--)
            {
                var view = structrue.views[viewNr];
                if(!string.IsNullOrEmpty(view.removed))
                {
                    structrue.views.RemoveAt(viewNr);
                }
                else
                {
                    for(int fieldNr = view.fields.Count-1; fieldNr >=0;fieldNr--)
                    {
                        if (!string.IsNullOrEmpty((view.fields[fieldNr].removed)))
                        {
                            view.fields.RemoveAt(fieldNr);
                        }
                    }
                }
            }


            Dictionary<string, string> customData = new Dictionary<string, string>();
            byte[] uniBuf = new byte[2];
            using (ZipArchive archive = new ZipArchive(File.OpenRead(FindFile(baseFolder, "mangocards*.jar"))))
            {
                // Custom names from every adjustednames_ entry are collected first; settings rows
                // read later overwrite them.
                var customFiles = archive.Entries.Where(x => x.Name.StartsWith("adjustednames_"));
                foreach (var customFile in customFiles)
                {
                    using (var customStream = customFile.Open())
                    {
                        var reader = new StreamReader(customStream);
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            int pos = line.IndexOf("memo $customnames.");
                            if (pos != -1)
                            {
                                pos += "memo $".Length;
                                int pos2 = line.IndexOf("$", pos);
                                // The key runs from "customnames." up to the next '$'.
                                string name = line.Substring(pos, pos2 - pos);
                                pos = line.IndexOf("default ", pos2);
                                // Skips "default " plus one character, drops the last two
                                // characters of the line and unescapes \". For example, default
                                // "Abc"; yields Abc.
                                string value = line.Substring(pos + "default ".Length + 1, line.Length - pos - "default ".Length - 3).Replace("\\\"", "\"");
                                var pos3 = value.IndexOf("\\\\u");
                                while (pos3 != -1)
                                {
                                    if (value.Length < pos3 + 7)
                                        break;
                                    uniBuf[1] = Convert.ToByte(value.Substring(pos3 + 3, 2), 16);
                                    uniBuf[0] = Convert.ToByte(value.Substring(pos3 + 3 + 2, 2), 16);
                                    value = value.Remove(pos3, 7);
                                    string unichar = Encoding.Unicode.GetString(uniBuf);
                                    value = value.Insert(pos3, unichar);
                                    pos3 = value.IndexOf("\\\\u");
                                }
                                // Add throws if two adjustednames entries define the same key.
                                customData.Add(name, value);
                            }
                        }
                    }
                }
            }

            string sql;

            string org = datasource.GetConnectionOption("Initial Catalog");
            string owner = datasource.DefaultSearchOwner;
            var type = datasource.GetType().Name;
            // Picks the SQL dialect from the datasource class name alone.
            var isOracle = type.Contains("Oracle");
            if (isOracle)
            {
                sql = $@"select a0.""name"", a0.""type"", a0.""characters"", a0.""text"", a0.""integer"", a0.""date"" from {owner}.""settings"" a0 where a0.""name"" like 'customnames%'  or a0.""name"" like 'vv_%'";
            }
            else 
            {
                // Doubling ']' keeps the catalog and schema names inside their bracket quoting.
                string catalog = (org ?? "").Replace("]", "]]");
                string schema = (owner ?? "").Replace("]", "]]");
                sql = $@"select [name], [type], [characters], [text], [integer], [date] from [{catalog}].[{schema}].settings  where name like 'customnames%'  or name like 'vv_%'";
            }

            using (IDataReader rdr = datasource.ExecuteReader(sql))
            {
                while (rdr.Read())
                {
                    string name = rdr.GetString(0);
                    // Renames vv_ settings and strips dots and underscores, so the keys take the
                    // "vv"+table+field+"naam1" form looked up further down.
                    if (name.StartsWith("vv_"))
                    {
                        name = name.Replace("telefoon", "telefonie");
                        name = name.Replace("netwerk", "netwerkcomponent");
                        for(int i = 1; i <= 5; i++)
                            name = name.Replace("vrob" + i, "vrij" + i + "object");
                        name = name.Replace(".", "").Replace("_", "");
                    }

                    // Uses the first non-null of characters, text, integer and date, else an empty
                    // string.
                    string chars = rdr.IsDBNull(2) ? null : rdr.GetString(2);
                    string text = rdr.IsDBNull(3) ? null : rdr.GetString(3);
                    string integer = rdr.IsDBNull(4) ? null : rdr.GetValue(4).ToString();
                    string date = rdr.IsDBNull(5) ? null : rdr.GetDateTime(5).ToString("yyyy-MM-ddTHH:mm:ss.fff");
                    if (chars == null)
                        chars = text ?? integer ?? date ?? "";
                    string value = chars;
                    customData[name] = value;
                }
            }
            // Add throws if two views share a table name or two fields in one view share a field
            // name.
            structrue.ViewsDict = new Dictionary<string, StructureView>();
            structrue.views.ForEach(s =>
            {
                structrue.ViewsDict.Add(s.table, s);
                s.FieldsDict = new Dictionary<string, StructureField>();
                s.fields.ForEach(f => s.FieldsDict.Add(f.fieldname, f));
            });

            if (string.IsNullOrEmpty(lang))
                lang = "en";

            // English uses tasresources.properties, other languages add a suffix, e.g. "nl" gives
            // tasresources_nl.properties.
            string langMod;
            if (lang == "en")
                langMod = "";
            else
                langMod = "_" + lang;

            string path = Path.Combine(baseFolder, "tasresources" + langMod + ".properties");

            Dictionary<string, string> tasresDict = new Dictionary<string, string>();
            ReadTasProperties(path, tasresDict);

            // Read last, so override keys replace entries from the language file.
            ReadTasProperties(Path.Combine(baseFolder, "tasresources_overrides.txt"), tasresDict);


            int count = 0;
            structrue.views.ForEach(s =>
            {
                s.fields.ForEach(f =>
                {
                    string n;
                    string r = null;
                    // The budget holder and room fields take their language-specific custom name
                    // first, then the resource key with placeholders expanded, then the vv
                    // setting.
                    if (f.fieldname == "budgethouderid" && customData.ContainsKey("customnames.budgetholder_singular_" + lang))
                        r = customData["customnames.budgetholder_singular_" + lang];
                    else if (f.fieldname == "lokatieid" && customData.ContainsKey("customnames.room_singular_" + lang))
                        r = customData["customnames.room_singular_" + lang];
                    else if (tasresDict.TryGetValue(string.Format("{0}.field.{1}.name", s.table, f.fieldname), out n))
                        if (n.Contains('%') || n.Contains("$<"))
                            r = ProcessParams(n, tasresDict, customData, lang);
                        else
                            r = n;
                    else
                        customData.TryGetValue("vv" + s.table + f.fieldname + "naam1", out r);

                    // "NI", an empty string or an unresolved placeholder (null) all fall back to
                    // the raw field name.
                    if (r == "NI" || r == "")
                        r = null;
                    if (r == null)
                        r = f.fieldname;

                    var pos = r.IndexOf("\\u");
                    while (pos != -1)
                    {
                        if (r.Length < pos + 6)
                            break;
                        uniBuf[1] = Convert.ToByte(r.Substring(pos + 2, 2), 16);
                        uniBuf[0] = Convert.ToByte(r.Substring(pos + 2 + 2, 2), 16);
                        r = r.Remove(pos, 6);
                        string unichar = Encoding.Unicode.GetString(uniBuf);
                        r = r.Insert(pos, unichar);
                        pos = r.IndexOf("\\u");
                    }
                    f.FriendlyName = r;
                    count++;
                });
            });

            return structrue;
        }

        /// <summary>
        /// Throws when the pattern matches no file or more than one, so the chosen jar is never
        /// ambiguous.
        /// </summary>
        private string FindFile(string baseFolder, string fileFormat)
        {
            var files = Directory.GetFiles(baseFolder, fileFormat);
            if(files.Length == 0)
                throw new ApplicationException("No files found for pattern " + fileFormat + " in folder " + baseFolder);
            if(files.Length > 1)
                throw new ApplicationException("Multiple files found for pattern " + fileFormat + " in folder " + baseFolder);
            return files[0];
        }

        /// <summary>
        /// A missing file is ignored. Splitting at the first '=' lets values contain '=', lines
        /// without '=' are skipped, and later keys overwrite earlier ones.
        /// </summary>
        private static void ReadTasProperties(string path, Dictionary<string, string> dict)
        {
            if (!File.Exists(path)) return;
            var lines = File.ReadAllLines(path);
            foreach (var line1 in lines)
            {
                string line = line1.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                string[] l = line.Split(new char[] { '=' }, 2);
                if (l.Length == 1)
                    continue;

                string key = l[0].Trim();
                string val = l[1].Trim();
                dict[key] = val;
            }
        }

        /// <summary>
        /// When running from a DMETLService folder, looks one level up so the service and other
        /// hosts share the same data folders.
        /// </summary>
        private string GetBaseFolder()
        {
            string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if(assemblyFolder.EndsWith("DMETLService"))
                assemblyFolder = Path.GetFullPath(Path.Combine(assemblyFolder, ".."));
            if(!string.IsNullOrEmpty(dataSourceName))
            {
                string dspath = Path.Combine(assemblyFolder, dataSourceName);
                if (Directory.Exists(dspath))
                    return dspath;
            }
            return Path.Combine(assemblyFolder, "TOPdesk");
        }

        /// <summary>
        /// Expands %key% from tasresDict and $&lt;key&gt;$ from customData
        /// ("customnames.key_lang"), applying case modifiers and expanding nested values
        /// recursively. It returns null if any key is empty or unresolved, or if a closing marker
        /// is missing. With x="call", "Open %+x%" gives "Open Call".
        /// </summary>
        private string ProcessParams(string val, Dictionary<string, string> tasresDict, Dictionary<string, string> customData, string lang)
        {
            string res = "";
            val = val.Replace("$<", dbLookupStart.ToString()).Replace(">$", dbLookupEnd.ToString());

            int pos;
            // Callers pass only text holding a marker, so pos is non-negative here.
            pos = val.IndexOfAny(new[] { lookup, dbLookupStart });
            res += val.Substring(0, pos);
            while (true)
            {
                // Either closing character ends the key, whichever type opened it.
                int pos2 = val.IndexOfAny(new[] { lookup, dbLookupEnd }, pos + 1);
                if (pos2 == -1)
                    return null;
                bool tasresLookup = val[pos] == lookup;

                string lookupKey = val.Substring(pos + 1, pos2 - pos - 1);
                // "%%" emits a literal '%', while an empty "$<>$" fails the whole expansion.
                if (lookupKey == "")
                {
                    if (tasresLookup)
                        res += "%";
                    else
                        return null;
                }
                else
                {
                    var alterType = AlterTypes.None;
                    // '-' lowercases the first letter and '-*' all letters; '+' and '+*' do the
                    // same in upper case, and the prefix is stripped from the key.
                    if (lookupKey[0] == '-')
                        alterType = lookupKey[1] == '*' ? AlterTypes.AllLower : AlterTypes.FirstLower;
                    else if (lookupKey[0] == '+')
                        alterType = lookupKey[1] == '*' ? AlterTypes.AllUpper : AlterTypes.FirstUpper;
                    if (alterType != AlterTypes.None)
                        lookupKey = lookupKey.Substring(alterType == AlterTypes.AllLower || alterType == AlterTypes.AllUpper ? 2 : 1);

                    string val2;
                    if (tasresLookup)
                        tasresDict.TryGetValue(lookupKey, out val2);
                    else if (customData.TryGetValue("customnames." + lookupKey + "_" + lang, out val2))
                    {
                        // A custom name not at the start of the text is lowercased unless a
                        // modifier was given.
                        if (pos > 0 && alterType == AlterTypes.None)
                            val2 = val2.ToLower();
                    }
                    
                    if (val2 != null)
                    {
                        if (val2.Contains(lookup) || val2.Contains("$<"))
                            val2 = ProcessParams(val2, tasresDict, customData, lang);
                        if (val2 == null)
                            return null;
                        switch (alterType)
                        {
                            case AlterTypes.FirstLower:
                                val2 = val2[0].ToString().ToLower() + val2.Substring(1);
                                break;
                            case AlterTypes.FirstUpper:
                                val2 = val2[0].ToString().ToUpper() + val2.Substring(1);
                                break;
                            case AlterTypes.AllLower:
                                val2 = val2.ToLower();
                                break;
                            case AlterTypes.AllUpper:
                                val2 = val2.ToUpper();
                                break;
                        }

                        res += val2;

                    }
                    else
                        return null;
                }
                // Copies the literal text between this placeholder and the next, or the tail when
                // none is left.
                pos = val.IndexOfAny(new[] { lookup, dbLookupStart }, pos2 + 1);
                if (pos == -1)
                {
                    res += val.Substring(pos2 + 1);
                    break;
                }
                res += val.Substring(pos2 + 1, pos - pos2 - 1);
            }
            return res;
        }
    }
}
