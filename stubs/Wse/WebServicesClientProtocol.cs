// Replaces Microsoft.Web.Services3 (WSE 3.0) WebServicesClientProtocol: the SOAP client base of
// ApplClassWse's IcmWse, handed to .NET's SoapHttpClientProtocol, with WSE's RequireMtom switch.
// SoapHttpClientProtocol has no hook over the request body (IcmWse writes it through its own
// GetWriterForMessage), so requests go as plain text/xml SOAP whatever RequireMtom says; IcmWse
// itself turns RequireMtom off when the server answers text/xml.
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services3
{
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        /// <summary>Whether the caller asks for MTOM-encoded messages (see the note at the top).</summary>
        public bool RequireMtom { get; set; }
    }
}
