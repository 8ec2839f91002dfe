/*
 * Holds the user, password and URL for a UCMDB service and hands out one shared client for them.
 * ApiService builds a WebProxy on first read, points it at the URL, turns on pre-authentication
 * and redirects, and registers the credentials for that URL. Later reads return the same instance.
 * Subclasses such as uCMDBClass reach the service only through this property, and they can
 * override GetCustomerID, whose base value is 0.
 */
using System;
using System.Net;
using LORBEFEN.Webservices.UCMDB;
using System.Collections;
namespace LORBEFEN.Webservices
{
    public class Webservice
    {
        private WebProxy _apiService;
        private string _user = string.Empty;
        private string _password = string.Empty;
        private string _url = string.Empty;
        public  Webservice(string user, string password, string url)
        {
            _user = user;
            _password = password;
            _url = url;

        }

        public  ArrayList LoadServices()
        {
            return null;
        }

        virtual public int GetCustomerID
        {
            get 
            {
                return 0;
            }
        }

        public UcmdbService ApiService
        {
           get
            {
                // The client is built once and cached, so the constructor's URL and credentials
                // are read only on first access. An invalid URL throws UriFormatException from the
                // Uri constructor at that point.
                if (_apiService == null)
                {
                     CustomBasic customBasic = new CustomBasic();

                    NetworkCredential Credential = new NetworkCredential(_user, _password);
                  CredentialCache Credentials = new CredentialCache();

                  _apiService = new WebProxy();

                               _apiService.Url = _url;
                               _apiService.PreAuthenticate = true;
                               _apiService.AllowAutoRedirect = true;
                               Uri webaddress = new Uri(_apiService.Url);
                                Credentials.Add(webaddress, customBasic.AuthenticationType, Credential);
                               _apiService.Credentials = Credentials;
                }
                    return _apiService;
            }
        }


    }
}
