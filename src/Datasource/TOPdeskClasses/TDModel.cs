using System.Collections.Generic;

namespace LORBEFEN.Datasource.TOPdeskClasses
{
    /// <summary>One mapping of xmlimport_mapping.xml: a TOPdesk entity and its XML field mappings.</summary>
    public class TDXmlEntityMapping
    {
        public string InternalName;
        public string SchemaName;
        public string MappingName;
        public string[] RootNames;
        public List<TDXmlFieldMapping> Fields = new List<TDXmlFieldMapping>();
    }

    /// <summary>One field of an entity mapping; Searchfield/Resultfield ("table.column") resolve references.</summary>
    public class TDXmlFieldMapping
    {
        public string FieldName;
        public string FriendlyName;
        public string SourceTag;
        public string DataType;
        public string Searchfield;
        public string Resultfield;
        public List<string> Dependencies = new List<string>();
    }

    /// <summary>The structure.json of the TOPdesk application server (names as in the JSON).</summary>
    public class Structure
    {
        public List<StructureView> views = new List<StructureView>();
        [Newtonsoft.Json.JsonIgnore]
        public Dictionary<string, StructureView> ViewsDict;
    }

    public class StructureView
    {
        public string table;
        public string removed;
        public List<StructureField> fields = new List<StructureField>();
        [Newtonsoft.Json.JsonIgnore]
        public Dictionary<string, StructureField> FieldsDict;
    }

    public class StructureField
    {
        public string fieldname;
        public string removed;
        [Newtonsoft.Json.JsonIgnore]
        public string FriendlyName;
    }
}
