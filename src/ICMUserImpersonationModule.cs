/*
 * Starts and ends an impersonation session around each web request for the user stored in the
 * session. At the start of a request, it takes the catalog user name from a dictionary in the
 * session, or from the configured default parameters when that is missing. When that name differs
 * from the default, ignoring case, impersonation begins under it for RoutingCatalog. At the end of
 * a request, impersonation ends for any user found in the session.
 */
using System;
using System.Configuration;
using System.Web;
using ICM.Config;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Collections;

namespace LORBEFEN
{
  public class ICMUserImpersonationModule : HttpModule
  {
    /// <summary>
    /// Initializes session impersonation 
    /// </summary>
    public override void OnBeginRequest(HttpRequest request, HttpResponse response)
    {
      Log.Message(LogType.FILE, MessageType.VERBOSE, "ICMUserImpersonationModule.OnBeginRequest");

      IICMWebUser icmUser = HttpContext.Current.Session[WebParameters.ICMUSER_KEY] as IICMWebUser;
      if (icmUser == null) return;

      RoutingCatalogSettings settings = ConfigurationManager.GetSection("Icm/RoutingCatalogSettings") as RoutingCatalogSettings;
      if (settings == null) return;

      object v = HttpContext.Current.Session[WebParameters.IMPERSONATED_ICMCATALOG_KEY];
      // The configured default is used when the session has no value, a value that is not an
      // IDictionary, or a dictionary without a user name.
      if (v == null) v = settings.DefaultParameters[ParamName.UserName];
      else
      {
        IDictionary d = v as IDictionary;
        if(d == null) 
          v = settings.DefaultParameters[ParamName.UserName];
        else
        {
          // get catalog login parameters from the session
          v = d[ParamName.UserName];
          if (v == null)
            v = settings.DefaultParameters[ParamName.UserName];
        }
      }

      // If we have a personalized catalog connection, then we need to 
      // start an ICM impersonation session under the connection user name
      if (!StringUtils.Equals(((string)settings.DefaultParameters[ParamName.UserName]).ToUpper(), ((string)v).ToUpper(), true)) 
      {
        // Both names are uppercased before the compare, so names that differ only in case start no
        // impersonation.
        icmUser.BeginImpersonation((string)v, typeof(RoutingCatalog), HttpContext.Current);
      }
    }
    /// <summary>
    /// Ends session impersonation 
    /// </summary>
    public override void OnEndRequest(HttpRequest request, HttpResponse response)
    {
      Log.Message(LogType.FILE, MessageType.VERBOSE, "ICMUserImpersonationModule.OnEndRequest");

      // Runs without checking whether BeginRequest started impersonation.
      IICMWebUser icmUser = HttpContext.Current.Session[WebParameters.ICMUSER_KEY] as IICMWebUser;
      if( icmUser != null ) 
        icmUser.EndImpersonation();
    }		
	}
}
