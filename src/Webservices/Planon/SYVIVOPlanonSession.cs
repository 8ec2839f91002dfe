namespace LORBEFEN.Webservices.Planon {
    
    
    /// <summary>
    /// The session service beside SYVIVOPlanonService: login hands out the session key that
    /// logout ends.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SYVIVOPlanonSessionSoap11Binding", Namespace="http://PlanonService.Jalrotra.ws")]
    public class SYVIVOPlanonSession : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SYVIVOPlanonSession(string url) {
            this.Url = url;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:login", RequestNamespace="http://PlanonService.Jalrotra.ws", ResponseNamespace="http://PlanonService.Jalrotra.ws", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string login([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param0, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param1) {
            object[] results = this.Invoke("login", new object[] {
                        param0,
                        param1});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The reply's boolean is optional: returnSpecified tells whether the service sent it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:logout", RequestNamespace="http://PlanonService.Jalrotra.ws", ResponseNamespace="http://PlanonService.Jalrotra.ws", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void logout([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param0, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("logout", new object[] {
                        param0});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void saveMultiCompletedEventHandler(object sender, saveMultiCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class saveMultiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal saveMultiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void getFieldTypesCompletedEventHandler(object sender, getFieldTypesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getFieldTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getFieldTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void saveCompletedEventHandler(object sender, saveCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class saveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal saveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
