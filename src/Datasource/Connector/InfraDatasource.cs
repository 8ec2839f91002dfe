/*
 * Declares the Infra VSM connector, gated by a module license attribute and listed in the
 * datasource catalog; its connection test opens and closes an InfraVSM session.
 */
namespace LORBEFEN.Datasource.Connector
{
    using System;
    using qx.license;

    using LORBEFEN.Processing;


    /// <summary>
    /// Specialized datasource for Infra VSM. 
    /// </summary>
    [ModuleRequireLicense(ModuleType.Infra, LicenseType.Client)]
    [DSCatalogInfo("Infra", "Application - Infra VSM", typeof(InfraDatasource), typeof(InfraVSM), 86)]
    public class InfraDatasource : CustomTargetConnector
    {
        protected override void InternalTestConnection()
        {
            var s = new InfraVSM(Context.Empty);
            s.Login(this);
            // Login can return without connecting, so the flag is checked here and the session is
            // only logged out after a successful connect.
            if (!s.Connected) throw new Exception("Not connected after login");
            s.Logout();
        }

    }
}
