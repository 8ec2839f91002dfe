// Replaces SP.Model, the data types of the maker's Syllabus Plus agent client (not served by any
// registry), written from src/Datasource/SyllabusPlus.cs and src/Processing/SyllabusPlusConsolidation.cs.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SP.Model
{
  /// <summary>A Syllabus Plus entity type (e.g. Activities) with its fields and translated names.</summary>
  [DataContract]
  public class SyllabusEntity
  {
    [DataMember] public string Name { get; set; }
    [DataMember] public string EN { get; set; }
    [DataMember] public string NL { get; set; }
    [DataMember] public Dictionary<string, SyllabusField> Fields { get; set; } = new Dictionary<string, SyllabusField>();
  }

  /// <summary>A relation (link) between two entity types; its fields are those of the link.</summary>
  [DataContract]
  public class SyllabusRelation : SyllabusEntity { }

  [DataContract]
  public class SyllabusField
  {
    [DataMember] public string Name { get; set; }
    /// <summary>bool, string, int, DateTime or float.</summary>
    [DataMember] public string TypeName { get; set; }
  }

  /// <summary>An open session of the agent on one entity type (or on links, with no entity).</summary>
  [DataContract]
  public class SyllabusObjectSession : IExtensibleDataObject
  {
    public ExtensionDataObject ExtensionData { get; set; }
  }

  /// <summary>Values that stand for no value or for a field that is to be left unchanged.</summary>
  [DataContract]
  public enum SyllabusSpecialField
  {
    [EnumMember] Null,
    [EnumMember] Unchanged
  }
}
