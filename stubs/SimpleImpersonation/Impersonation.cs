// Plain stand-in for SimpleImpersonation.Impersonation of the maker's libraries (not served by any
// registry). The real call logs on as the Windows account that a data source names (LogonUser) for
// the duration of a using block; these machines have no Windows log-on, so it runs as the current
// user, leaves the connection string as it is and returns a scope that does nothing on Dispose.
using System;

namespace SimpleImpersonation
{
  public static class Impersonation
  {
    public static IDisposable CheckAndLogonUser(object dataSource, ref string connectionString) => new Scope();

    sealed class Scope : IDisposable { public void Dispose() { } }
  }
}
