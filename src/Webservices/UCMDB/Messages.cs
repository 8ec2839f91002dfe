/*
 * Each class is one SOAP body that XmlSerializer writes and reads. The XmlType namespace under the
 * service's params tree places it in its schema, and public fields become child elements in
 * declaration order. Requests that have fields carry cmdbContext first and the operation's
 * arguments after it. The classmodel response reads its class definition from a separate types
 * namespace.
 */
namespace LORBEFEN.Webservices.UCMDB {
    // The request and response bodies of the UcmdbService operations that Reference.cs does not
    // declare, with the members that uCMDBClass and uCMDBConsolidation set and read.
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
    public class updateCIsAndRelations {
        
        /// <summary>
        /// Written before CIsAndRelationsUpdates, so swapping the two fields swaps their order in
        /// the request.
        /// </summary>
        public CmdbContext cmdbContext;
        
        /// <summary>
        /// Holds the CIs and relations to send; a null array inside it is left out of the XML
        /// rather than sent empty.
        /// </summary>
        public CIsAndRelationsUpdates CIsAndRelationsUpdates;
    }
    
    /// <summary>
    /// Has no members, so nothing is read from the reply body of this operation.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
    public class updateCIsAndRelationsResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
    public class deleteCIsAndRelations {
        
        /// <summary>
        /// Same two fields in the same order as updateCIsAndRelations; only the type, not its
        /// content, tells a delete from an update.
        /// </summary>
        public CmdbContext cmdbContext;
        
        public CIsAndRelationsUpdates CIsAndRelationsUpdates;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
    public class deleteCIsAndRelationsResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
    public class getCmdbClassDefinition {
        
        public CmdbContext cmdbContext;
        
        /// <summary>
        /// The class to describe; the reply's UcmdbClass.parentName is the same kind of value, so
        /// it can be passed here to read the parent in turn.
        /// </summary>
        public string className;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
    public class getCmdbClassDefinitionResponse {
        
        /// <summary>
        /// The class's own attributes and the name of its parent class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/classmodel")]
        public UcmdbClass UcmdbClass;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
    public class getAllClassesHierarchy {
        
        /// <summary>
        /// The only field, so the request sends just the context, with no class name to narrow the
        /// hierarchy asked for.
        /// </summary>
        public CmdbContext cmdbContext;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
    public class getAllClassesHierarchyResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class executeTopologyQueryByNameWithParametersResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getQueryNameOfView {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class getImpactRulesByGroupName {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class getImpactRulesByGroupNameResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class getImpactRulesByNamePrefix {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class getImpactRulesByNamePrefixResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class getImpactPath {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class getImpactPathResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class calculateImpact {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
    public class calculateImpactResponse {
    }
}
