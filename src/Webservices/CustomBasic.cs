/*
 * Builds HTTP Basic authorization headers for WebRequest. AuthenticationManager calls Authenticate
 * when a server sends a challenge and PreAuthenticate before a request goes out, and both paths
 * build the header in PreAuthenticate.
 */
using System;
using System.Net;
using System.Text;

namespace LORBEFEN.Webservices
{
    /// <summary>
    /// Basic authentication that sends the credentials with the first request (UTF-8 encoded)
    /// instead of waiting for a challenge; it replaces the framework's Basic module when created.
    /// </summary>
    public class CustomBasic : IAuthenticationModule
    {
        public CustomBasic()
        {
            AuthenticationManager.Register(this);
        }

        public string AuthenticationType { get { return "Basic"; } }

        public bool CanPreAuthenticate { get { return true; } }

        public Authorization Authenticate(string challenge, WebRequest request, ICredentials credentials)
        {
            // A null challenge, or one that does not name Basic in any letter case, returns null
            // so another registered module can answer it.
            if (challenge == null || challenge.IndexOf(AuthenticationType, StringComparison.OrdinalIgnoreCase) < 0)
                return null;
            return PreAuthenticate(request, credentials);
        }

        public Authorization PreAuthenticate(WebRequest request, ICredentials credentials)
        {
            NetworkCredential credential = credentials == null ? null : credentials.GetCredential(request.RequestUri, AuthenticationType);
            if (credential == null)
                return null;
            string user = string.IsNullOrEmpty(credential.Domain) ? credential.UserName : credential.Domain + "\\" + credential.UserName;
            string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + credential.Password));
            // The true flag marks the authorization as finished, so no further challenge round
            // follows.
            return new Authorization(AuthenticationType + " " + token, true);
        }
    }
}
