/*
 * Builds SOAP create, update and delete requests whose element names and field contents are filled
 * in while the XML is being written, not taken from the serialized objects. IcmWse holds the
 * endpoint URL, a Basic authorization header and a session cookie that it reuses across requests,
 * and it hands the SOAP serializer a DynamicXmlTextWriter linked back to itself. That writer
 * renames every "__TEMPLATE_CLASS__" element using InstanceClassName and swaps the namespace when
 * SM7 mode is on. It also writes InstanceProps and KeyList values as children of the "instance"
 * and "keys" elements. Callers set those members before each proxy call, and Reset clears most of
 * them between records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.ServiceModel;
using System.Web;
using System.Net.Security;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;
using SYVIVO.Common;
using System.ServiceModel.Configuration;
using System.Linq;
using LORBEFEN;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Binds the proxy to the "ICM" binding; every generated request type below uses the same
    /// namespace.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "ICM", Namespace = "http://servicecenter.peregrine.com/PWS")]
    public class IcmWse : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        /// <summary>
        /// Default namespace the XmlSerializer emits; the writer replaces it with nsSM7 when SM7
        /// mode is enabled.
        /// </summary>
        public const string nsPWS = "http://servicecenter.peregrine.com/PWS";
        public const string nsSM7 = "http://schemas.hp.com/SM/7";

        /// <summary>
        /// Set only by the seven-argument constructor; it turns on namespace rewriting in the
        /// writer and MTOM until a plain text/xml reply arrives.
        /// </summary>
        private bool UseSM7WS;

        /// <summary>
        /// Substituted for "__TEMPLATE_CLASS__" in element names at write time, so it must be set
        /// before a Create, Update or Delete call.
        /// </summary>
        public string InstanceClassName;
        /// <summary>
        /// Written inside the "instance" element of create and update requests, and used as the
        /// fallback source for key values.
        /// </summary>
        public WsStructure InstanceProps = new WsStructure();
        /// <summary>
        /// Checked first when a key value is written; InstanceProps is used only for names missing
        /// here.
        /// </summary>
        public WsStructure KeyProps = new WsStructure();
        /// <summary>
        /// Order of the key fields written inside "keys"; each name is looked up in KeyProps, then
        /// in InstanceProps.
        /// </summary>
        public List<string> KeyList = new List<string>();
        /// <summary>
        /// When non-null, the request stream is wrapped in a StreamWriterLogger that receives this
        /// name.
        /// </summary>
        public string DebugFilename;
         
        private bool UseSC6PWS = true; 
        /// <summary>
        /// Computed once in the constructor and added to every outgoing request.
        /// </summary>
        protected string authString;

        /// <summary>
        /// Passed to each writer; when true, every non-empty array is preceded by an empty element
        /// of the same name.
        /// </summary>
        private bool _clearArray;

        /// <summary>
        /// One-shot flag: the next GetWebRequest consumes it and resets it to false.
        /// </summary>
        public bool CloseSession;

        public IcmWse(bool clearArray, string host, string port, string username, string password, string scversion)
        {
            _clearArray = clearArray;       
            // Only an empty string triggers the default port.
            if (port == string.Empty)
            {
                port = "80";
            }
            // A leading slash is needed because the format string joins port and path with nothing
            // between them.
            if (!scversion.StartsWith("/"))
            {
                scversion = "/" + scversion;
            }

            this.Url = string.Format("http://{0}:{1}{2}", host, port, scversion);

            authString = "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(username + ":" + password));
        }

        /// <summary>
        /// Runs the base constructor first, so URL and credentials are set before the SM7 options.
        /// </summary>
        public IcmWse(bool clearArray, string host, string port, string username, string password, string scversion, bool useSM7WS)
            : this(clearArray, host, port, username, password, scversion) 
        {
            UseSM7WS = useSM7WS;
            if (useSM7WS)
            {
                // MTOM starts on; GetWebResponse turns it off after the first text/xml response.
                this.RequireMtom = true;
            }
        }

        public const string KeyPrefix = "";

        /// <summary>
        /// Sends an empty probe request to check that the endpoint answers; errors with the listed
        /// messages still show that the server processed the call, so they count as success.
        /// </summary>
        public void Test()
        {
            try
            {
                IcmDiagnosticsAvailabilityProbe(new IcmDiagnosticsAvailabilityProbe__Request());
            }
            catch (Exception e)
            {
                string msg = e.Message;

                if (msg == @"A CXmlApiException was raised in native code : error 16scxmlapi(16) - Invalid or missing file name in XML request" ||
                    msg == @"A CXmlApiException was raised in native code : error 16 : scxmlapi(16) - Invalid or missing file name in XML request" ||
                    msg == "Exception of type 'System.Web.Services.Protocols.SoapHeaderException' was thrown."
                )
                {
                    return;
                }

                // Any other failure is rethrown with its original stack.
                throw;
            }

        }

        /// <summary>
        /// Bare parameter style makes the request object the SOAP body element itself; the call
        /// returns the first element of Invoke's result array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Create",
        Use = System.Web.Services.Description.SoapBindingUse.Literal,
        ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
        [return: System.Xml.Serialization.XmlAnyElementAttribute()]
        public object IcmDiagnosticsAvailabilityProbe([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")] IcmDiagnosticsAvailabilityProbe__Request IcmDiagnosticsAvailabilityProbe__Request)
        {
            return ((object[])(this.Invoke("IcmDiagnosticsAvailabilityProbe", new object[] {IcmDiagnosticsAvailabilityProbe__Request})))[0];
        }

        /// <summary>
        /// The request element "Create__TEMPLATE_CLASS__Request" is renamed by the writer, e.g. to
        /// "CreateIncidentRequest" when InstanceClassName is "Incident".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Create",
        Use = System.Web.Services.Description.SoapBindingUse.Literal,
        ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
        [return: System.Xml.Serialization.XmlAnyElementAttribute()]
        public object Create__TEMPLATE_CLASS__([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")] Create__TEMPLATE_CLASS__Request Create__TEMPLATE_CLASS__Request)
        {
            return ((object[])(this.Invoke("Create__TEMPLATE_CLASS__", new object[] {
                        Create__TEMPLATE_CLASS__Request})))[0];
        }

        /// <summary>
        /// Same pattern as the create call; the writer's "update" prefix check switches field
        /// injection on.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Update",
        Use = System.Web.Services.Description.SoapBindingUse.Literal,
        ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
        [return: System.Xml.Serialization.XmlAnyElementAttribute()]
        public object Update__TEMPLATE_CLASS__([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")] Update__TEMPLATE_CLASS__Request Update__TEMPLATE_CLASS__Request)
        {
            return ((object[])(this.Invoke("Update__TEMPLATE_CLASS__", new object[] {
                        Update__TEMPLATE_CLASS__Request})))[0];
        }

        /// <summary>
        /// Delete requests get no instance fields from InstanceProps; the writer still fills their
        /// "keys" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Delete",
        Use = System.Web.Services.Description.SoapBindingUse.Literal,
        ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
        [return: System.Xml.Serialization.XmlAnyElementAttribute()]
        public object Delete__TEMPLATE_CLASS__([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")] Delete__TEMPLATE_CLASS__Request Delete__TEMPLATE_CLASS__Request)
        {
            return ((object[])(this.Invoke("Delete__TEMPLATE_CLASS__", new object[] {
                        Delete__TEMPLATE_CLASS__Request})))[0];
        }

        /// <summary>
        /// Attaches the authorization header and any stored cookie to each request.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            request.Headers["Authorization"] = authString;

            if (!string.IsNullOrEmpty(sessionCookie))
            {
                request.Headers["Cookie"] = sessionCookie;
            }

            // The closing request still carries the old cookie; clearing it afterwards lets the
            // next response supply a new one, and disabling keep-alive drops the connection after
            // this call.
            if (CloseSession)
            {
                ((HttpWebRequest)request).KeepAlive = false;
                sessionCookie = string.Empty;
                CloseSession = false;
            }

            return request;
        }

        /// <summary>
        /// Holds the first Set-Cookie header seen while empty; replaced only after CloseSession has
        /// cleared it.
        /// </summary>
        public string sessionCookie = string.Empty;


        /// <summary>
        /// Inspects each synchronous response to adjust MTOM and capture the session cookie.
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);

            // A text/xml reply means the server answered without MTOM, so later requests are sent
            // as plain XML.
            if (UseSM7WS && response.Headers[HttpResponseHeader.ContentType].ToLower().StartsWith("text/xml"))
            {
                this.RequireMtom = false;
            }

            // A cookie already held is kept even if the server sends a new Set-Cookie.
            if (string.IsNullOrEmpty(sessionCookie))
            {
                string r = response.Headers[HttpResponseHeader.SetCookie];
                if (!string.IsNullOrEmpty(r))
                {
                    sessionCookie = r;
                }
            }

            return response;
        }

        /// <summary>
        /// Delegates only; the asynchronous path neither captures cookies nor changes MTOM.
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            return base.GetWebResponse(request, result);
        }

        /// <summary>
        /// Without a RequestEncoding, UTF-8 without a byte-order mark is used.
        /// </summary>
        protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            var encoding = (this.RequestEncoding != null) ? this.RequestEncoding : new UTF8Encoding(false);
            Stream stream = message.Stream;

            DynamicXmlTextWriter res;

            if (DebugFilename != null)
            {
                res = new DynamicXmlTextWriter(new StreamWriterLogger(stream, encoding, bufferSize, DebugFilename), UseSM7WS, _clearArray);
            }
            else
            {
                res = new DynamicXmlTextWriter(new StreamWriter(stream, encoding, bufferSize), UseSM7WS, _clearArray);
            }

            // The writer reads InstanceClassName and the property collections through this link
            // during serialization, so it is set before the writer is returned.
            res.IcmWse = this;
            return res;
        }

        /// <summary>
        /// Clears InstanceClassName, InstanceProps and KeyList; KeyProps is left as it is.
        /// </summary>
        public void Reset()
        {
            InstanceClassName = null;
            InstanceProps.Clear();
            KeyList.Clear();
        }

        /// <summary>
        /// Has no members, so it serializes as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://servicecenter.peregrine.com/PWS")]
        [System.SerializableAttribute()]
        public class IcmDiagnosticsAvailabilityProbe__Request
        {

            public IcmDiagnosticsAvailabilityProbe__Request()
            {
            }
        }
    }

    /// <summary>
    /// Serializes as normal but rewrites element names and namespaces and adds the children taken
    /// from IcmWse's collections.
    /// </summary>
    public class DynamicXmlTextWriter : XmlTextWriter
    {
        public IcmWse IcmWse;
        StreamWriterLogger _sw;
        /// <summary>
        /// Carries over between elements: an element whose name starts with "update" or "create"
        /// sets it, one starting with "retrieve" clears it, and later "instance" elements act on
        /// the current value.
        /// </summary>
        bool _inject;
        private bool _useSM7WS;
        private bool _clearArray;

        public DynamicXmlTextWriter(TextWriter w, bool useSM7WS, bool clearArray)
            : base(w)
        {
            _sw = w as StreamWriterLogger;
            _useSM7WS = useSM7WS;
            _clearArray = clearArray;
        }

        /// <summary>
        /// Order matters: namespace swap, then renaming, then the injection flag, then the base
        /// write, and only then the injected children, so they land inside the element just opened.
        /// </summary>
        public override void WriteStartElement(string prefix, string localName, string ns)
        {
            if (_useSM7WS)
            {
                if (ns != null && ns.Equals(IcmWse.nsPWS))
                {
                    ns = IcmWse.nsSM7;
                }
            }
            if (localName.Contains("__TEMPLATE_CLASS__"))
            {
                localName = localName.Replace("__TEMPLATE_CLASS__", IcmWse.InstanceClassName);
            }
            // Compared in lower case, so "RetrieveX" and "retrieveX" both switch injection off.
            if (localName.ToLower().StartsWith("retrieve"))
            {
                _inject = false;
            }
            if (localName.ToLower().StartsWith("update") || localName.ToLower().StartsWith("create"))
            {
                _inject = true;
            }
            base.WriteStartElement(prefix, localName, ns);
            // Example: "UpdateIncidentRequest" sets the flag, so the next "instance" element
            // receives every InstanceProps entry.
            if (localName == "instance" && _inject)
            {
                AddCustomFields(IcmWse.InstanceProps);
            }
            // Keys are written whatever the flag, so delete requests also carry them.
            if (localName == "keys")
            {
                AddKeys();
            }
        }

        /// <summary>
        /// Writes one field per KeyList entry, in list order, as text from ToString.
        /// </summary>
        public void AddKeys()
        {
            foreach (var name in IcmWse.KeyList)
            {
                if (IcmWse.KeyProps.ContainsKey(name))
                {
                    WriteCustomField(name, IcmWse.KeyProps[name].ToString());
                }
                else
                {
                    WriteCustomField(name, IcmWse.InstanceProps[name].ToString());
                }
            }
        }

        /// <summary>
        /// Chooses each entry's element form by its value type: nested structure, array,
        /// attachment, nil field or plain text.
        /// </summary>
        public void AddCustomFields(WsStructure structure)
        {
            foreach (var name in structure.Keys)
            {
                object o = structure[name];

                if (o is WsStructure)
                {
                    WriteStructure(name, (WsStructure)o);
                }
                else if (o is WsArray)
                {
                    WriteArray(name, (WsArray)o);
                }
                else if (name == "_ICM_attach_filename" || name == "_ICM_attach_data")
                {
                    // The data key is skipped on its own turn and consumed together with the
                    // filename key; data without a filename key writes nothing.
                    if (name == "_ICM_attach_data")
                        continue;

                    // Byte arrays are sent as they are, other data goes through
                    // Encryption.StringToBytes, and with no data the filename value is read as one
                    // or more file paths.
                    if (structure.Keys.Contains("_ICM_attach_data"))
                    {
                        if (structure["_ICM_attach_data"] is byte[])
                        {
                            WriteAttachmentsBinData(o.ToString(), (byte[])structure["_ICM_attach_data"]);
                        }
                        else
                        {
                            WriteAttachmentsStrData(o.ToString(), structure["_ICM_attach_data"].ToString());
                        }
                    }
                    else
                    {
                        WriteAttachmentsFile(o.ToString());
                    }
                }
                else if(o == null)
                {
                    WriteCustomField(name, null);
                }
                else
                {
                    WriteCustomField(name, o.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the element with type="Structure" and recurses through AddCustomFields for its
        /// children.
        /// </summary>
        public void WriteStructure(string name, WsStructure structure)
        {
            base.WriteStartElement(name);
            base.WriteStartAttribute("type");
            this.WriteString(@"Structure");
            this.WriteEndAttribute();

            AddCustomFields(structure);

            this.WriteEndElement();
        }

        /// <summary>
        /// Each item becomes a child element carrying the array's own name, e.g. array "tags" of
        /// "a","b" gives two "tags" children inside a "tags" wrapper.
        /// </summary>
        public void WriteArray(string name, WsArray array)
        {
            // The recursive call passes null, which writes an empty wrapper without recursing
            // again, so the receiver sees an empty array before the filled one.
            if (_clearArray && array != null && array.Count > 0)
            {
                this.WriteArray(name, null);
            }

            base.WriteStartElement(name);
            base.WriteStartAttribute("type");
            this.WriteString(@"Array");
            this.WriteEndAttribute();

            if (array != null)
                foreach (var item in array)
                {
                    if (item is WsStructure)
                    {
                        WriteStructure(name, (WsStructure)item);
                    }
                    else if (item is WsArray)
                    {
                        WriteArray(name, (WsArray)item);
                    }
                    else if (item == null)
                    {
                        WriteCustomField(name, null);
                    }
                    else
                    {
                        WriteCustomField(name, item.ToString());
                    }

                }

            this.WriteEndElement();
        }

        /// <summary>
        /// A "#DUP#" prefix (5 characters) is dropped, so key "#DUP#note" is written as element
        /// "note" beside a "note" key.
        /// </summary>
        public void WriteCustomField(string name, string val)
        {

            if (name.StartsWith("#DUP#"))
            {
                name = name.Substring(5);
            }
            base.WriteStartElement(name);

            if (val == null)
            {
                // Null values are marked with a nil attribute and get no text.
                base.WriteStartAttribute("xsi:nil");
                this.WriteString("true");
                this.WriteEndAttribute();
            }
            else
            {

                // Every non-null field gets an empty type attribute.
                base.WriteStartAttribute("type");
                this.WriteEndAttribute();

                // Text with line breaks is escaped by hand and written raw so CR and LF go out as
                // character references, which XML parsing does not normalize; "a\r\nb" becomes
                // "a&#xD;&#xA;b".
                if (val.IndexOf("\r") != -1 || val.IndexOf("\n") != -1)
                {
                    this.WriteRaw(val.Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;").Replace("\r", "&#xD;").Replace("\n", "&#xA;"));
                }
                else
                {
                    // An empty value is marked nillable="false".
                    if (String.IsNullOrEmpty(val))
                    {
                        this.WriteAttributeString("nillable", "false");
                    }
                    this.WriteString(val);
                }
            }
            this.WriteEndElement();
        }

        /// <summary>
        /// Accepts one path or a bracketed comma list such as ["a.txt","b.txt"]; surrounding quotes
        /// are stripped from each entry, but spaces after commas are kept.
        /// </summary>
        public void WriteAttachmentsFile(string filenames)
        {
            byte[] data = null;

            if (filenames.Equals(""))
            {
                return;
            }
            // The wrapper is written even when none of the listed files exists, because missing
            // files only produce null data that WriteAttachment skips.
            base.WriteStartElement("attachments");

            string[] fileArray;

            if (filenames.StartsWith("["))
            {
                filenames = filenames.Substring(1);

                if (filenames.EndsWith("]"))
                {
                    filenames = filenames.Substring(0, filenames.Length - 1);
                }

                fileArray = filenames.Split(',');
            }
            else
            {
                fileArray = new string[] { filenames };
            }

            foreach (string file in fileArray)
            {
                string name = file;
                data = null;

                if (name.StartsWith("\""))
                {
                    name = name.Substring(1);
                }

                if (name.EndsWith("\""))
                {
                    name = name.Substring(0, name.Length - 1);
                }

                if (File.Exists(name))
                {
                    data = File.ReadAllBytes(name);
                }

                WriteAttachment(name, data);
            }

            this.WriteEndElement();
        }

        /// <summary>
        /// Wraps one in-memory attachment in its own "attachments" element.
        /// </summary>
        public void WriteAttachmentsBinData(string filename, byte[] data)
        {
            base.WriteStartElement("attachments");

            WriteAttachment(filename, data);

            this.WriteEndElement();
        }

        /// <summary>
        /// The string is converted by Encryption.StringToBytes before being written as bytes.
        /// </summary>
        public void WriteAttachmentsStrData(string filenames, string data)
        {
            WriteAttachmentsBinData(filenames, Encryption.StringToBytes(data));
        }

        /// <summary>
        /// Skips an empty name or null data; otherwise writes the attachment element with its
        /// namespace, name, action "add", the byte count and a base64 body, e.g. 5 bytes give
        /// len="5" and 8 base64 characters.
        /// </summary>
        public void WriteAttachment(string filename, byte[] data)
        {
            if (String.IsNullOrEmpty(filename))
                return;

            if (data == null)
                return;

            base.WriteStartElement("attachment");
            base.WriteStartAttribute("xmlns");
            this.WriteString(@"http://schemas.hp.com/SM/7/Common");
            this.WriteEndAttribute();
            base.WriteStartAttribute("name");
            this.WriteString(filename);
            this.WriteEndAttribute();
            base.WriteStartAttribute("action");
            this.WriteString(@"add");
            this.WriteEndAttribute();

            base.WriteStartAttribute("len");
            this.WriteValue(data.Length);
            this.WriteEndAttribute();

            this.WriteBase64(data, 0, data.Length);

            this.WriteEndElement();
        }
    }

    /// <summary>
    /// Empty so the serializer emits only an empty "instance" element; its content comes from the
    /// writer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
    [System.SerializableAttribute()]
    public class __TEMPLATE_CLASS__InstanceType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
    [System.SerializableAttribute()]
    public class __TEMPLATE_CLASS__KeysType
    {
    }

    /// <summary>
    /// Declares keys before instance, so the "keys" element and its injected fields come first in
    /// the request.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://servicecenter.peregrine.com/PWS")]
    [System.SerializableAttribute()]
    public class __TEMPLATE_CLASS__ModelType
    {
        public __TEMPLATE_CLASS__KeysType keys { get; set; }

        public __TEMPLATE_CLASS__InstanceType instance { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://servicecenter.peregrine.com/PWS")]
    [System.SerializableAttribute()]
    public class Create__TEMPLATE_CLASS__Request
    {
        /// <summary>
        /// The nested objects are created so the serializer always emits the model, keys and
        /// instance elements the writer hooks into.
        /// </summary>
        public Create__TEMPLATE_CLASS__Request()
        {
            
            this.model = new __TEMPLATE_CLASS__ModelType();
            this.model.keys = new __TEMPLATE_CLASS__KeysType();
            this.model.instance = new __TEMPLATE_CLASS__InstanceType();
        }

        public __TEMPLATE_CLASS__ModelType model { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://servicecenter.peregrine.com/PWS")]
    [System.SerializableAttribute()]
    public class Update__TEMPLATE_CLASS__Request
    {
        public Update__TEMPLATE_CLASS__Request()
        {
            this.model = new __TEMPLATE_CLASS__ModelType();
            this.model.keys = new __TEMPLATE_CLASS__KeysType();
            this.model.instance = new __TEMPLATE_CLASS__InstanceType();
        }

        public __TEMPLATE_CLASS__ModelType model { get; set; }

        /// <summary>
        /// Always serializes as ignoreEmptyElements="false"; assigned values are discarded.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ignoreEmptyElements
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://servicecenter.peregrine.com/PWS")]
    [System.SerializableAttribute()]
    public class Delete__TEMPLATE_CLASS__Request
    {

        public Delete__TEMPLATE_CLASS__Request()
        {
            this.model = new __TEMPLATE_CLASS__ModelType();
            this.model.keys = new __TEMPLATE_CLASS__KeysType();
            this.model.instance = new __TEMPLATE_CLASS__InstanceType();
        }

        public __TEMPLATE_CLASS__ModelType model { get; set; }
    }

    /// <summary>
    /// Holds a keyed task table and an ordered list; this file gives them no behavior.
    /// </summary>
    public class DeepImport
    {
        public Hashtable TaskList = new Hashtable();
        public ArrayList Sequence = new ArrayList();
    }
}
