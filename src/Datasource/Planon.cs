/*
 * Exposes a Planon database as a virtual data source. It reads the metadata tables to build source
 * groups, the sources in each group and their fields. It then rewrites queries written against
 * those logical sources into SQL on the real tables and hands them to DependsOn for formatting.
 * SourceGroups must load before internalGetSources reads _inventoryGroups, and GetFields expects
 * the cUnsupported group to be cached in _sources already. Results are cached per instance in
 * _sources, _fields, _inventoryGroups, _langCode and _codeNames, and Cleanup clears all of them
 * except _codeNames. A non-empty ADMIN connection option adds a BEHCODE filter through
 * CheckAddBehCode to the group queries and to every query FormatSQL returns.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Linq;

using System.Xml.XPath;

using qx.license;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using LORBEFEN.Processing;
using static LORBEFEN.CodeLibrary.SQLBuilder;

using SYVIVO.Common;

using F = System.IO.File;
using D = System.Data;
using TM = System.Timers.Timer;

using LORBEFEN.Webservices;
using System.Collections.Concurrent;
using LORBEFEN.Webservices.Planon;

namespace LORBEFEN.Datasource {
	[ModuleRequireLicenseAttribute(ModuleType.Dsplanon,LicenseType.Ds)]
	[DSCatalogInfo("Planon", "Application - Planon", typeof(Planon), typeof(LORBEFEN.Processing.PlanonConsolidation), 74)]
	public class Planon : VirtualDataSource
	{
        #region Constants
        /// <summary>
        /// Owner name that FixSupplier passes to FindDSSource when it resolves a logical table name
        /// to its PlanonSource.
        /// </summary>
        public const string cPlanon = "Planon";

        /// <summary>
        /// Group that holds the supported entities and the synthetic object-space source.
        /// SourceGroups always lists it after the sorted inventory groups.
        /// </summary>
        public const string cEntities = "Entities";
        /// <summary>
        /// Group holding every business object that has a table name, minus the supported entities
        /// once the Entities group has been built. GetFields reads it to resolve reference fields
        /// even when the Unsupported option hides it from SourceGroups.
        /// </summary>
        public const string cUnsupported = "Unsupported entities";

        /// <summary>
        /// These four PNNAME values make up _supportedEntities, which decides which business
        /// objects move from the Unsupported group into Entities.
        /// </summary>
        public const string cSpace = "Space";
        public const string cProperty = "Property";
        public const string cAssignment = "InventoryLocationAssignment";
        public const string cPerson = "Person";
        /// <summary>
        /// CustomID of the synthetic source that joins objects to spaces. FormatSQL compares
        /// From.Origin against it to choose its object-space rewrite.
        /// </summary>
        public const string cObjectSpace = "__ObjectSpace__";
        /// <summary>
        /// PNNAME of the inventory business object. It is also the CustomID of every asset source,
        /// and FormatSQL uses it to add the category filter.
        /// </summary>
        public const string cPnNameInventory = "InventoryItem";
        /// <summary>
        /// Negative field IDs mark the synthetic object-space fields. FormatSQL switches on them to
        /// decide whether a column comes from the object table, the space table, or both combined.
        /// </summary>
        public const int cObjectFieldID = -2;
        public const int cSpaceFieldID = -3;
        public const int cObjectSpaceFieldID = -4;
        #endregion
        #region Init
        /// <summary>
        /// Group names returned by SourceGroups, rebuilt whenever _inventoryGroups is null.
        /// </summary>
        List<string> _groups = new List<string>();
        /// <summary>
        /// Sources per group name, filled lazily by GetSources.
        /// </summary>
        Dictionary<string, Sources> _sources = new Dictionary<string, Sources>();
        /// <summary>
        /// Fields per source instance. internalGetSources seeds the object-space source here, and
        /// GetFields fills it for the others.
        /// </summary>
        Dictionary<PlanonSource, Fields> _fields = new Dictionary<PlanonSource, Fields>();
        /// <summary>
        /// Inventory groups keyed by their display name "CODEGRP, NAAM". Null means the groups have
        /// not been loaded since the last Cleanup.
        /// </summary>
        Dictionary<string, PlanonInventoryGroup> _inventoryGroups;
        /// <summary>
        /// Keys of the form "BOName###Code" or "BOName###Name" for business objects that have such
        /// a field. Only the keys are used; every value is 0. The set is built once per instance.
        /// </summary>
        Dictionary<string, int> _codeNames;
        /// <summary>
        /// Entity names that internalGetSources moves from the Unsupported group into the Entities
        /// group.
        /// </summary>
        static HashSet<string> _supportedEntities;
        static Planon()
        {
            _supportedEntities = new HashSet<string>();
            _supportedEntities.Add(cSpace);
            _supportedEntities.Add(cProperty);
            _supportedEntities.Add(cAssignment);
            _supportedEntities.Add(cPerson);
        }
        public override bool HasConsolidation { get { return true; } }
        public override bool CanKeepSelectionOnRefresh { get { return true; } }
        /// <summary>
        /// Public way to drop the cached metadata so the next calls query the database again.
        /// </summary>
        public void Reset()
        {
            Cleanup();
        }
        /// <summary>
        /// _groups is not cleared here, but setting _inventoryGroups to null makes SourceGroups
        /// rebuild it on its next read. _codeNames survives.
        /// </summary>
        protected override void Cleanup()
        {
            _sources = new Dictionary<string, Sources>();
            _fields = new Dictionary<PlanonSource, Fields>();
            _inventoryGroups = null;
            _langCode = null;
            base.Cleanup();
        }
        #endregion
        #region Wizard
        /// <summary>
        /// Code/name pair that the wizard list methods below return.
        /// </summary>
        public class CodeNameEntry
        {
            public string Code { get; set; }
            public string Name { get; set; }
        }
        /// <summary>
        /// Returns every language definition row as code and description, in database order, since
        /// the query has no ORDER BY.
        /// </summary>
        public List<CodeNameEntry> GetLanguages()
        {
            Query query = new Query();
            new Select(query);
            List<FieldBase> fields = query.Select.Fields;
            Table languages = new Table(query, "PLN_LANGP5DEFINITION");
            query.From = new From(query, languages);
            fields.Add(new Field(query, query.From, "LANGUAGE_CODE", "Code"));
            fields.Add(new Field(query, query.From, "LANGUAGE_DESCRIPTION", "Name"));

            List<CodeNameEntry> entries = new List<CodeNameEntry>();

            using (IDataReader reader = ExecuteReader(query))
            {
                while (reader.Read())
                {
                    string code = reader.GetString(0);
                    string name = reader.GetString(1);
                    CodeNameEntry entry = new CodeNameEntry { Code = code, Name = name };
                    entries.Add(entry);
                }
            }

            return entries;
        }
        /// <summary>
        /// Returns the BEHCODE and description of each administration. These are the codes that
        /// CheckAddBehCode compares with the ADMIN connection option. This query itself is not
        /// filtered.
        /// </summary>
        public List<CodeNameEntry> GetAdministrations()
        {
            Query query = new Query();
            new Select(query);
            List<FieldBase> fields = query.Select.Fields;
            Table admin = new Table(query, "PLANBEH");
            query.From = new From(query, admin);
            fields.Add(new Field(query, query.From, "BEHCODE", "Code"));
            fields.Add(new Field(query, query.From, "OMSCHR", "Name"));

            List<CodeNameEntry> entries = new List<CodeNameEntry>();

            using (IDataReader reader = ExecuteReader(query))
            {
                while (reader.Read())
                {
                    string code = reader.GetString(0);
                    string name = reader.GetString(1);
                    CodeNameEntry entry = new CodeNameEntry { Code = code, Name = name };
                    entries.Add(entry);
                }
            }

            return entries;
        }
        /// <summary>
        /// Cached SYSCODE of the configured language. It is -1 when no language row matches, and
        /// null until the first lookup.
        /// </summary>
        int? _langCode = null;
        /// <summary>
        /// Looks up the SYSCODE of the language whose LANGUAGE_CODE equals the LANG option (default
        /// empty) and caches it, including a miss as -1. With -1 the translation joins in GetFields
        /// and internalGetSources match no row, so their captions fall back to the system names.
        /// </summary>
        public int GetLangCode()
        {
            if (_langCode.HasValue) return _langCode.Value;
            string code = GetConnectionOption("LANG", "");

            Query query = new Query();
            new Select(query);
            List<FieldBase> fields = query.Select.Fields;
            Table languages = new Table(query, "PLN_LANGP5DEFINITION");
            query.From = new From(query, languages);
            fields.Add(new Field(query, query.From, "SYSCODE", "ID"));

            query.Where = new Where(query);
            query.Where.Condition = new Condition(query, new Field(query, query.From, "LANGUAGE_CODE"), Operator.Equals, code);

            using (var reader = ExecuteReader(query))
            {
                if (reader.Read())
                {
                    _langCode = reader.GetInt32(0);
                }
                else
                {
                    _langCode = -1;
                }
            }

            return _langCode.Value;
        }

        /// <summary>
        /// Builds the group list lazily from top-level inventory groups: rows with a null
        /// SYSCODEPAR and IS_INVENTORYGROUP 'T', filtered by ADMIN. Each group becomes "CODEGRP,
        /// NAAM", for example code "10" and name "Pumps" give "10, Pumps". Each group also gets its
        /// category tree and root category.
        /// </summary>
        public override string[] SourceGroups
        {
            get
            {
                if (_inventoryGroups == null)
                {
                    _inventoryGroups = new Dictionary<string, PlanonInventoryGroup>();
                    _groups = new List<string>();
                    // Any exception while loading ends the load, and the groups read so far are
                    // kept.
                    try
                    {
                        Query query = new Query();
                        new Select(query);
                        List<FieldBase> fields = query.Select.Fields;
                        Table groups = new Table(query, "INVGRP");
                        query.From = new From(query, groups);
                        fields.Add(new Field(query, query.From, "SYSCODE", "ID"));
                        fields.Add(new Field(query, query.From, "NAAM", "Name"));
                        fields.Add(new Field(query, query.From, "CODEGRP", "CodeGroup"));

                        query.Where = new Where(query);

                        CompositCondition IsOfftypeNull = new CompositCondition(query);
                        IsOfftypeNull.AddCondition(new UnaryCondition(query, new Field(query, query.From, "SYSCODEPAR"), UnaryOperator.IsNull), BoolOperator.None);
                        IsOfftypeNull.AddCondition( new Condition(query, new Field(query, query.From, "IS_INVENTORYGROUP"), Operator.Equals, "T"), BoolOperator.And);
                        query.Where.Condition = IsOfftypeNull;
                        CheckAddBehCode(query);
                        using (IDataReader reader = ExecuteReader(query))
                        {
                            while (reader.Read())
                            {
                                int id = reader.GetInt32(0);
                                string name = reader.GetString(1);
                                string codeGroup = reader.GetString(2);
                                // This display name is the key of _inventoryGroups, which
                                // internalGetSources looks up by group name.
                                name = $"{codeGroup}, {name}";

                                _groups.Add(name);
                                PlanonAssetCategory rootCategory = null;
                                // Fetches every category whose CODEGRP starts with this group's
                                // code, already linked into a tree.
                                var categories = GetCategoriesForGroup(codeGroup);
                                // The root is a category without a parent, which
                                // GetCategoriesForGroup marks with ParentID -1. If none is found,
                                // RootCategory stays null.
                                foreach (var cat in categories.Values)
                                {
                                    if (cat.ParentID == -1)
                                    {
                                        rootCategory = cat;
                                        break;
                                    }
                                }
                                var group = new PlanonInventoryGroup
                                {
                                    Categories = categories,
                                    Code = codeGroup,
                                    ID = id,
                                    Name = name,
                                    RootCategory = rootCategory,
                                };
                                // A duplicate display name makes Add throw, and the catch below
                                // then ends the load.
                                _inventoryGroups.Add(name, group);
                            }
                        }
                    }
                    catch
                    {
                        //datasoure not supported
                    }
                    // Sorting happens before the special groups are appended, so Entities and
                    // Unsupported always come after the inventory groups.
                    _groups.Sort();
                    _groups.Add(cEntities);
                    
                    // bool.Parse accepts only true or false text in any letter case. Any other
                    // option value throws here.
                    if (bool.Parse(GetConnectionOption("Unsupported", "false")))
                    {
                        _groups.Add(cUnsupported);
                    }
                }
                return _groups.ToArray();
            }
        }

        /// <summary>
        /// Reads the INVGRP rows whose CODEGRP begins with the given code, with the ADMIN filter
        /// applied, and maps a null SYSCODEPAR to ParentID -1. A second pass links each category to
        /// its parent when that parent is in the result, so the tree does not depend on row order.
        /// Categories whose parent lies outside the result stay unlinked. The dictionary is keyed
        /// by SYSCODE.
        /// </summary>
        private Dictionary<int, PlanonAssetCategory> GetCategoriesForGroup(string code)
        {
            Query query = new Query();
            new Select(query);
            List<FieldBase> fields = query.Select.Fields;
            Table table = new Table(query, "INVGRP");
            query.From = new From(query, table);
            fields.Add(new Field(query, query.From, "SYSCODE", "ID"));
            fields.Add(new Field(query, query.From, "SYSCODEPAR", "ParentID"));
            fields.Add(new Field(query, query.From, "NAAM", "Name"));
            fields.Add(new Field(query, query.From, "CODEGRP", "CodeGroup"));
            query.Where = new Where(query);
            // fields[3] is CODEGRP. For code "10" the pattern "10%" matches "10", "101" and
            // "10.2".
            query.Where.Condition = new Condition(query, fields[3], Operator.Like, code + "%");

            var behCodeFields = new Dictionary<int, PlanonAssetCategory>();

            CheckAddBehCode(query);
            using (IDataReader reader = ExecuteReader(query))
            {
                while (reader.Read())
                {
                    PlanonAssetCategory cat = new PlanonAssetCategory
                    {
                        ID = reader.GetInt32(0),
                        ParentID = reader.IsDBNull(1) ? -1 : reader.GetInt32(1),
                        Name = reader.GetString(2),
                        CodeGroup = reader.GetString(3),
                    };

                    behCodeFields[cat.ID] = cat;
                }
            }
            //Fix tree
            foreach (int id in behCodeFields.Keys)
            {
                PlanonAssetCategory cat = behCodeFields[id];
                if (behCodeFields.ContainsKey(cat.ParentID))
                {
                    behCodeFields[cat.ParentID].AddChild(cat);
                }
            }

            return behCodeFields;
        }

        /// <summary>
        /// Each group's sources are built once by internalGetSources and then served from _sources.
        /// For Entities, internalGetSources calls back into this method for cUnsupported, so that
        /// group is cached first.
        /// </summary>
        public override Sources GetSources(string sourceGroup)         {
            Sources sources;
            if (_sources.TryGetValue(sourceGroup, out sources))
            {
                return sources;
            }
            sources = internalGetSources(sourceGroup);
            _sources[sourceGroup] = sources;
            return sources;
        }

        /// <summary>
        /// Builds the field list of a source from PLN_BOFIELDDEFINITION, keeping only fields the
        /// web service also knows. For reference fields to another business object it adds derived
        /// Code and Name fields, and for the Person source it adds one flag per visible person
        /// type.
        /// </summary>
        public override Fields GetFields(DSSource source)
        {
            // _codeNames is filled once. It joins the business object definitions to their field
            // definitions and keeps pairs whose field PNNAME is Code or Name.
            if (_codeNames == null)
            {
                _codeNames = new Dictionary<string, int>();
                Query cquery = new Query();
                cquery.Select = new Select(cquery);
                List<FieldBase> cfields = cquery.Select.Fields;
                cquery.From = new From(cquery, new Table(cquery, "PLN_BODEFINITION"));
                Join cjoin = new Join(cquery, cquery.From, JoinType.Inner, new Table(cquery, "PLN_BOFIELDDEFINITION"));
                cjoin.JoinCondition = new Condition(cquery, new Field(cquery, cquery.From, "SYSCODE"), Operator.Equals, new Field(cquery, cjoin, "FK_BODEFINITION"));
                cfields.Add(new Field(cquery, cquery.From, "PNNAME", "BOName"));
                cfields.Add(new Field(cquery, cjoin, "PNNAME", "FieldName"));
                cquery.Where = new Where(cquery);
                cquery.Where.Condition = new InCondition(cquery, cfields[1], new string[] { "'Code'", "'Name'" });

                using (IDataReader reader = ExecuteReader(cquery))
                {
                    while (reader.Read())
                    {
                        string boName = reader.GetString(0);
                        string fieldName = reader.GetString(1);
                        // For example a Property business object with a Code field gives the key
                        // "Property###Code". A repeated pair makes Add throw.
                        string codeNameKey = string.Format("{0}###{1}", boName, fieldName);
                        _codeNames.Add(codeNameKey, 0);
                    }
                }
            }

            PlanonSource s = source as PlanonSource;

            string server = GetConnectionOption("Server");
            string port = GetConnectionOption("Port");
            string user = GetConnectionOption("User");
            // The stored password is hex-encoded ciphertext, so it is decrypted before the login.
            string pass = Encryption.DecryptAsHex(GetConnectionOption("Password"));

            string session_endpoint = $"http://{server}:{port}/nyx/services/SYVIVOPlanonSession.SYVIVOPlanonSessionHttpSoap11Endpoint";
            string service_endpoint = $"http://{server}:{port}/nyx/services/SYVIVOPlanonService.SYVIVOPlanonServiceHttpSoap11Endpoint";

            // Logs in, fetches the field type definitions for the business object named by
            // s.CustomID, and logs out. This round trip runs on every call, before the cache
            // lookup below.
            SYVIVOPlanonSession session = new SYVIVOPlanonSession(session_endpoint);
            var session_key = session.login(user, pass);

            SYVIVOPlanonService service = new SYVIVOPlanonService(service_endpoint);

            LORBEFEN.Webservices.Planon.EntityDefinition entity = service.getFieldTypes(s.CustomID);
            session.logout(session_key, out _, out _);

            // Field definitions keyed by name. A later definition with the same name replaces the
            // earlier one.
            var fieldTypes = new System.Collections.Generic.Dictionary<string, LORBEFEN.Webservices.Planon.FieldDefinition>();
            foreach (var fd in entity.fields)
            {
                try
                {
                    fieldTypes[fd.name] = fd;
                }
                catch
                {
                    fieldTypes[fd.name] = null;
                }
            }

            Fields fields;
            if (_fields.TryGetValue(s, out fields))
            {
                return fields;
            }
            // The list is cached before it is filled. If reading throws, the partial list stays
            // cached for later calls.
            fields = new Fields();
            _fields[s] = fields;
            // Selects the in-use database fields of this business object (FK_BODEFINITION equal to
            // s.CaptionID), with the caption in the current language and the two field type names.
            Query query = new Query();
            new Select(query);
            List<FieldBase> selfields = query.Select.Fields;
            Table bofields = new Table(query, "PLN_BOFIELDDEFINITION");
            query.From = new From(query, bofields);
            selfields.Add(new Field(query, query.From, "SYSCODE", "ID"));
            selfields.Add(new Field(query, query.From, "PNNAME", "SystemName"));
            selfields.Add(new Field(query, query.From, "DATABASEFIELDNAME", "FieldNm"));

            // The language test is part of the left join condition rather than the WHERE, so
            // fields without a translation still appear with a null caption.
            Join join = new Join(query, query.From, JoinType.Left, new Table(query, "PLN_LANGBOFIELDDEFINITION"));
            CompositCondition comp = new CompositCondition(query);
            Condition condition = new Condition(query, selfields[0], Operator.Equals, new Field(query, join, "FK_BOFIELDDEFINITION"));
            Condition condition2 = new Condition(query, new Field(query, join, "FK_LANGP5DEFINITION"), Operator.Equals, GetLangCode());
            comp.AddCondition(condition, BoolOperator.None);
            comp.AddCondition(condition2, BoolOperator.And);
            join.JoinCondition = comp;
            selfields.Add(new Field(query, join, "TRANSLATIONTEXT", "Caption"));

            // PLN_FIELDTYPE is joined twice, through FK_FIELDTYPE and through FK_FIELDTYPE_PLANON.
            // Each join supplies one type name.
            join = new Join(query, query.From, JoinType.Left, new Table(query, "PLN_FIELDTYPE"));
            join.JoinCondition = new Condition(query, new Field(query, query.From, "FK_FIELDTYPE"), Operator.Equals, new Field(query, join, "SYSCODE"));
            selfields.Add(new Field(query, join, "PNNAME", "TypeName"));

            join = new Join(query, query.From, JoinType.Left, new Table(query, "PLN_FIELDTYPE"));
            join.JoinCondition = new Condition(query, new Field(query, query.From, "FK_FIELDTYPE_PLANON"), Operator.Equals, new Field(query, join, "SYSCODE"));
            selfields.Add(new Field(query, join, "PNNAME", "TypeNamePlanon"));

            Condition cnd1 = new Condition(query, new Field(query, query.From, "FK_BODEFINITION"), Operator.Equals, s.CaptionID);
            Condition cnd2 = new Condition(query, new Field(query, query.From, "IN_DATABASE"), Operator.Equals, "T");
            Condition cnd3 = new Condition(query, new Field(query, query.From, "IS_INUSE"), Operator.Equals, "T");
            CompositCondition cnds = new CompositCondition(query);
            cnds.AddCondition(cnd1, BoolOperator.None);
            cnds.AddCondition(cnd2, BoolOperator.And);
            cnds.AddCondition(cnd3, BoolOperator.And);
            query.Where = new Where(query, cnds);

            query.OrderBy = new OrderBy(query);
            // Ordering by caption fixes which duplicate keeps the plain name and which ones get
            // numbered suffixes.
            query.OrderBy.Fields.Add(new OrderByField(query.Select.Fields[3], OrderByDirection.Ascending));

            // Counts each caption so repeats get unique names. Three fields captioned "Code"
            // become "Code", "Code_2" and "Code_3".
            Dictionary<string, int> naamCount = new Dictionary<string, int>();
            using (IDataReader reader = ExecuteReader(query))
            {
                while (reader.Read())
                {
                    int id = reader.GetInt32(0);
                    string sysname = reader.GetString(1);
                    string customID = reader.GetString(2);
                    string naam = reader.IsDBNull(3) ? sysname : reader.GetString(3);
                    int count;
                    naamCount.TryGetValue(naam, out count);
                    count++;
                    naamCount[naam] = count;
                    if (count > 1)
                    {
                        naam += "_" + count;
                    }
                    // Combines both type names, lower-cased and joined by an underscore. For
                    // example "String" and "VarChar" give "string_varchar". A field counts as
                    // textual when either part mentions string or varchar, and FixTable relies on
                    // that flag.
                    String type = reader.IsDBNull(4) ? "" : reader.GetString(4);
                    String typeKey = type.ToLower();
                    typeKey = typeKey + "_";
                    String typeKeyPlanon = reader.IsDBNull(5) ? "" : reader.GetString(5);
                    typeKey = typeKey + typeKeyPlanon.ToLower();
                    
                    bool canBeTextual = typeKey.Contains("string") || typeKey.Contains("varchar");
                    
                    string tableName = sysname;
                    // Fields the web service did not return are left out of the list.
                    if (fieldTypes.ContainsKey(sysname)) {
                    	var fd = fieldTypes[sysname];
                    	PlanonBaseType baseType;
                    	try {
                    		// The web service's base value type is parsed by enum name. A name
                    		// that is unknown or missing becomes Other.
                    		baseType = (PlanonBaseType) Enum.Parse(typeof(PlanonBaseType), fd.baseValueType);
                    	} catch {
                    		baseType = PlanonBaseType.Other;
                    	}
                    	
                    	var f = new PlanonField(naam, customID, id, sysname, tableName, canBeTextual, baseType);
                    	fields.Add(f);
						// Looks up the target business object in the cached Unsupported group,
						// first by the type name and then by the type name from the second join.
						// That group must already be in _sources, or the dictionary indexer
						// throws.
						if (fd.isReferenceField) {
	                        PlanonSource rsrc = null;
                            if ((rsrc = _sources[cUnsupported].FindSourceByCustomID(type) as PlanonSource) == null)
                            {
                                rsrc = _sources[cUnsupported].FindSourceByCustomID(typeKeyPlanon) as PlanonSource;
                            }

                            if (rsrc != null)
                            {
                                // Targets in the Codes table, or whose CustomID starts with
                                // "Codes", get no derived fields.
                                if (rsrc.CustomID.StartsWith("Codes") || rsrc.TableNm.ToUpper() == "CODES")
                                {
                                    rsrc = null;
                                }
                            }
	                        // A derived field is added only if the target has that field in
	                        // _codeNames. A reference "Building" to a target with both Code and
	                        // Name yields "Building Code" and "Building Name".
	                        if (rsrc != null) {
	                            var key = string.Format("{0}###Code", rsrc.CustomID);
	                        	if (_codeNames.ContainsKey(key)) {
                                    var f2 = new PlanonRefField(naam + " Code", f, rsrc, "Code");
                                    fields.Add(f2);
                                }
                                key = string.Format("{0}###Name", rsrc.CustomID);
                                if (_codeNames.ContainsKey(key))
                                {
                                    var f2 = new PlanonRefField(naam + " Name", f, rsrc, "Name");
                                    fields.Add(f2);
                                }
	                        }
						}
                    }
                }
            }

            // For the Person source, each visible PRSTYPE row becomes a field "Is <NAAM>" that
            // holds the CODE value. That value must parse as an integer or Int32.Parse throws.
            // This query runs through DependsOn without the ADMIN filter.
            if (source.CustomID == cPerson)
            {
                Query pquery = new Query();
                new Select(pquery);
                List<FieldBase> pfields = pquery.Select.Fields;
                Table tb = new Table(pquery, "PRSTYPE");
                pquery.From = new From(pquery, tb);
                pfields.Add(new Field(pquery, pquery.From, "CODE", "ID"));
                pfields.Add(new Field(pquery, pquery.From, "NAAM", "Name"));

                pquery.Where = new Where(pquery);
                pquery.Where.Condition = new Condition(pquery, new Field(pquery, pquery.From, "ZICHTBAAR"), Operator.Equals, "T");

                using (IDataReader reader = DependsOn.ExecuteReader(pquery))
                {
                    while (reader.Read())
                    {
                        int id = Int32.Parse(reader.GetValue(0).ToString());
                        string naam = reader.GetString(1);
                        var f = new PlanonPersonTypeField("Is " + naam, id);
                        fields.Add(f);
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// The custom field name is the source item's name, unchanged.
        /// </summary>
        public override string GetCustomFieldName(String sourceID, SourceItemEntity sourceItem)
        {
            return sourceItem.Name;
        }
        /// <summary>
        /// Translates a query on logical sources into SQL. A query on the object-space source is
        /// rebuilt as Objecten inner joined to Ruimten and then formatted by calling this method
        /// again. Any other query has its tables and columns renamed to the real ones, reference
        /// fields joined, person-type flags swapped for CASE expressions, and the archive, category
        /// and ADMIN filters added before DependsOn formats it.
        /// </summary>
        public override string FormatSQL(LORBEFEN.Datasource.Query query, FormatContext ctx = null) {
            if (query.From.Origin == cObjectSpace)
            {
                PlanonSource objectSpace = _sources[cEntities].FindSourceByCustomID(cObjectSpace) as PlanonSource;
                LORBEFEN.Datasource.Query objectspaceQuery = new LORBEFEN.Datasource.Query();
                objectspaceQuery.Select = new Select(objectspaceQuery);
                From from = new From(objectspaceQuery, new Table(objectspaceQuery, "Objecten"));
                Join join = new Join(objectspaceQuery, from, JoinType.Inner, new Table(objectspaceQuery, "Ruimten"));
                // Objects are paired with spaces where the object's Syscode equals the space's
                // PropertyRef.
                join.JoinCondition = new Condition(objectspaceQuery, new Field(objectspaceQuery, from, "Syscode"), Operator.Equals, new Field(objectspaceQuery, join, "PropertyRef"));

                foreach (Field f in query.Fields)
                {
                    // The field's Origin is its CustomID in the object-space source, and the
                    // field's negative ID picks the branch below.
                    int fieldID = (objectSpace.Fields.FindByCustomID(f.Origin) as PlanonField).ID;
                    switch (fieldID)
                    {
                        // The combined code is object code, a dash, then space code. For example
                        // "B01" and "0.12" give "B01-0.12", aliased to the requested column.
                        case cObjectSpaceFieldID:
                            CompositeField cf = new CompositeField(objectspaceQuery);
                            cf.AddField(new Field(objectspaceQuery, from, "Code"));
                            cf.AddField(new LiteralField(objectspaceQuery, "-"));
                            cf.AddField(new Field(objectspaceQuery, join, "Code"));
                            cf.Alias = f.Column;
                            objectspaceQuery.Select.Fields.Add(cf);
                            break;
                        case cObjectFieldID:
                            // The column is the part of the Origin after the dot, so "O.Code"
                            // selects Code from the object table.
                            objectspaceQuery.Select.Fields.Add(new Field(objectspaceQuery, from, f.Origin.Split('.')[1], f.Column));
                            break;
                        case cSpaceFieldID:
                            objectspaceQuery.Select.Fields.Add(new Field(objectspaceQuery, join, f.Origin.Split('.')[1], f.Column));
                            break;
                    }
                }
                if (ctx != null)
                {
                    // Handing the rebuilt query to the context lets the caller see the query that
                    // was actually formatted.
                    ctx.Query = objectspaceQuery;
                }
                return FormatSQL(objectspaceQuery, ctx);
            }
            //Fix all suppliers
            int fieldCount = query.Fields.Count;
            Dictionary<Supplier, PlanonSource> done = new Dictionary<Supplier, PlanonSource>();
            var extraFields = new List<Field>();

            for (int i = 0; i < fieldCount; i++)
            {
                Field f = query.Fields[i];
                // Resolves the field's table to its PlanonSource and renames the table to the real
                // one. This happens only once per supplier.
                PlanonSource src = FixSupplier(f.Source.Supplier, done);
                // The field's column still holds the display name from GetFields here, and the
                // branches below replace it with the database field name.
                PlanonFieldBase field = (src.Fields.FindField(f.Column) as PlanonFieldBase);
                if (field is PlanonField)
                {
                    PlanonField pfield = (PlanonField) field;
                    f.Column = pfield.FieldNm;
                }
                else if (field is PlanonRefField)
                {
                    // A reference field reads the referenced column, for example Code, from the
                    // target table. That table is left-joined on its Syscode field equal to the
                    // parent field's column, and each reference field gets its own join.
                    PlanonRefField refField = (PlanonRefField) field;
                    f.Column = refField.RefField.FieldNm;

                    //Add joins to fields 
                    Table t = new Table(query, refField.RefSource.TableNm);
                    Join join = new Join(query, query.From, JoinType.Left, t);

                    string syscode = (refField.RefSource.Fields.FindByCustomID("Syscode") as PlanonField).FieldNm;
                    join.JoinCondition = new Condition(query, new Field(query, join, syscode), Operator.Equals, new Field(query, query.From, refField.ParentField.FieldNm));

                    f.Source = join;
                }
                else if (field is PlanonPersonTypeField)
                {
                    // A person-type flag has no column of its own. It is replaced by a computed
                    // CASE field, and the original is taken out of the select and its source now
                    // and out of query.Fields after the loop.
                    PlanonPersonTypeField pptf = (PlanonPersonTypeField) field;
                    PlanonPersonSQLField nf = new PlanonPersonSQLField(query, pptf.Number, pptf.Name);
                    query.Select.Fields.Add(nf);
                    f.Source.Fields.Add(nf);
                    f.Source.Fields.Remove(f);
                    f.Source.Fields.Remove(f);
                    query.Select.Fields.Remove(f);
                    extraFields.Add(f);
                }
            }
            foreach (Field f in extraFields)
            {
                query.Fields.Remove(f);
            }

            // Unless IncludeArchived is true, inventory and person queries keep only rows with
            // IS_ARCHIVED 'F'.
            bool includeArchived = bool.Parse(GetConnectionOption("IncludeArchived", "false"));
            foreach(PlanonSource src in done.Values)
            {
                // Asset sources are limited to the categories that GetAllSubCats collects from the
                // source's category, through SYSINVGRP IN the list of their IDs. A new Where
                // replaces any condition the query already had.
                if (src.Category != null && src.CustomID == cPnNameInventory)
                {
                    List<PlanonAssetCategory> cats = new List<PlanonAssetCategory>();
                    src.Category.GetAllSubCats(cats);
                    object[] ids = new object[cats.Count];
                    for (int i = 0; i < cats.Count; i++)
                    {
                        ids[i] = cats[i].ID;
                    }

                    query.Where = new Where(query);
                    CompositCondition catWhere = new CompositCondition(query);
                    catWhere.AddCondition(new InCondition(query, new Field(query, query.From, "SYSINVGRP"), ids), BoolOperator.And);

                    if (!includeArchived)
                    {
                        catWhere.AddCondition(new Condition(query, new Field(query, query.From, "IS_ARCHIVED"), Operator.Equals, "F"), BoolOperator.And);
                    }

                    query.Where.Condition = catWhere;
                }
                else if (src.CustomID == cPerson && !includeArchived)
                {
                    query.Where = new Where(query);
                    query.Where.Condition = new Condition(query, new Field(query, query.From, "IS_ARCHIVED"), Operator.Equals, "F");
                }
            }

            // The ADMIN filter is added last, so it wraps the conditions set above.
            CheckAddBehCode(query);


            if (ctx != null)
            {
                ctx.Query = query;
            }
            return DependsOn.FormatSQL(query, ctx);
        }

        /// <summary>
        /// When the ADMIN option is set, ANDs "BEHCODE = code" onto the WHERE for the FROM table,
        /// and onto each join's condition, wherever the underlying source has a BEHCODE field. Any
        /// existing WHERE condition is kept inside the new composite. An empty option leaves the
        /// query untouched.
        /// </summary>
        public void CheckAddBehCode(Query query)
        {
            string code = GetConnectionOption("ADMIN", "");
            if (code == "")
            {
                return;
            }

            List<Source> sources = new List<Source>();
            sources.Add(query.From);

            CompositCondition cond = new CompositCondition(query);
            if (query.Where == null)
            {
                query.Where = new Where(query);
                query.Where.Condition = cond;
            }
            else
            {
                if (query.Where.Condition != null)
                {
                    cond.AddCondition(query.Where.Condition, BoolOperator.And);
                }
                query.Where.Condition = cond;
            }
            query.Where.MarkStart = true;

            // The list holds only query.From, so this WHERE filter covers the main table only.
            // Joins are handled below.
            foreach(Source source in sources)
            {
                Table t = source.Supplier as Table;
                if (t != null && DependsOn.FindDSSource(t.Name, t.Owner).Fields.FindField("BEHCODE") != null)
                {
                    Condition c = new Condition(query, new Field(query, source, "BEHCODE"), Operator.Equals, code);
                    cond.AddCondition(c, BoolOperator.And);
                }
            }

            // For joins the filter goes into the join condition rather than the WHERE, so a left
            // join keeps its unmatched rows. For example the condition becomes the original join
            // condition AND BEHCODE = 'B1'.
            foreach (Join join in query.From.Joins)
            {
                Table t = join.Supplier as Table;
                if (t != null && DependsOn.FindDSSource(t.Name, t.Owner).Fields.FindField("BEHCODE") != null)
                {
                    CompositCondition jcond = new CompositCondition(query);
                    jcond.AddCondition(join.JoinCondition, BoolOperator.And);
                    Condition c = new Condition(query, new Field(query, join, "BEHCODE"), Operator.Equals, code);
                    jcond.AddCondition(c, BoolOperator.And);
                    join.JoinCondition = jcond;
                }
            }
        }

        #region Table Fixing
        public override bool FixesTables
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// After the base handling, converts the columns of each diagram table built from a
        /// supported source. Sources from the Unsupported group are skipped.
        /// </summary>
        public override void FixTables(DiagramEntity diagram)
        {
            base.FixTables(diagram);

            foreach (var table in diagram.FixTables.Keys)
            {
                var fte = diagram.FixTables[table];
                PlanonSource src = fte.DSSource as PlanonSource;
                if (src.Supported)
                {
                    FixTable(table, fte, null);
                }
            }
        }

        /// <summary>
        /// Converts the textual columns of an imported table to VARCHAR. It reads the table's
        /// columns of the two listed xtypes with their lengths, and a table with none of them is
        /// left alone. For each column whose field can be textual, it adds a temporary
        /// "$SYSICM$_&lt;column&gt;" column, copies the data into it with a CAST, drops the
        /// original column and renames the temporary one to the original name.
        /// </summary>
        public void FixTable(String table, FixTableEntry fte, Dictionary<String, String> fieldAliasses)
        {
            using (var conn = DataSourceEntity.ImportConnection(-1))
            {
            conn.Open();

            // For xtype 34 the size is reported as 0, and 0 later turns into VARCHAR(MAX). Quotes
            // in the table name are doubled for the string literal.
            string sql = "select c.name, size= case c.xtype when 34 then 0 else c.Length end  from syscolumns c inner join sysobjects o on o.id = c.id" +
                "  where (c.xtype = 165 or c.xtype = 34) and o.name = '" + table.Replace("'", "''") + "'";

            var lengths = new Dictionary<string, int>();
            using (var reader = Job.ExecuteReader(conn, sql, Settings.GetSqlTimeOut_ICM_DATA))
            {
                while (reader.Read())
                {
                    int size = reader.GetInt32(1);
                    lengths[reader.GetString(0)] = size;
                }
                reader.Close();
            }

            if (lengths.Count == 0)
            {
                return;
            }

            StringBuilder sbAdd = new StringBuilder();
            StringBuilder sbUpdate = new StringBuilder();
            StringBuilder sbDrop = new StringBuilder();
            StringBuilder sbRename = new StringBuilder();
            bool doThis = false;
            foreach (string s in lengths.Keys)
            {
                // With no alias map, the column name itself is used to find the field. Otherwise
                // the map gives the field's display name for the column.
                string header = fieldAliasses == null ? s : fieldAliasses[s];

                var fieldType = (fte.DSSource as PlanonSource).Fields.FindField(header) as PlanonField;
                if (fieldType.CanBeTextual)
                {
                    doThis = true;

                    var length = lengths[s];
                    // A column of length 200 gets a VARCHAR(200) copy, and length 0 gets
                    // VARCHAR(MAX).
                    string lenStr = length > 0 ? length.ToString() : "max";
                    string tmpName = "$SYSICM$_" + s;


                    sbAdd.AppendFormat("ALTER TABLE [{0}] ADD [{1}] VARCHAR({2})\r\n", table, tmpName, lenStr);

                    if (length == 0)
                    {
                        // Length-0 columns are cast to VARBINARY(MAX) first and then to
                        // VARCHAR(MAX).
                        sbUpdate.AppendFormat("UPDATE [{0}] SET [{1}] = CAST(CAST([{2}] AS VARBINARY(MAX)) as VARCHAR(MAX))\r\n", table, tmpName, s);
                    }
                    else
                    {
                        sbUpdate.AppendFormat("UPDATE [{0}] SET [{1}] = CAST([{2}] as VARCHAR({3}))\r\n", table, tmpName, s, lenStr);
                    }

                    sbDrop.AppendFormat("ALTER TABLE [{0}] DROP COLUMN [{1}]\r\n", table, s);
                    sbRename.AppendFormat("EXECUTE sp_rename N'dbo.[{0}].[{1}]', N'{2}', 'COLUMN'", table, tmpName, s);
                }
            }


            // The four batches run in this order because each needs the step before it: the copy
            // needs the new column, and the rename needs the original name free after the drop.
            if (doThis)
            {
                Job.ExecuteDirectNQ(conn, sbAdd.ToString(), true);
                Job.ExecuteDirectNQ(conn, sbUpdate.ToString(), true);
                Job.ExecuteDirectNQ(conn, sbDrop.ToString(), true);
                Job.ExecuteDirectNQ(conn, sbRename.ToString(), true);
            }
            }

        }
        #endregion Table Fixing

        /// <summary>
        /// Maps a query supplier to its PlanonSource, renames the table to the real table name and
        /// sets the owner to DefaultSearchOwner, or null when that is empty. The result is
        /// remembered in done because after the rename the table name no longer matches the logical
        /// name, so a second lookup would fail. A supplier that is not a Table returns null.
        /// </summary>
        private PlanonSource FixSupplier(Supplier supplier, Dictionary<Supplier, PlanonSource> done)
        {
            if (done.ContainsKey(supplier))
            {
                return done[supplier];
            }

            Table t = supplier as Table;
            if (t == null) return null;

            PlanonSource src = FindDSSource(t.Name, cPlanon) as PlanonSource;
            t.Name = src.TableNm;
            t.Owner = string.IsNullOrEmpty(DefaultSearchOwner) ? null : DefaultSearchOwner;
            done[supplier] = src;
            return src;
        }
        #endregion Wizard

        /// <summary>
        /// Builds the sources of one group. An inventory group gets one asset source per category.
        /// The Entities group gets the supported business objects, plus the object-space source
        /// when both Property and Space exist. Any other group name gets every business object that
        /// has a table name.
        /// </summary>
        Sources internalGetSources(string sourceGroup)
        {
            // Reading SourceGroups makes sure _inventoryGroups is loaded before it is used below.
            _ = SourceGroups;
            Sources ds = new Sources();
            PlanonInventoryGroup group;
            if (_inventoryGroups.TryGetValue(sourceGroup, out group))
            {
                Query query = new Query();
                new Select(query);
                List<FieldBase> fields = query.Select.Fields;
                Table bodefinitie = new Table(query, "PLN_BODEFINITION");
                query.From = new From(query, bodefinitie);
                fields.Add(new Field(query, query.From, "SYSCODE", "ID"));
                fields.Add(new Field(query, query.From, "PNNAME", "Name"));
                query.Where = new Where(query);
                query.Where.Condition = new Condition(query, fields[1], Operator.Equals, cPnNameInventory);

                // SYSCODE of the inventory business object. With several matching rows the last
                // one wins, and with none it stays 0.
                int baseParentID = 0;

                using (IDataReader reader = DependsOn.ExecuteReader(query))
                {
                    while (reader.Read())
                    {
                        baseParentID = reader.GetInt32(0);
                    }
                }

                var categories = new List<PlanonAssetCategory>();
                group.RootCategory.GetAllSubCats(categories);

                // Sorting by CodeGroup orders the asset sources by code. Categories that share a
                // CodeGroup keep only the last one.
                var sortedCategories = new SortedDictionary<string, PlanonAssetCategory>();
                foreach (var category in categories)
                {
                    sortedCategories[category.CodeGroup] = category;
                }

                foreach (var key in sortedCategories.Keys)
                {
                    var category = sortedCategories[key];
                    // Every asset source reads table INVELE, is named "CODEGRP, NAAM" and carries
                    // its category for the filter in FormatSQL.
                    PlanonSource src = new PlanonSource($"{key}, {category.Name}", "INVELE", cPnNameInventory, PlanonSourceType.Asset, baseParentID, this.Catalog, category);
                    src.Supported = true;
                    ds.Add(src);
                }
            }
            else if(sourceGroup == cEntities)
            {
                // The supported entities are taken from the cached Unsupported sources and marked
                // Supported, which lets FixTables convert their tables.
                Sources unsupported = GetSources(cUnsupported);
                PlanonSource prop = null;
                PlanonSource space = null;
                foreach (PlanonSource src in unsupported)
                {
                    if (_supportedEntities.Contains(src.CustomID))
                    {
                        ds.Add(src);
                        src.Supported = true;

                        if (src.CustomID == cProperty)
                        {
                            prop = src;
                        }
                        else if (src.CustomID == cSpace)
                        {
                            space = src;
                        }
                    }
                }

                // Removing them from the cached Unsupported list makes each entity appear in only
                // one group.
                foreach (PlanonSource src in ds)
                {
                    unsupported.Remove(src);
                }

                if (space != null && prop != null)
                {
                    // Synthetic source with five fixed fields. Its fields are stored in _fields
                    // and on the source itself, and the part of each Origin after the dot is the
                    // column FormatSQL selects.
                    PlanonSource src = new PlanonSource("Object-Ruimte", null, cObjectSpace, PlanonSourceType.None, -1, this.Catalog, null);
                    Fields fields = new Fields();
                    _fields[src] = fields;
                    src.Fields = fields;
                    PlanonField field;
                    field = new PlanonField("ObjectCode", "Code", cObjectFieldID, "O.Code", null, false, PlanonBaseType.String);
                    fields.Add(field);
                    field = new PlanonField("ObjectSysteemcode", "syscode", cObjectFieldID, "O.Syscode", null, false, PlanonBaseType.Integer);
                    fields.Add(field);
                    field = new PlanonField("RuimteCode", "code", cSpaceFieldID, "S.Code", null, false, PlanonBaseType.String);
                    fields.Add(field);
                    field = new PlanonField("RuimteSysteemcode", "syscode", cSpaceFieldID, "S.Syscode", null, false, PlanonBaseType.Integer);
                    fields.Add(field);
                    field = new PlanonField("ObjectRuimteCode", null, cObjectSpaceFieldID, "", null, false, PlanonBaseType.String);
                    fields.Add(field);
                    ds.Add(src);
                }
            }
            else
            {
                Query query = new Query();
                new Select(query);
                List<FieldBase> fields = query.Select.Fields;
                Table bodefinitie = new Table(query, "PLN_BODEFINITION");
                query.From = new From(query, bodefinitie);
                fields.Add(new Field(query, query.From, "SYSCODE", "ID"));
                fields.Add(new Field(query, query.From, "PNNAME", "SystemName"));
                fields.Add(new Field(query, query.From, "TABLENAME", "TableNm"));

                // The translated caption comes from a left join on the configured language, so
                // untranslated business objects remain, and rows are ordered by that caption.
                Join join = new Join(query, query.From, JoinType.Left, new Table(query, "PLN_LANGBODEFINITION"));
                CompositCondition comp = new CompositCondition(query);
                Condition condition = new Condition(query, fields[0], Operator.Equals, new Field(query, join, "FK_BODEFINITION"));
                Condition condition2 = new Condition(query, new Field(query, join, "FK_LANGP5DEFINITION"), Operator.Equals, GetLangCode());
                comp.AddCondition(condition, BoolOperator.None);
                comp.AddCondition(condition2, BoolOperator.And);
                join.JoinCondition = comp;

                fields.Add(new Field(query, join, "TRANSLATIONTEXT", "Caption"));
                fields.Add(new Field(query, query.From, "TYPE", "Type"));
                fields.Add(new Field(query, query.From, "FK_BODEFINITION_SYSTEMPARENT", "LocalizationBo"));
                query.OrderBy = new OrderBy(query);
                query.OrderBy.Fields.Add(new OrderByField(query.Select.Fields[3], OrderByDirection.Ascending));
                using (IDataReader reader = ExecuteReader(query))
                {
                    while (reader.Read())
                    {
                        int id = reader.GetInt32(0);
                        string sysname = reader.GetString(1);
                        // Business objects without a TABLENAME produce no source.
                        if (!reader.IsDBNull(2))
                        {
                            string tableName = reader.GetString(2);
                            string naam = reader.IsDBNull(3) ? null : reader.GetString(3);
                            // A missing caption, or the "<Not translated>" placeholder, falls back
                            // to the system name.
                            if ("<Not translated>" == naam || naam == null)
                            {
                                naam = sysname;
                            }
                            var dst = reader.GetString(4).ToUpper();
                            PlanonSourceType type = dst == "SYSTEM" ? PlanonSourceType.System : PlanonSourceType.User;
                            // User business objects with a system parent take that parent's
                            // SYSCODE as their base ID. All others use their own SYSCODE.
                            int baseID = type == PlanonSourceType.User && !reader.IsDBNull(5) ? reader.GetInt32(5) : id;
                            
                            PlanonSource src = new PlanonSource(naam, tableName, sysname, type, baseID, this.Catalog, null);
                            ds.Add(src);
                        }
                    }
                }
            }
            return ds;
        }
        /// <summary>
        /// Each source reports one primary key with an empty name.
        /// </summary>
        public override PrimaryKeys GetPrimaryKeys(DSSource source)
        {
            return new PrimaryKeys
            {
                new dsPrimaryKey("", source),
            };
        }

        /// <summary>
        /// Checks connection settings by logging in and out of the session service. Nothing here
        /// catches exceptions, so a failed login reaches the caller.
        /// </summary>
        public void TestWebservice(string server, string port, string user, string password)
        {
            string session_endpoint = $"http://{server}:{port}/nyx/services/SYVIVOPlanonSession.SYVIVOPlanonSessionHttpSoap11Endpoint";
            SYVIVOPlanonSession session = new SYVIVOPlanonSession(session_endpoint);
            var session_key = session.login(user, password);
            session.logout(session_key, out _, out _);
        }

        /// <summary>
        /// Select item that computes a person-type flag. For ID 5 and name "Is Employee" it renders
        /// CASE WHEN PRSTYPE LIKE '%5%' THEN 'T' ELSE 'F' END AS [Is Employee].
        /// </summary>
        public class PlanonPersonSQLField : FieldBase
        {
            public PlanonPersonSQLField(Query query, int id, string name) : base(query)
            {
                ID = id;
                Name = name;
            }

            public int ID { get; private set; }
            public string Name { get; private set; }

            public override string ToString()
            {
                return string.Format("CASE WHEN PRSTYPE LIKE '%{0}%' THEN 'T' ELSE 'F' END AS [{1}]", ID, Name);
            }

            public override void CorrectName(Catalog catalog)
            {
            }
        }
    }
}
