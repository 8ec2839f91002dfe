/*
 * Exposes a TOPdesk data source whose tables come from a parsed translation structure, and whose
 * composite sources merge several entities into one union query. InitParser loads that structure
 * once per SequenceChangeNumber, and the source, field and SQL methods call it or rely on it
 * before reading the structure. GetFields lists each view's visible fields, adds an extra ID
 * column for fields that have a search mapping, and renames clashing names; for a composite it
 * merges the field names of its sub-entities. FormatSQL then builds one SELECT per sub-entity,
 * lines up the columns by name, can swap mapped keys for a left-joined text value, and wraps the
 * UNION ALL in an outer query that carries the original WHERE.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using System.Security.Cryptography;
using System.Text;
using System.Xml.Schema;

using System.Web.Services;

using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using qx;
using LORBEFEN;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace LORBEFEN.Datasource
{
    [qx.license.ModuleRequireLicenseAttribute(qx.license.ModuleType.AGILE_POINT, qx.license.LicenseType.FULL)]
    [DSCatalogInfo("TOPdesk2", "Application - TOPdesk 2", typeof(TOPdesk2), typeof(LORBEFEN.Processing.TOPdeskConsolidation), 76)]
    public class TOPdesk2 : TOPdesk
    {
        /// <summary>
        /// Marks the new option format in ParseOptions: the option string starts with this
        /// character, and it also separates one composite definition from the next.
        /// </summary>
        public const char sourceSep = '\x01';
        /// <summary>
        /// Inside one composite definition, separates the composite's name from each of its entity
        /// names.
        /// </summary>
        public const char elementsSep = '\x02';

        /// <summary>
        /// Both file names are handed to the translation parser in GetXmlMappings, which resolves
        /// them against the data source.
        /// </summary>
        private const string xmlMappingName = "xmlimport_mapping.xml";
        private const string fieldDependencies = "FieldDependencies.txt";

        /// <summary>
        /// Cache for GetXmlMappings; it is rebuilt while it is null or while seq differs from
        /// SequenceChangeNumber.
        /// </summary>
        private List<LORBEFEN.Datasource.TOPdeskClasses.TDXmlEntityMapping> _xmlMappings = null;
        /// <summary>
        /// Cache for GetXmlFields, keyed by schema name; it uses the same rebuild rule as
        /// _xmlMappings.
        /// </summary>
        private Dictionary<string, List<Tuple<string, string>>> _xmlFields = null;

        /// <summary>
        /// Parsed view and field structure, filled only by InitParser; GetFields and GetSources
        /// read ViewsDict from it.
        /// </summary>
        private LORBEFEN.Datasource.TOPdeskClasses.Structure structure = null;
        private int seq = -2; // Make sure it is different the first call to InitParser

        // -- Public methods

        public List<LORBEFEN.Datasource.TOPdeskClasses.TDXmlEntityMapping> GetXmlMappings()
        {
            // seq only moves forward inside InitParser, so until InitParser runs after a sequence
            // change, each call here parses the mapping files again.
            if (_xmlMappings == null || seq != SequenceChangeNumber)
            {
                var parser = new LORBEFEN.Datasource.TOPdeskClasses.TDTranslationParser(DataSourceEntity.Name);
                _xmlMappings = parser.GetXmlMappings(xmlMappingName, fieldDependencies);
            }
            return _xmlMappings;
        }

        public Dictionary<string, List<Tuple<string, string>>> GetXmlFields()
        {
            if (_xmlFields == null || seq != SequenceChangeNumber)
            {
                _xmlFields = new Dictionary<string, List<Tuple<string, string>>>();
                // A schema name that appears in several mappings is queried only once, because
                // later repeats find it already in the dictionary.
                foreach (var map in GetXmlMappings())
                {
                    if (!_xmlFields.ContainsKey(map.SchemaName))
                    {
                        {
                            try
                            {
                                // A failing schema is swallowed and left out, so the dictionary
                                // can hold fewer schemas than there are mappings.
                                var parser = new LORBEFEN.Datasource.TOPdeskClasses.TDTranslationParser(DataSourceEntity.Name);
                                var fields = parser.ObjectFields(map.SchemaName);
                                _xmlFields.Add(map.SchemaName, fields);
                            }
                            catch { } // Skip entities whose metadata cannot be obtained
                        }
                    }
                }
            }
            return _xmlFields;
        }

        /// <summary>
        /// Returns an empty list for null or empty options, and for the old format that does not
        /// start with sourceSep.
        /// </summary>
        public List<CompositeSource> ParseOptions(string options, string owner = null, Catalog cat = null)
        {
            var result = new List<CompositeSource>();
            if (string.IsNullOrEmpty(options))
            {
                return result; // nothing
            }

            if (options[0] == sourceSep) // New version
            {
                options = options.Substring(1);
                // Example: sourceSep+"Comp"+elementsSep+"A"+elementsSep+"B"+sourceSep+"X" yields
                // composite "Comp" with entities A and B, and composite "X" with no entities.
                // RemoveEmptyEntries drops empty parts, so subEntities[0] always exists.
                var subParts = options.Split(new char[] { sourceSep }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var subPart in subParts)
                {
                    var subEntities = subPart.Split(elementsSep);
                    var cs = new CompositeSource(subEntities[0], owner, cat);
                    cs.Entities = new List<string>();
                    for (int i = 1; i < subEntities.Length; i++)
                    {
                        cs.Entities.Add(subEntities[i]);
                    }
                    result.Add(cs);
                }
            }
            else
            {
                // Old version. We can ignore it
            }
            return result;
        }
        public override bool HasConsolidation { get { return false; } }

        // -- DatasourceBase overrides --
        public override Fields GetFields(DSSource source)
        {
            // Loads the structure before use. A non-composite source is looked up by Caption in
            // ViewsDict, and the indexer throws if the caption is not a view name.
            InitParser();
            var cs = source as CompositeSource;
            if (cs == null)
            {
                // The mapping is matched on Name, while the view is matched on Caption.
                var entityMap = GetXmlMappings().FirstOrDefault(x => x.InternalName == source.Name);
                var fields = structure.ViewsDict[source.Caption].FieldsDict;
                Fields fs = new Fields();
                foreach (var key in fields.Keys)
                {
                    if (!key.StartsWith("ref_")) // skip the hidden fields used for references
                    {
                        var destField = fields[key];
                        // The visible field name is the friendly name, and CustomID keeps the
                        // structure key, which FormatSQL later uses as the physical column.
                        var dsf = new DSField(destField.FriendlyName);
                        dsf.CustomID = key;
                        fs.Add(dsf);

                        if (entityMap != null)
                        {
                            var fieldMap = entityMap.Fields.FirstOrDefault(x => x.FieldName == key);
                            // A field with a Searchfield gets a second column whose CustomID
                            // carries the "id|" prefix. FormatSQL strips the prefix and selects
                            // the raw key, not the joined text.
                            if (fieldMap != null && !string.IsNullOrEmpty(fieldMap.Searchfield))
                            {
                                dsf = new DSField(destField.FriendlyName + " ID");
                                dsf.CustomID = "id|" + key; // we store the normal key in CustomID because we will need it later.
                                fs.Add(dsf);
                            }

                        }
                    }
                }

                // Rename duplicated columns
                var dups = fs.GroupBy(x => x.Name, y => y).Where(x => x.Count() > 1).ToList();
                // Example: two fields named "Status" with CustomIDs "status" and "statusid". The
                // first matches, because "status" equals the lowercased name, so it keeps its
                // name; the other becomes "Status_statusid". When nothing matches, every member of
                // the group is renamed.
                foreach (var dup in dups)
                {
                    var list = dup.ToList();
                    var autoMapped = list.FirstOrDefault(x => 
                        (x.Name.ToLower() + "id") == x.CustomID || x.Name.ToLower() == x.CustomID // Yikes against name without prefix.
                    );
                    if (autoMapped != null)
                        list.Remove(autoMapped); // keep the original field name, delete from the list of fields to amend.

                    list.ForEach(x => x.Name = x.Name + "_" + x.CustomID);
                }
                return fs;
            }
            else
            {
                // The entity column is a made-up column that names which sub-entity each row came
                // from. It defaults to "Entity" and is always part of a composite's fields.
                var entityColName = GetConnectionOption("EntityColName");
                if (string.IsNullOrEmpty(entityColName)) entityColName = "Entity";
                HashSet<string> hsFields = new HashSet<string>();
                hsFields.Add(entityColName);
                // Each sub-entity is resolved and its field names are merged through the HashSet.
                // A name shared by several entities shows up once, and the list is sorted so the
                // result does not depend on entity order.
                foreach (var e in cs.Entities)
                {
                    var dsSource = FindDSSource(e);
                    GetFields(dsSource).ForEach(x => hsFields.Add(x.Name));
                }
                var fs = new Fields();
                fs.AddRange(hsFields.Select(x => new DSField(x)));
                fs.Sort();
                return fs;
            }
        }

        public override Sources GetSources(string sourceGroup)
        {
            InitParser();
            Sources sources = new Sources();
            var views = structure.ViewsDict;
            var defaultOwner = GetConnectionOption("DefaultOwner");
            // Any group other than "Entities" or "Composite" returns an empty collection.
            if (sourceGroup == "Entities")
            {
                foreach (var v in views.Keys)
                {
                    sources.Add(new DSSource(v, defaultOwner, new Catalog(this)));
                }
            }
            else if (sourceGroup == "Composite")
            {
                // Composite sources are defined entirely by the data source's Options string, not
                // by the parsed structure.
                var compSources = ParseOptions(this.DataSourceEntity.Options, defaultOwner, new Catalog(this));
                foreach (var cs in compSources)
                {
                    sources.Add(cs);
                }
            }
            return sources;
        }

        public override Sources GetSources(string sourceGroup, string owner)
        {
            // The owner is ignored; every source gets the DefaultOwner option.
            return GetSources(sourceGroup);
        }
        public override string[] SourceGroups
        {
            get
            {
                // Reading the groups also triggers InitParser, so the structure is loaded before
                // the caller lists sources.
                InitParser();
                return new string[] { "Entities", "Composite" };
            }
        }

        /// <summary>
        /// Formats the given query and sends back the equivalent SQL string
        /// </summary>
        /// <returns></returns>
        public override String FormatSQL(Query query, LORBEFEN.CodeLibrary.SQLBuilder.FormatContext ctx = null)
        {
            // Always uses the consolidation path, so mapped reference fields are turned into left
            // joins here as well.
            return FormatSQL(query, true);
        }

        /// <summary>
        /// Used by the consolidation job. We want to generate the union insert even if field order differs
        /// </summary>
        /// <returns></returns>
        internal String FormatSQL(Query query, bool isConsolidationTarget)
        {
            // This method allows the user to set up different fields for different entity types
            // It also allows to include FK text values instead of just the ID, besides showing those columns in case these have
            // a different type and thus, cannot be mixed in the same field.
            // In this method, we need to get the entityColName (from where we show the subentity name) and xmlMappings to find and configure these contained PK/FK to show.

            var defaultOwner = this.GetConnectionOption("DefaultOwner");
            var entityColName = this.GetConnectionOption("EntityColName");
            if (string.IsNullOrEmpty(entityColName)) entityColName = "Entity";


            // From this point forwards, the logic is similar to Composite Source implemented in DatasourceSql.
            // We don't reuse it because the tool that uses the DS doesn't parse the generic SQL and generated a modified version through API, making some assumptions instead.
            var targetSource = FindDSSource(query.From.Name, defaultOwner);
            // With the flag false, xmlMap stays null and every field is selected directly by its
            // CustomID.
            var xmlMap = isConsolidationTarget ? GetXmlMappings() : null; // Not used for plain queries
            var compSource = targetSource as CompositeSource;
            // A plain source is treated as a composite with a single entity, so both cases share
            // the union builder below.
            List<String> subEntities = compSource != null ? compSource.Entities: new List<string>() { targetSource.Name } ;

            var unions = new System.Text.StringBuilder("SELECT * FROM (\r\n");
            var cols = query.Fields;

            var firstPass = true;
            foreach (var subSourceName in subEntities)
            {
                var subSource = FindDSSource(subSourceName);
                var subFields = GetFields(subSource);

                var newQuery = new Query();
                newQuery.From = new From(newQuery, new Table(newQuery, subSourceName, query.From.Owner));
                newQuery.Select = new Select(newQuery);
                var xmlMappings = xmlMap?.FirstOrDefault(x => x.InternalName == subSourceName); // Used only for the insert
                foreach (var col in cols)
                {
                    // The entity column gets a literal holding the sub-entity name.
                    if (col.Column == entityColName) // The fake field
                    {
                        var value = new LiteralField(newQuery, subSourceName);
                        newQuery.Select.Fields.Add(value);
                        // Only the first SELECT gets aliases. UNION ALL takes its column names
                        // from that branch, and later branches line up by position, so each branch
                        // must emit the columns in query.Fields order.
                        if (firstPass) value.Alias = entityColName;
                    }
                    else
                    {
                        FieldBase field = null;
                        var subField = subFields.FirstOrDefault(x => x.Name == col.Column);
                        if (subField != null)
                        {
                            var isIdOrigin = subField.CustomID.StartsWith("id|");
                            // Fields from the "id|" ID column skip the join, so they return the
                            // raw key; text fields with a full mapping get the joined result
                            // value.
                            if (xmlMappings != null && !isIdOrigin)
                            {
                                field = CreateRefJoin(query, newQuery, xmlMappings, subField);
                            }
                            if (field == null)
                            {
                                if (isIdOrigin) // For ids
                                    field = new Field(newQuery, newQuery.From, subField.CustomID.Substring(3));
                                else
                                    field = new Field(newQuery, newQuery.From, subField.CustomID);
                            }
                        }
                        else
                        {
                            // A column the sub-entity lacks is filled with a literal, which keeps
                            // every branch the same width for the union.
                            field = new LiteralField(newQuery, null);
                        }
                        if (firstPass) field.Alias = col.Column;
                        newQuery.Select.Fields.Add(field);
                    }
                }
                firstPass = false; //From now on, we don't want to add aliases

                var sql = newQuery.ToString(LocalizedSQL);
                unions.AppendFormat("{0}{1}", sql, "\r\nUNION ALL\r\n");
            }
            // Cuts off the separator added after the last branch.
            unions.Length -= "\r\nUNION ALL\r\n".Length; // Remove latest union
            // The union is wrapped as derived table a0, so the WHERE below filters on the aliased
            // output columns rather than on each branch.
            unions.Append("\r\n) a0 ");

            if (query.Where != null)
            {
                // LQ is set before the WHERE is rendered so it is produced with this source's
                // localized SQL.
                query.LQ = this.LocalizedSQL;
                unions.Append(query.Where.ToString());
            }
            return unions.ToString();
        }

        /// <summary>
        /// Returns null when the field has no mapping or lacks either Searchfield or Resultfield;
        /// the caller then falls back to a plain column.
        /// </summary>
        private static FieldBase CreateRefJoin(Query query, Query newQuery, LORBEFEN.Datasource.TOPdeskClasses.TDXmlEntityMapping xmlMap, DSField subField)
        {
            FieldBase field = null;
            var fieldMap = xmlMap.Fields.FirstOrDefault(x => x.FieldName == subField.CustomID);
            if (fieldMap != null && !string.IsNullOrEmpty(fieldMap.Searchfield) && !string.IsNullOrEmpty(fieldMap.Resultfield))
            {
                // Both settings are split as "table.column", and each needs at least one dot or
                // the [1] index throws. Example: Searchfield "person.name", Resultfield
                // "person.unid" gives LEFT JOIN person ON source.key = person.unid, selecting
                // person.name.
                var searchFieldParts = fieldMap.Searchfield.Split('.');
                var resultFieldParts = fieldMap.Resultfield.Split('.');
                var tbl = new Table(newQuery, searchFieldParts[0], query.From.Owner);
                var join = new Join(newQuery, newQuery.From, JoinType.Left, tbl);
                var f = new Field(newQuery, newQuery.From, subField.CustomID);
                var ff = new Field(newQuery, join, resultFieldParts[1]);
                join.JoinCondition = new Condition(newQuery, f, Operator.Equals, ff);
                field = new Field(newQuery, join, searchFieldParts[1]);
            }
            return field;
        }

        public override string GetPhysicalFieldName(SourceItemEntity sourceItem)
        {
            return sourceItem.Name;
        }
       
        // -- Private methods --
        private void InitParser()
        {
            // Parses again only when SequenceChangeNumber has moved since the last successful
            // parse. If Parse throws, seq is left unchanged and the next call tries again.
            if (this.SequenceChangeNumber == seq) return;

            // Uses TempName when there is no DataSourceEntity yet.
            var parser = new LORBEFEN.Datasource.TOPdeskClasses.TDTranslationParser(DataSourceEntity != null ? DataSourceEntity.Name : TempName);
            var lang = GetConnectionOption("Lang");
            DependsOn = DependsOn;
            this.structure = parser.Parse(lang, DependsOn);
            this.seq = this.SequenceChangeNumber;
        }

    }
}
