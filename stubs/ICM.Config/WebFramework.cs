// Replaces the parts of ICM.Config, the maker's web framework (not served by any registry), that
// src/ICMUserImpersonationModule.cs plugs into, written from that caller: the ASP.NET module base,
// the log, the session keys and the routing-catalog settings section.
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using System.Xml;

namespace ICM.Config
{
  /// <summary>
  /// ASP.NET module base. OnBeginRequest runs once the session is available and before the request
  /// handler; OnEndRequest runs after the handler, while the session is still there.
  /// </summary>
  public abstract class HttpModule : IHttpModule
  {
    public void Init(HttpApplication application)
    {
      application.PostAcquireRequestState += (s, e) => OnBeginRequest(application.Request, application.Response);
      application.PostRequestHandlerExecute += (s, e) => OnEndRequest(application.Request, application.Response);
    }

    public void Dispose() { }

    public abstract void OnBeginRequest(HttpRequest request, HttpResponse response);
    public abstract void OnEndRequest(HttpRequest request, HttpResponse response);
  }

  public enum LogType { FILE }
  public enum MessageType { VERBOSE }

  /// <summary>Writes to the System.Diagnostics trace listeners that the web config names.</summary>
  public static class Log
  {
    public static void Message(LogType logType, MessageType messageType, string message)
      => Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, messageType, message), "ICM." + logType);
  }

  /// <summary>The signed-in web user kept in the session.</summary>
  public interface IICMWebUser
  {
    void BeginImpersonation(string userName, Type catalogType, HttpContext context);
    void EndImpersonation();
  }

  /// <summary>Session keys.</summary>
  public static class WebParameters
  {
    public const string ICMUSER_KEY = "ICMUSER";
    public const string IMPERSONATED_ICMCATALOG_KEY = "IMPERSONATED_ICMCATALOG";
  }

  /// <summary>Names of catalog login parameters.</summary>
  public static class ParamName
  {
    public const string UserName = "UserName";
  }

  /// <summary>The catalog type that requests are routed to; impersonation sessions are opened for it.</summary>
  public class RoutingCatalog { }

  /// <summary>
  /// The configuration section "Icm/RoutingCatalogSettings" (declared with this type as handler):
  /// &lt;RoutingCatalogSettings&gt;&lt;defaultParameters&gt;&lt;add key="UserName" value="..."/&gt;...
  /// </summary>
  public class RoutingCatalogSettings : IConfigurationSectionHandler
  {
    public Hashtable DefaultParameters { get; } = new Hashtable();

    public object Create(object parent, object configContext, XmlNode section)
    {
      var settings = new RoutingCatalogSettings();
      foreach (XmlNode add in section.SelectNodes("defaultParameters/add"))
        settings.DefaultParameters[add.Attributes["key"].Value] = add.Attributes["value"]?.Value;
      return settings;
    }
  }

  public static class StringUtils
  {
    public static bool Equals(string a, string b, bool ignoreCase)
      => string.Equals(a, b, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
  }
}
