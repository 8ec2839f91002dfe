// Plain stand-in for qx.NetApi32 of the maker's library qx (not served by any registry). The real
// call asks the Windows network browser (netapi32 NetServerEnum) for servers on the LAN; these
// machines have no such service, so the list it returns is always empty.
using System.Collections;

namespace qx
{
  public static class NetApi32
  {
    public enum SV_101_TYPES : uint { SV_TYPE_SQLSERVER = 0x00000004 }

    /// <summary>Names of the servers of the given type on the network: none here.</summary>
    public static ArrayList GetServerList(SV_101_TYPES type) => new ArrayList();
  }
}
