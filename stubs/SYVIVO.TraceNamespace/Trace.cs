// Replaces SYVIVO.TraceNamespace.Trace of the maker's libraries (not served by any registry):
// hands each line on to System.Diagnostics.Trace, whose listeners the application config names.
namespace SYVIVO.TraceNamespace
{
  public static class Trace
  {
    public static void WriteLine(string message) => System.Diagnostics.Trace.WriteLine(message);
  }
}
