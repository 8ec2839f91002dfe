namespace LORBEFEN.Webservices.Planon {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SYVIVOPlanonServiceSoap11Binding", Namespace="http://PlanonService.Jalrotra.ws")]
    public class SYVIVOPlanonService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback saveMultiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFieldTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public SYVIVOPlanonService(string url) {
            this.Url = url;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event saveMultiCompletedEventHandler saveMultiCompleted;
        
        public event getFieldTypesCompletedEventHandler getFieldTypesCompleted;
        
        public event saveCompletedEventHandler saveCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:saveMulti", RequestNamespace="http://PlanonService.Jalrotra.ws", ResponseNamespace="http://PlanonService.Jalrotra.ws", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string saveMulti([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param0, [System.Xml.Serialization.XmlElementAttribute("param1", IsNullable=true)] System.Collections.Generic.List<PlanonEntity> param1) {
            object[] results = this.Invoke("saveMulti", new object[] {
                        param0,
                        param1});
            return ((string)(results[0]));
        }
        
        public void saveMultiAsync(string param0, System.Collections.Generic.List<PlanonEntity> param1) {
            this.saveMultiAsync(param0, param1, null);
        }

        public void saveMultiAsync(string param0, System.Collections.Generic.List<PlanonEntity> param1, object userState) {
            if ((this.saveMultiOperationCompleted == null)) {
                this.saveMultiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveMultiOperationCompleted);
            }
            this.InvokeAsync("saveMulti", new object[] {
                        param0,
                        param1}, this.saveMultiOperationCompleted, userState);
        }
        
        private void OnsaveMultiOperationCompleted(object arg) {
            if ((this.saveMultiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveMultiCompleted(this, new saveMultiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getFieldTypes", RequestNamespace="http://PlanonService.Jalrotra.ws", ResponseNamespace="http://PlanonService.Jalrotra.ws", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public EntityDefinition getFieldTypes([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param0) {
            object[] results = this.Invoke("getFieldTypes", new object[] {
                        param0});
            return ((EntityDefinition)(results[0]));
        }
        
        public void getFieldTypesAsync(string param0) {
            this.getFieldTypesAsync(param0, null);
        }
        
        public void getFieldTypesAsync(string param0, object userState) {
            if ((this.getFieldTypesOperationCompleted == null)) {
                this.getFieldTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldTypesOperationCompleted);
            }
            this.InvokeAsync("getFieldTypes", new object[] {
                        param0}, this.getFieldTypesOperationCompleted, userState);
        }
        
        private void OngetFieldTypesOperationCompleted(object arg) {
            if ((this.getFieldTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFieldTypesCompleted(this, new getFieldTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:save", RequestNamespace="http://PlanonService.Jalrotra.ws", ResponseNamespace="http://PlanonService.Jalrotra.ws", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public string save([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param0, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PlanonEntity param1) {
            object[] results = this.Invoke("save", new object[] {
                        param0,
                        param1});
            return ((string)(results[0]));
        }
        
        public void saveAsync(string param0, PlanonEntity param1) {
            this.saveAsync(param0, param1, null);
        }
        
        public void saveAsync(string param0, PlanonEntity param1, object userState) {
            if ((this.saveOperationCompleted == null)) {
                this.saveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveOperationCompleted);
            }
            this.InvokeAsync("save", new object[] {
                        param0,
                        param1}, this.saveOperationCompleted, userState);
        }
        
        private void OnsaveOperationCompleted(object arg) {
            if ((this.saveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveCompleted(this, new saveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class PlanonEntity {
        
        private KeyValuesDecimals bigDecimalsField;
        
        private KeyValuesBooleans booleansField;
        
        private KeyValuesBytes bytesField;
        
        private string classnameField;
        
        private KeyValuesDates dateTimesField;
        
        private KeyValuesDates datesField;
        
        private KeyValuesIntegers integersField;
        
        private System.Collections.Generic.List<string> nullsField;

        private int primaryKeyField;
        
        private bool primaryKeyFieldSpecified;
        
        private KeyValuesStrings stringsField;
        
        private KeyValuesTimes timesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesDecimals bigDecimals {
            get {
                return this.bigDecimalsField;
            }
            set {
                this.bigDecimalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesBooleans booleans {
            get {
                return this.booleansField;
            }
            set {
                this.booleansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesBytes bytes {
            get {
                return this.bytesField;
            }
            set {
                this.bytesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string classname {
            get {
                return this.classnameField;
            }
            set {
                this.classnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesDates dateTimes {
            get {
                return this.dateTimesField;
            }
            set {
                this.dateTimesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesDates dates {
            get {
                return this.datesField;
            }
            set {
                this.datesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesIntegers integers {
            get {
                return this.integersField;
            }
            set {
                this.integersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nulls", IsNullable=true)]
        public System.Collections.Generic.List<string> nulls {
            get {
                return this.nullsField;
            }
            set {
                this.nullsField = value;
            }
        }
        
        public int primaryKey {
            get {
                return this.primaryKeyField;
            }
            set {
                this.primaryKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primaryKeySpecified {
            get {
                return this.primaryKeyFieldSpecified;
            }
            set {
                this.primaryKeyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesStrings strings {
            get {
                return this.stringsField;
            }
            set {
                this.stringsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KeyValuesTimes times {
            get {
                return this.timesField;
            }
            set {
                this.timesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesDecimals {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<System.Nullable<decimal>> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", IsNullable=true)]
        public System.Collections.Generic.List<System.Nullable<decimal>> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class FieldDefinition {
        
        private string baseValueTypeField;
        
        private string derivedBOReferenceFieldField;
        
        private bool isReferenceFieldField;

        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string baseValueType {
            get {
                return this.baseValueTypeField;
            }
            set {
                this.baseValueTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string derivedBOReferenceField {
            get {
                return this.derivedBOReferenceFieldField;
            }
            set {
                this.derivedBOReferenceFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute()]
        public bool isReferenceField {
            get {
                return this.isReferenceFieldField;
            }
            set {
                this.isReferenceFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class EntityDefinition {
        
        private string defaultReferenceDisplayValueField;
        
        private string displayNameField;
        
        private System.Collections.Generic.List<FieldDefinition> fieldsField;
        
        private string iconNameField;
        
        private string localizableKeyField;
        
        private string parentFieldNameField;

        private string tableNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string defaultReferenceDisplayValue {
            get {
                return this.defaultReferenceDisplayValueField;
            }
            set {
                this.defaultReferenceDisplayValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fields", IsNullable=true)]
        public System.Collections.Generic.List<FieldDefinition> fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string iconName {
            get {
                return this.iconNameField;
            }
            set {
                this.iconNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string localizableKey {
            get {
                return this.localizableKeyField;
            }
            set {
                this.localizableKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string parentFieldName {
            get {
                return this.parentFieldNameField;
            }
            set {
                this.parentFieldNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesTimes {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", DataType="time", IsNullable=true)]
        public System.Collections.Generic.List<System.Nullable<System.DateTime>> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesStrings {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<string> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", IsNullable=true)]
        public System.Collections.Generic.List<string> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesIntegers {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<System.Nullable<int>> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", IsNullable=true)]
        public System.Collections.Generic.List<System.Nullable<int>> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesDates {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<System.Nullable<System.DateTime>> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", IsNullable=true)]
        public System.Collections.Generic.List<System.Nullable<System.DateTime>> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesBytes {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<byte[]> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", DataType="base64Binary", IsNullable=true)]
        public System.Collections.Generic.List<byte[]> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://PlanonService.Jalrotra.ws/xsd")]
    public class KeyValuesBooleans {
        
        private System.Collections.Generic.List<string> namesField;
        
        private System.Collections.Generic.List<System.Nullable<bool>> valuesField;
        
        [System.Xml.Serialization.XmlElementAttribute("names", IsNullable=true)]
        public System.Collections.Generic.List<string> names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("values", IsNullable=true)]
        public System.Collections.Generic.List<System.Nullable<bool>> values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
}
