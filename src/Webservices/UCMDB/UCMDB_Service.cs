/*
 * Provides a SOAP 1.1 client for a remote configuration-item service, with blocking and Begin/End
 * asynchronous calls for each operation, plus some of the XML-serializable request, fault and data
 * types those calls exchange. Every operation follows one path: the caller builds a request object
 * and the client method passes it as the only element of an object array to the inherited
 * SoapHttpClientProtocol machinery. That machinery serializes the request as a bare
 * document-literal body, posts it to Url, deserializes the reply and returns it as element zero of
 * a result array, which the method casts to its response type. Each BeginX hands back an
 * IAsyncResult that must later go to the matching EndX to get the same typed response. Per-client
 * state such as Url, credentials and timeout comes from the base class and is shared by every call
 * made on one instance.
 */
namespace LORBEFEN.Webservices.UCMDB {
    /// <summary>
    /// The debugger steps over this class's methods. The binding attribute ties every operation
    /// below to the named SOAP 1.1 binding and its namespace. Each XmlInclude registers a type with
    /// the serializer built for this client, so instances of that type can be written and read even
    /// where a member is declared as a base type or as object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UcmdbServiceSOAP11Binding", Namespace="http://schemas.hp.com/ucmdb/1/services/ucmdb")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ucmdbFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShallowTopology))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Parameters))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(impactResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(impactRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Condition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(executeTopologyQueryWithParametersResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CIProp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CINode[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParameterizedNode[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParameterizedCondition[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImpactStep[][]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImpactRuleName[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Action[]))]
    public class UcmdbService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each new instance starts with this fixed endpoint. Assign Url before the first call to
        /// reach another server, because every Invoke and BeginInvoke posts to whatever Url holds
        /// at that moment.
        /// </summary>
        public UcmdbService() {
            this.Url = "http://10.1.3.4:8080/axis2/services/UcmdbService";
        }
        
