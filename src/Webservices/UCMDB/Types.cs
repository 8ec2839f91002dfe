/*
 * Maps uCMDB data to XML through XmlSerializer attributes. A CI holds its type and a CIProperties
 * whose arrays group values by kind, a Relation joins two IDs, and CIsAndRelationsUpdates bundles
 * both for one request. The classmodel types describe a class by its parent name and typed
 * attributes, and AttributeAttrType names the attribute kinds. Optional value types pair each
 * value with a valueSpecified flag that XmlSerializer checks on writing and sets on reading, and
 * enum member names travel as their text.
 */
namespace LORBEFEN.Webservices.UCMDB {
    // The data types of the UcmdbService proxy, with the members that the proxy and its callers
    // (uCMDBClass, uCMDBConsolidation) use. Public fields are written in declaration order.
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class CI {
        
        public ID ID;
        
        public string type;
        
        /// <summary>
        /// May be null, in which case no props element is written and the CI carries only its ID
        /// and type.
        /// </summary>
        public CIProperties props;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class Relation {
        
        public ID ID;
        
        public string type;
        
        public ID end1ID;
        
        public ID end2ID;
    }
    
    /// <summary>
    /// The typed property groups of a CI. A null group is left out of the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class CIProperties {
        
        /// <summary>
        /// Each array becomes a wrapper element named after the field, holding one child per entry
        /// under the item name, for example bytesProps holding bytesProp elements. IsNullable=false
        /// makes a null entry be skipped rather than written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("bytesProp", IsNullable=false)]
        public BytesProp[] bytesProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("dateProp", IsNullable=false)]
        public DateProp[] dateProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("doubleProp", IsNullable=false)]
        public DoubleProp[] doubleProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("floatProp", IsNullable=false)]
        public FloatProp[] floatProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("intProp", IsNullable=false)]
        public IntProp[] intProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("intListProp", IsNullable=false)]
        public IntListProp[] intListProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("strProp", IsNullable=false)]
        public StrProp[] strProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("strListProp", IsNullable=false)]
        public StrListProp[] strListProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("longProp", IsNullable=false)]
        public LongProp[] longProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("booleanProp", IsNullable=false)]
        public BooleanProp[] booleanProps;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("xmlProp", IsNullable=false)]
        public XmlProp[] xmlProps;
    }
    
    /// <summary>
    /// The named base of the typed properties. The XmlIncludes let a CIProp field carry any of them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BytesProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DoubleProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FloatProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntListProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StrProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StrListProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlProp))]
    public class CIProp {
        
        /// <summary>
        /// XmlSerializer writes base-class fields first, so name comes before the subclass's value.
        /// When a CIProp field holds a subclass, an xsi:type attribute names the subclass.
        /// </summary>
        public string name;
    }
    
    /// <summary>
    /// The value types below carry a valueSpecified flag: the value is written only when it is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class BooleanProp : CIProp {
        
        public bool value;
        
        /// <summary>
        /// On reading, the serializer sets this to true only when the reply had a value element, so
        /// value false with valueSpecified false means no value was sent, not a false one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class BytesProp : CIProp {
        
        /// <summary>
        /// Written as Base64 text, so the bytes {1,2,3} travel as AQID; a null array leaves the
        /// value element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] value;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class DateProp : CIProp {
        
        /// <summary>
        /// Written as xs:dateTime, with a suffix set by the DateTime's Kind: Utc adds Z, Local adds
        /// the machine's offset, and Unspecified adds none.
        /// </summary>
        public System.DateTime value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class DoubleProp : CIProp {
        
        /// <summary>
        /// Example: value 0 with valueSpecified false sends only the name, while valueSpecified
        /// true sends a value element holding 0.
        /// </summary>
        public double value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class FloatProp : CIProp {
        
        public float value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified;
    }
    
    /// <summary>
    /// The schema's xs:integer has no fixed size, so the value travels as its text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class IntProp : CIProp {
        
        /// <summary>
        /// Any digit string fits, so values beyond int or long range pass through unchanged;
        /// int.Parse on 3000000000 from here throws OverflowException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string value;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class IntListProp : CIProp {
        
        /// <summary>
        /// Each entry becomes an intValue element inside an intValues wrapper; as with IntProp, the
        /// numbers travel as text, and a null entry is skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("intValue", DataType="integer", IsNullable=false)]
        public string[] intValues;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class LongProp : CIProp {
        
        public long value;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class StrProp : CIProp {
        
        /// <summary>
        /// A null string leaves the value element out, so no valueSpecified flag is needed.
        /// </summary>
        public string value;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class StrListProp : CIProp {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("strValue", IsNullable=false)]
        public string[] strValues;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class XmlProp : CIProp {
        
        /// <summary>
        /// The XML travels as string content, so its markup is escaped: &lt;a/&gt; is written as
        /// &amp;lt;a/&amp;gt;, not as child elements.
        /// </summary>
        public string value;
    }
    
    /// <summary>
    /// The CIs and relations of one add, update or delete request. Relations refer to CIs by ID,
    /// temporary IDs included.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/update")]
    public class CIsAndRelationsUpdates {
        
        /// <summary>
        /// The item namespace puts each CI element in the types namespace while the CIsForUpdate
        /// wrapper stays in the update one. A null array writes no wrapper, so a request can carry
        /// only relations.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("CI", Namespace="http://schemas.hp.com/ucmdb/1/types", IsNullable=false)]
        public CI[] CIsForUpdate;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("relation", Namespace="http://schemas.hp.com/ucmdb/1/types", IsNullable=false)]
        public Relation[] relationsForUpdate;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/classmodel")]
    public enum AttributeAttrType {
        
        /// <summary>
        /// XmlSerializer sends member names as text, so renaming a member changes what is sent and
        /// read. A reply holding text not listed here makes deserialization throw.
        /// </summary>
        BOOLEAN,
        
        BYTES,
        
        DATE,
        
        DOUBLE,
        
        ENUM,
        
        FLOAT,
        
        INTEGER,
        
        INTEGER_LIST,
        
        LONG,
        
        STRING,
        
        STRING_LIST,
        
        XML,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/classmodel")]
    public class Attribute {
        
        public string name;
        
        /// <summary>
        /// Has no Specified flag, so it is always written; a new Attribute sends BOOLEAN, the
        /// member with value 0.
        /// </summary>
        public AttributeAttrType attrType;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/classmodel")]
    public class UcmdbClass {
        
        public string parentName;
        
        /// <summary>
        /// An attributes wrapper holding one attribute element per entry; when the reply has no
        /// wrapper, this stays null rather than empty.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable=false)]
        public Attribute[] attributes;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/classmodel")]
    public class UcmdbClassHierarchyNode {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ResComments {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class Topology {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class TopologyMap {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class CINode {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ChunkInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ChunkKey {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class Parameters {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ParameterizedCondition {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class Condition {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class Conditions {
    }
    
    /// <summary>
    /// AnonymousType marks this as a type declared inline in the query params schema; the lowercase
    /// names and and or are the exact texts sent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public enum getFilteredCIsByTypeConditionsLogicalOperator {
        
        and,
        
        or,
    }
    
    /// <summary>
    /// Shares its three member names with SimpleTypedPredefinedPropertyName but is a distinct type,
    /// so a value of one needs a cast to be stored in a field of the other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public enum SimplePredefinedPropertyName {
        
        CONCRETE,
        
        DERIVED,
        
        NAMING,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public enum SimpleTypedPredefinedPropertyName {
        
        CONCRETE,
        
        DERIVED,
        
        NAMING,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/impact")]
    public class impactRequest {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/impact")]
    public class impactResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/impact")]
    public class ImpactRuleName {
    }
}
