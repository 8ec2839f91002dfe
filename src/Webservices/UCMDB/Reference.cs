/*
 * Declares the XML-serializable request and response message classes for a SOAP query and update
 * service. Each public field becomes a child element under XmlSerializer, and each
 * XmlTypeAttribute namespace decides which schema namespace a type is read and written in. Query
 * responses return results together with a ChunkInfo. ChunkRequest carries a chunk number
 * alongside that same ChunkInfo type and is sent through pullTopologyMapChunks, and releaseChunks
 * takes a ChunkKey. Array fields use one of two XML shapes: XmlElementAttribute writes repeated
 * elements with no wrapper, while XmlArrayItemAttribute writes a wrapper element named after the
 * field, with named item elements inside it.
 */
namespace LORBEFEN.Webservices.UCMDB {
    
    
    /// <summary>
    /// Sends the query itself as XML text in queryXml, while
    /// executeTopologyQueryByNameWithParameters further down names a stored query instead; a null
    /// queryXml is left out of the message rather than written as an empty element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class executeTopologyQueryWithParameters {
        
        public CmdbContext cmdbContext;
        
        public string queryXml;
        
        /// <summary>
        /// Because of XmlElementAttribute, each node is written as its own parameterizedNodes
        /// element directly inside the request, with no wrapper, so three nodes give three sibling
        /// elements and a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("parameterizedNodes")]
        public ParameterizedNode[] parameterizedNodes;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ParameterizedNode {
        
        public CIProperties parameters;
        
        public string nodeLabel;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class releaseChunks {
        
        public CmdbContext cmdbContext;
        
        public ChunkKey chunksKey;
    }
    
    /// <summary>
    /// chunkNumber is an int with no Specified flag, so it is always serialized and goes out as 0
    /// if never assigned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ChunkRequest {
        
        public int chunkNumber;
        
        public ChunkInfo chunkInfo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class pullTopologyMapChunks {
        
        public CmdbContext cmdbContext;
        
        /// <summary>
        /// The namespace override puts this element in the types namespace, not the
        /// query-parameters namespace of its containing type; removing it would change the
        /// element's qualified name on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
        public ChunkRequest ChunkRequest;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getQueryNameOfViewResponse {
        
        public string queryName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class pullTopologyMapChunksResponse {
        
        public TopologyMap topologyMap;
        
        public ResComments comments;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getFilteredCIsByTypeResponse {
        
        /// <summary>
        /// Serialized as a CIs wrapper holding one CI element per entry, with the items in the
        /// types namespace; because IsNullable is false, items are not written as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types", IsNullable=false)]
        public CI[] CIs;
        
        public ChunkInfo chunkInfo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getFilteredCIsByType {
        
        public CmdbContext cmdbContext;
        
        public string type;
        
        public CustomProperties properties;
        
        public Conditions conditions;
        
        public getFilteredCIsByTypeConditionsLogicalOperator conditionsLogicalOperator;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class CustomProperties {
        
        /// <summary>
        /// Each string becomes a propertyName item inside a propertiesList wrapper, so
        /// {"name","ip_address"} is written as two propertyName children under propertiesList.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("propertyName", IsNullable=false)]
        public string[] propertiesList;
        
        public PredefinedProperties predefinedProperties;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class PredefinedProperties {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("qualifierName", IsNullable=false)]
        public string[] qualifierProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("simplePredefinedProperty", IsNullable=false)]
        public SimplePredefinedProperty[] simplePredefinedProperties;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class SimplePredefinedProperty {
        
        public SimplePredefinedPropertyName name;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getCINeighboursResponse {
        
        public Topology topology;
        
        public ResComments comments;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getCINeighbours {
        
        public CmdbContext cmdbContext;
        
        public ID ID;
        
        /// <summary>
        /// This field is named CIProperties but holds a TypedProperties array, which is a different
        /// type from the CIProperties used by ParameterizedNode; each item is written as a
        /// typedProperties element in the props namespace.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("typedProperties", Namespace="http://schemas.hp.com/ucmdb/1/types/props", IsNullable=false)]
        public TypedProperties[] CIProperties;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("typedProperties", Namespace="http://schemas.hp.com/ucmdb/1/types/props", IsNullable=false)]
        public TypedProperties[] relationProperties;
        
        /// <summary>
        /// The initializer and DefaultValueAttribute match, so XmlSerializer leaves the element out
        /// while the value is still "object" and writes it only when another value is assigned.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("object")]
        public string neighbourType = "object";
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class TypedProperties {
        
        public string type;
        
        public CustomTypedProperties properties;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class CustomTypedProperties {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("propertyName", IsNullable=false)]
        public string[] propertiesList;
        
        public PredefinedTypedProperties predefinedTypedProperties;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class PredefinedTypedProperties {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("qualifierName", IsNullable=false)]
        public string[] qualifierProperties;
        
        /// <summary>
        /// No item name is given here, so each item element takes the name of its type,
        /// SimpleTypedPredefinedProperty, unlike the qualifierName items just above.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SimpleTypedPredefinedProperty[] simpleTypedPredefinedProperties;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/props")]
    public class SimpleTypedPredefinedProperty {
        
        public SimpleTypedPredefinedPropertyName name;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class executeTopologyQueryWithParametersResponse {
        
        public TopologyMap topologyMap;
        
        public ChunkInfo chunkInfo;
    }
    
    /// <summary>
    /// Has no members, so deserializing it only consumes an empty response element, and no data
    /// comes back from the release call.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class releaseChunksResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class executeTopologyQueryByNameWithParameters {
        
        public CmdbContext cmdbContext;
        
        public string queryName;
        
        [System.Xml.Serialization.XmlElementAttribute("parameterizedNodes")]
        public ParameterizedNode[] parameterizedNodes;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class executeTopologyQueryByNameResponse {
        
        public TopologyMap topologyMap;
        
        public ChunkInfo chunkInfo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class executeTopologyQueryByName {
        
        public CmdbContext cmdbContext;
        
        public string queryName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/update")]
    public class ClientIDToCmdbID {
        
        public string clientID;
        
        public string cmdbID;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
    public class addCIsAndRelationsResponse {
        
        /// <summary>
        /// Written as repeated CreatedIDsMap elements with no wrapper, each pairing a clientID
        /// string with a cmdbID string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CreatedIDsMap", Namespace="http://schemas.hp.com/ucmdb/1/types/update")]
        public ClientIDToCmdbID[] CreatedIDsMap;
        
        public ResComments comments;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
    public class addCIsAndRelations {
        
        public CmdbContext cmdbContext;
        
        public CIsAndRelationsUpdates CIsAndRelationsUpdates;
        
        /// <summary>
        /// The initializer sets this to true and there is no DefaultValueAttribute, so the flag is
        /// always serialized and is sent as true unless the caller sets it to false.
        /// </summary>
        public bool updateExisting = true;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
    public class getClassAncestorsResponse {
        
        /// <summary>
        /// Items are named classHierarchyNode inside a classHierarchy wrapper, in the classmodel
        /// types namespace rather than the params namespace of this response.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("classHierarchyNode", Namespace="http://schemas.hp.com/ucmdb/1/types/classmodel", IsNullable=false)]
        public UcmdbClassHierarchyNode[] classHierarchy;
        
        public ResComments comments;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
    public class getClassAncestors {
        
        public CmdbContext cmdbContext;
        
        public string className;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getCIsByIdResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types", IsNullable=false)]
        public CI[] CIs;
        
        public ChunkInfo chunkInfo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getCIsById {
        
        public CmdbContext cmdbContext;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("typedProperties", Namespace="http://schemas.hp.com/ucmdb/1/types/props", IsNullable=false)]
        public TypedProperties[] CIsTypedProperties;
        
        /// <summary>
        /// Written as an IDs wrapper with one ID item per entry in the types namespace; an empty
        /// array yields an empty wrapper, and a null array omits the wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types", IsNullable=false)]
        public ID[] IDs;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getCIsByTypeResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types", IsNullable=false)]
        public CI[] CIs;
        
        public ChunkInfo chunkInfo;
    }
}