        /// <summary>
        /// Literal use with Bare parameter style means the request object itself becomes the root
        /// of the SOAP body, under the element name and namespace set on the parameter, with no
        /// wrapper element added. The return attribute names the reply element that is expected and
        /// read into the response type. The first argument is the SOAPAction header value that is
        /// sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getCIsByType", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCIsByTypeResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public getCIsByTypeResponse getCIsByType([System.Xml.Serialization.XmlElementAttribute("getCIsByType", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] getCIsByType getCIsByType1) {
            // Invoke finds this method's SOAP metadata by the name passed here, so the string must
            // match the C# method name. The array must list the arguments in parameter order. A
            // SOAP fault from the server surfaces as a SoapException thrown from Invoke, so the
            // cast below is reached only after a successful reply.
            object[] results = this.Invoke("getCIsByType", new object[] {
                        getCIsByType1});
            // With one bare return value, the result array holds exactly one element: the
            // deserialized reply body, which is cast back to its declared type.
            return ((getCIsByTypeResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback runs when the call completes, and
        /// asyncState comes back unchanged through IAsyncResult.AsyncState so the callback can tell
        /// calls apart.
        /// </summary>
        public System.IAsyncResult BegingetCIsByType(getCIsByType getCIsByType1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCIsByType", new object[] {
                        getCIsByType1}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks until the call started by BegingetCIsByType finishes, then rethrows any
        /// fault or transport error raised during the call. Pass only the IAsyncResult that the
        /// matching Begin method returned.
        /// </summary>
        public getCIsByTypeResponse EndgetCIsByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getCIsByTypeResponse)(results[0]));
        }
        
        /// <summary>
        /// Follows the same bare document-literal pattern as getCIsByType, with request and reply
        /// elements in the same query parameters namespace; only the element names and the action
        /// string differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getCIsById", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCIsByIdResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public getCIsByIdResponse getCIsById([System.Xml.Serialization.XmlElementAttribute("getCIsById", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] getCIsById getCIsById1) {
            object[] results = this.Invoke("getCIsById", new object[] {
                        getCIsById1});
            return ((getCIsByIdResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetCIsById(getCIsById getCIsById1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCIsById", new object[] {
                        getCIsById1}, callback, asyncState);
        }
        
        public getCIsByIdResponse EndgetCIsById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getCIsByIdResponse)(results[0]));
        }
        
        /// <summary>
        /// The SOAPAction header here carries a urn: prefix, while the body element and the name
        /// passed to Invoke do not. A server that dispatches on the header sees the prefixed form.
        /// Request and reply live in the classmodel parameters namespace, which
        /// getCmdbClassDefinition and getAllClassesHierarchy share.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getClassAncestors", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getClassAncestorsResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
        public getClassAncestorsResponse getClassAncestors([System.Xml.Serialization.XmlElementAttribute("getClassAncestors", Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")] getClassAncestors getClassAncestors1) {
            object[] results = this.Invoke("getClassAncestors", new object[] {
                        getClassAncestors1});
            return ((getClassAncestorsResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetClassAncestors(getClassAncestors getClassAncestors1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getClassAncestors", new object[] {
                        getClassAncestors1}, callback, asyncState);
        }
        
        public getClassAncestorsResponse EndgetClassAncestors(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getClassAncestorsResponse)(results[0]));
        }
        
        /// <summary>
        /// Request and reply elements use the update parameters namespace, which the add, delete
        /// and update operations share. The call sequence is the same as for the query operations
        /// above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("addCIsAndRelations", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addCIsAndRelationsResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
        public addCIsAndRelationsResponse addCIsAndRelations([System.Xml.Serialization.XmlElementAttribute("addCIsAndRelations", Namespace="http://schemas.hp.com/ucmdb/1/params/update")] addCIsAndRelations addCIsAndRelations1) {
            object[] results = this.Invoke("addCIsAndRelations", new object[] {
                        addCIsAndRelations1});
            return ((addCIsAndRelationsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginaddCIsAndRelations(addCIsAndRelations addCIsAndRelations1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addCIsAndRelations", new object[] {
                        addCIsAndRelations1}, callback, asyncState);
        }
        
        public addCIsAndRelationsResponse EndaddCIsAndRelations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((addCIsAndRelationsResponse)(results[0]));
        }
        
        /// <summary>
        /// Takes an executeTopologyQueryByName request and returns its response through the same
        /// single-argument Invoke path, in the query parameters namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("executeTopologyQueryByName", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("executeTopologyQueryByNameResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public executeTopologyQueryByNameResponse executeTopologyQueryByName([System.Xml.Serialization.XmlElementAttribute("executeTopologyQueryByName", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] executeTopologyQueryByName executeTopologyQueryByName1) {
            object[] results = this.Invoke("executeTopologyQueryByName", new object[] {
                        executeTopologyQueryByName1});
            return ((executeTopologyQueryByNameResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginexecuteTopologyQueryByName(executeTopologyQueryByName executeTopologyQueryByName1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeTopologyQueryByName", new object[] {
                        executeTopologyQueryByName1}, callback, asyncState);
        }
        
        public executeTopologyQueryByNameResponse EndexecuteTopologyQueryByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((executeTopologyQueryByNameResponse)(results[0]));
        }
        
        /// <summary>
        /// Request and reply use the impact parameters namespace, which getImpactRulesByNamePrefix,
        /// getImpactPath and calculateImpact share.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getImpactRulesByGroupName", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getImpactRulesByGroupNameResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
        public getImpactRulesByGroupNameResponse getImpactRulesByGroupName([System.Xml.Serialization.XmlElementAttribute("getImpactRulesByGroupName", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")] getImpactRulesByGroupName getImpactRulesByGroupName1) {
            object[] results = this.Invoke("getImpactRulesByGroupName", new object[] {
                        getImpactRulesByGroupName1});
            return ((getImpactRulesByGroupNameResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetImpactRulesByGroupName(getImpactRulesByGroupName getImpactRulesByGroupName1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getImpactRulesByGroupName", new object[] {
                        getImpactRulesByGroupName1}, callback, asyncState);
        }
        
        public getImpactRulesByGroupNameResponse EndgetImpactRulesByGroupName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getImpactRulesByGroupNameResponse)(results[0]));
        }
        
        /// <summary>
        /// Same bare pattern in the query parameters namespace. Any filtering is carried inside the
        /// request object rather than in extra method parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFilteredCIsByType", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFilteredCIsByTypeResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public getFilteredCIsByTypeResponse getFilteredCIsByType([System.Xml.Serialization.XmlElementAttribute("getFilteredCIsByType", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] getFilteredCIsByType getFilteredCIsByType1) {
            object[] results = this.Invoke("getFilteredCIsByType", new object[] {
                        getFilteredCIsByType1});
            return ((getFilteredCIsByTypeResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetFilteredCIsByType(getFilteredCIsByType getFilteredCIsByType1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFilteredCIsByType", new object[] {
                        getFilteredCIsByType1}, callback, asyncState);
        }
        
        public getFilteredCIsByTypeResponse EndgetFilteredCIsByType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getFilteredCIsByTypeResponse)(results[0]));
        }
        
        /// <summary>
        /// Like getClassAncestors, this operation sends a SOAPAction prefixed with urn:, although
        /// its body elements are in the query parameters namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCINeighbours", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCINeighboursResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public getCINeighboursResponse getCINeighbours([System.Xml.Serialization.XmlElementAttribute("getCINeighbours", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] getCINeighbours getCINeighbours1) {
            object[] results = this.Invoke("getCINeighbours", new object[] {
                        getCINeighbours1});
            return ((getCINeighboursResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetCINeighbours(getCINeighbours getCINeighbours1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCINeighbours", new object[] {
                        getCINeighbours1}, callback, asyncState);
        }
        
        public getCINeighboursResponse EndgetCINeighbours(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getCINeighboursResponse)(results[0]));
        }
        
        /// <summary>
        /// Impact-namespace operation with the same single-argument Invoke and one-element result
        /// cast as the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getImpactRulesByNamePrefix", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getImpactRulesByNamePrefixResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
        public getImpactRulesByNamePrefixResponse getImpactRulesByNamePrefix([System.Xml.Serialization.XmlElementAttribute("getImpactRulesByNamePrefix", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")] getImpactRulesByNamePrefix getImpactRulesByNamePrefix1) {
            object[] results = this.Invoke("getImpactRulesByNamePrefix", new object[] {
                        getImpactRulesByNamePrefix1});
            return ((getImpactRulesByNamePrefixResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetImpactRulesByNamePrefix(getImpactRulesByNamePrefix getImpactRulesByNamePrefix1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getImpactRulesByNamePrefix", new object[] {
                        getImpactRulesByNamePrefix1}, callback, asyncState);
        }
        
        public getImpactRulesByNamePrefixResponse EndgetImpactRulesByNamePrefix(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getImpactRulesByNamePrefixResponse)(results[0]));
        }
        
        /// <summary>
        /// Uses the urn:-prefixed action form and the classmodel namespace, like getClassAncestors
        /// and getAllClassesHierarchy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getCmdbClassDefinition", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCmdbClassDefinitionResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
        public getCmdbClassDefinitionResponse getCmdbClassDefinition([System.Xml.Serialization.XmlElementAttribute("getCmdbClassDefinition", Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")] getCmdbClassDefinition getCmdbClassDefinition1) {
            object[] results = this.Invoke("getCmdbClassDefinition", new object[] {
                        getCmdbClassDefinition1});
            return ((getCmdbClassDefinitionResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetCmdbClassDefinition(getCmdbClassDefinition getCmdbClassDefinition1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCmdbClassDefinition", new object[] {
                        getCmdbClassDefinition1}, callback, asyncState);
        }
        
        public getCmdbClassDefinitionResponse EndgetCmdbClassDefinition(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getCmdbClassDefinitionResponse)(results[0]));
        }
        
        /// <summary>
        /// Impact-namespace operation. The response element read back is getImpactPathResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getImpactPath", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getImpactPathResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
        public getImpactPathResponse getImpactPath([System.Xml.Serialization.XmlElementAttribute("getImpactPath", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")] getImpactPath getImpactPath1) {
            object[] results = this.Invoke("getImpactPath", new object[] {
                        getImpactPath1});
            return ((getImpactPathResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetImpactPath(getImpactPath getImpactPath1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getImpactPath", new object[] {
                        getImpactPath1}, callback, asyncState);
        }
        
        public getImpactPathResponse EndgetImpactPath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getImpactPathResponse)(results[0]));
        }
        
        /// <summary>
        /// Third urn:-prefixed action in the classmodel namespace; the call pattern is unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getAllClassesHierarchy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAllClassesHierarchyResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")]
        public getAllClassesHierarchyResponse getAllClassesHierarchy([System.Xml.Serialization.XmlElementAttribute("getAllClassesHierarchy", Namespace="http://schemas.hp.com/ucmdb/1/params/classmodel")] getAllClassesHierarchy getAllClassesHierarchy1) {
            object[] results = this.Invoke("getAllClassesHierarchy", new object[] {
                        getAllClassesHierarchy1});
            return ((getAllClassesHierarchyResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetAllClassesHierarchy(getAllClassesHierarchy getAllClassesHierarchy1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllClassesHierarchy", new object[] {
                        getAllClassesHierarchy1}, callback, asyncState);
        }
        
        public getAllClassesHierarchyResponse EndgetAllClassesHierarchy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getAllClassesHierarchyResponse)(results[0]));
        }
        
        /// <summary>
        /// The expected reply element is named executeTopologyQueryWithParametersResponse, but the
        /// declared return type is executeTopologyQueryByNameWithParametersResponse. The serializer
        /// therefore reads that element into the ByName response class, the same class the
        /// executeTopologyQueryByNameWithParameters operation returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("executeTopologyQueryWithParameters", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("executeTopologyQueryWithParametersResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public executeTopologyQueryByNameWithParametersResponse executeTopologyQueryWithParameters([System.Xml.Serialization.XmlElementAttribute("executeTopologyQueryWithParameters", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] executeTopologyQueryWithParameters executeTopologyQueryWithParameters1) {
            object[] results = this.Invoke("executeTopologyQueryWithParameters", new object[] {
                        executeTopologyQueryWithParameters1});
            // The cast target matches the declared return type above, so results[0] has already
            // been deserialized as the ByName response class.
            return ((executeTopologyQueryByNameWithParametersResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginexecuteTopologyQueryWithParameters(executeTopologyQueryWithParameters executeTopologyQueryWithParameters1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeTopologyQueryWithParameters", new object[] {
                        executeTopologyQueryWithParameters1}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same response class as the blocking call, so callers handle both
        /// query-with-parameters operations through one result type.
        /// </summary>
        public executeTopologyQueryByNameWithParametersResponse EndexecuteTopologyQueryWithParameters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((executeTopologyQueryByNameWithParametersResponse)(results[0]));
        }
        
        /// <summary>
        /// Update-namespace operation, sent and read the same way as addCIsAndRelations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("deleteCIsAndRelations", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteCIsAndRelationsResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
        public deleteCIsAndRelationsResponse deleteCIsAndRelations([System.Xml.Serialization.XmlElementAttribute("deleteCIsAndRelations", Namespace="http://schemas.hp.com/ucmdb/1/params/update")] deleteCIsAndRelations deleteCIsAndRelations1) {
            object[] results = this.Invoke("deleteCIsAndRelations", new object[] {
                        deleteCIsAndRelations1});
            return ((deleteCIsAndRelationsResponse)(results[0]));
        }
        
        public System.IAsyncResult BegindeleteCIsAndRelations(deleteCIsAndRelations deleteCIsAndRelations1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteCIsAndRelations", new object[] {
                        deleteCIsAndRelations1}, callback, asyncState);
        }
        
        public deleteCIsAndRelationsResponse EnddeleteCIsAndRelations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((deleteCIsAndRelationsResponse)(results[0]));
        }
        
        /// <summary>
        /// Update-namespace operation; the request object is the whole body root, so everything it
        /// carries must be set on that object before the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("updateCIsAndRelations", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateCIsAndRelationsResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/update")]
        public updateCIsAndRelationsResponse updateCIsAndRelations([System.Xml.Serialization.XmlElementAttribute("updateCIsAndRelations", Namespace="http://schemas.hp.com/ucmdb/1/params/update")] updateCIsAndRelations updateCIsAndRelations1) {
            object[] results = this.Invoke("updateCIsAndRelations", new object[] {
                        updateCIsAndRelations1});
            return ((updateCIsAndRelationsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateCIsAndRelations(updateCIsAndRelations updateCIsAndRelations1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateCIsAndRelations", new object[] {
                        updateCIsAndRelations1}, callback, asyncState);
        }
        
        public updateCIsAndRelationsResponse EndupdateCIsAndRelations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((updateCIsAndRelationsResponse)(results[0]));
        }
        
        /// <summary>
        /// Its declared reply element and return type share one name, unlike
        /// executeTopologyQueryWithParameters above, which maps a differently named element onto
        /// the same class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("executeTopologyQueryByNameWithParameters", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("executeTopologyQueryByNameWithParametersResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public executeTopologyQueryByNameWithParametersResponse executeTopologyQueryByNameWithParameters([System.Xml.Serialization.XmlElementAttribute("executeTopologyQueryByNameWithParameters", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] executeTopologyQueryByNameWithParameters executeTopologyQueryByNameWithParameters1) {
            object[] results = this.Invoke("executeTopologyQueryByNameWithParameters", new object[] {
                        executeTopologyQueryByNameWithParameters1});
            return ((executeTopologyQueryByNameWithParametersResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginexecuteTopologyQueryByNameWithParameters(executeTopologyQueryByNameWithParameters executeTopologyQueryByNameWithParameters1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeTopologyQueryByNameWithParameters", new object[] {
                        executeTopologyQueryByNameWithParameters1}, callback, asyncState);
        }
        
        public executeTopologyQueryByNameWithParametersResponse EndexecuteTopologyQueryByNameWithParameters(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((executeTopologyQueryByNameWithParametersResponse)(results[0]));
        }
        
        /// <summary>
        /// Query-namespace operation that returns getQueryNameOfViewResponse through the usual
        /// one-element result cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getQueryNameOfView", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getQueryNameOfViewResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public getQueryNameOfViewResponse getQueryNameOfView([System.Xml.Serialization.XmlElementAttribute("getQueryNameOfView", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] getQueryNameOfView getQueryNameOfView1) {
            object[] results = this.Invoke("getQueryNameOfView", new object[] {
                        getQueryNameOfView1});
            return ((getQueryNameOfViewResponse)(results[0]));
        }
        
        public System.IAsyncResult BegingetQueryNameOfView(getQueryNameOfView getQueryNameOfView1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getQueryNameOfView", new object[] {
                        getQueryNameOfView1}, callback, asyncState);
        }
        
        public getQueryNameOfViewResponse EndgetQueryNameOfView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getQueryNameOfViewResponse)(results[0]));
        }
        
        /// <summary>
        /// The SOAPAction string here is pullChunkResult, while the method, the name passed to
        /// Invoke and the body element are all pullTopologyMapChunks. Because Invoke looks up
        /// metadata by method name, the header sent is pullChunkResult and the body root is
        /// pullTopologyMapChunks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("pullChunkResult", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("pullTopologyMapChunksResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public pullTopologyMapChunksResponse pullTopologyMapChunks([System.Xml.Serialization.XmlElementAttribute("pullTopologyMapChunks", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] pullTopologyMapChunks pullTopologyMapChunks1) {
            object[] results = this.Invoke("pullTopologyMapChunks", new object[] {
                        pullTopologyMapChunks1});
            return ((pullTopologyMapChunksResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginpullTopologyMapChunks(pullTopologyMapChunks pullTopologyMapChunks1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pullTopologyMapChunks", new object[] {
                        pullTopologyMapChunks1}, callback, asyncState);
        }
        
        public pullTopologyMapChunksResponse EndpullTopologyMapChunks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((pullTopologyMapChunksResponse)(results[0]));
        }
        
        /// <summary>
        /// Query-namespace operation in the same bare style. Its request and reply types are
        /// releaseChunks and releaseChunksResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("releaseChunks", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("releaseChunksResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
        public releaseChunksResponse releaseChunks([System.Xml.Serialization.XmlElementAttribute("releaseChunks", Namespace="http://schemas.hp.com/ucmdb/1/params/query")] releaseChunks releaseChunks1) {
            object[] results = this.Invoke("releaseChunks", new object[] {
                        releaseChunks1});
            return ((releaseChunksResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginreleaseChunks(releaseChunks releaseChunks1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("releaseChunks", new object[] {
                        releaseChunks1}, callback, asyncState);
        }
        
        public releaseChunksResponse EndreleaseChunks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((releaseChunksResponse)(results[0]));
        }
        
        /// <summary>
        /// Impact-namespace operation that ends the client's list of operations; it follows the
        /// same blocking and Begin/End pattern as every other operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("calculateImpact", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("calculateImpactResponse", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")]
        public calculateImpactResponse calculateImpact([System.Xml.Serialization.XmlElementAttribute("calculateImpact", Namespace="http://schemas.hp.com/ucmdb/1/params/impact")] calculateImpact calculateImpact1) {
            object[] results = this.Invoke("calculateImpact", new object[] {
                        calculateImpact1});
            return ((calculateImpactResponse)(results[0]));
        }
        
        public System.IAsyncResult BegincalculateImpact(calculateImpact calculateImpact1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("calculateImpact", new object[] {
                        calculateImpact1}, callback, asyncState);
        }
        
        public calculateImpactResponse EndcalculateImpact(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((calculateImpactResponse)(results[0]));
        }
    }

    /// <summary>
    /// Request body for getCIsByType. The serializer writes the public fields as child elements in
    /// declaration order and leaves out any field that is null, so an unset properties field
    /// produces no element at all.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/query")]
    public class getCIsByType {
        
        /// <summary>
        /// Written as a cmdbContext child element holding a CmdbContext; when null, it is omitted
        /// from the request.
        /// </summary>
        public CmdbContext cmdbContext;
        
        /// <summary>
        /// Plain string child element; a null value leaves the element out rather than sending an
        /// empty one.
        /// </summary>
        public string type;
        
        /// <summary>
        /// Serialized as a properties child element when set.
        /// </summary>
        public CustomProperties properties;
    }
    
    /// <summary>
    /// Single-field context object whose XML type lives in the shared types namespace, so it can be
    /// reused by requests in other parameter namespaces.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class CmdbContext {
        
        public string callerApplication;
    }

    /// <summary>
    /// Carries a fault's msg and stacktrace strings. It is registered with the client through
    /// XmlInclude so the serializer knows its type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/params/ucmdb")]
    public class ucmdbFault {
        
        public string msg;
        
        public string stacktrace;
    }

    /// <summary>
    /// Links a set of triggering CIs to the CIs they affect under a named rule. The ImpactStep[][]
    /// registration on the client lets jagged arrays of these steps be serialized.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/impact")]
    public class ImpactStep {
        
        /// <summary>
        /// Each array is written inside a wrapper element named after the field, and each entry
        /// becomes an impactedCI child. For example, two entries produce a triggerCI element
        /// containing two impactedCI elements. IsNullable=false makes null entries drop out instead
        /// of being written as nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("impactedCI", IsNullable=false)]
        public ImpactedCI[] triggerCI;
        
        public string ruleName;
        
        /// <summary>
        /// The wrapper element is impactedCI and its items are also named impactedCI, so the same
        /// name appears at two nesting levels.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("impactedCI", IsNullable=false)]
        public ImpactedCI[] impactedCI;
    }
    
    /// <summary>
    /// Adds no fields of its own and inherits ID and type from ShallowCI. It exists as a separate
    /// XML type in the impact namespace, and a ShallowCI-typed slot can hold one because of the
    /// XmlInclude on ShallowCI.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/impact")]
    public class ImpactedCI : ShallowCI {
    }
    
    /// <summary>
    /// The XmlInclude lets a member declared as ShallowCI hold an ImpactedCI. The serializer then
    /// marks that element with an xsi:type naming the derived type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImpactedCI))]
    public class ShallowCI {
        
        /// <summary>
        /// Field and type share the name ID; inside this class the field name takes precedence, and
        /// the type is reached because the declaration names it in type position.
        /// </summary>
        public ID ID;
        
        /// <summary>
        /// Plain string written as a type element after ID, following declaration order.
        /// </summary>
        public string type;
    }
    
    /// <summary>
    /// Serialized as an element whose text content is Value, with temp as an optional attribute on
    /// the same element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ID {
        
        /// <summary>
        /// DefaultValue(false) makes the serializer omit the attribute whenever temp is false. When
        /// reading, a missing attribute leaves temp at false. For example, temp true with Value "x"
        /// gives an ID element with temp="true" and text x, while temp false writes only the text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool temp;
        
        /// <summary>
        /// XmlText puts this string directly as the element's content rather than as a child
        /// element; a null Value writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <summary>
    /// Has no members, so each instance serializes as an empty element. The Action[] registration
    /// on the client covers arrays of it. Inside this namespace the simple name Action refers to
    /// this class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types/impact")]
    public class Action {
    }
    
    /// <summary>
    /// Groups CIs, plain relations and compound relations, each as a wrapped array. A null array
    /// omits its wrapper element entirely, and an empty array writes an empty wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ShallowTopology {
        
        /// <summary>
        /// The wrapper element is CIs and each item is a shallowCI element; null entries are
        /// skipped because IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("shallowCI", IsNullable=false)]
        public ShallowCI[] CIs;
        
        /// <summary>
        /// The wrapper element is relations and each item is a shallowRelation element; null
        /// entries are left out.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("shallowRelation", IsNullable=false)]
        public ShallowRelation[] relations;
        
        /// <summary>
        /// The wrapper is compoundRelations and items are written as shallowCompoundRelations
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("shallowCompoundRelations", IsNullable=false)]
        public ShallowCompoundRelation[] compoundRelations;
    }
    
    /// <summary>
    /// A relation with its own ID and type plus two endpoint IDs in the same ID shape as
    /// ShallowCI.ID, so each endpoint can carry a temp flag.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ShallowRelation {
        
        public ID ID;
        
        public string type;
        
        public ID end1ID;
        
        public ID end2ID;
    }
    
    /// <summary>
    /// Same ID and endpoint fields as ShallowRelation but without type. It does not derive from
    /// ShallowRelation, so neither can be substituted for the other in a typed slot.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.hp.com/ucmdb/1/types")]
    public class ShallowCompoundRelation {
        
        public ID ID;
        
        /// <summary>
        /// Endpoint references use the ID class, so each one serializes as text content with an
        /// optional temp attribute.
        /// </summary>
        public ID end1ID;
        
        public ID end2ID;
    }
}
