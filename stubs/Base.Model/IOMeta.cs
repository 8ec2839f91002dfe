// Replaces Base.Model.IOMeta of the maker's libraries (not served by any registry): lists the
// files of a folder through System.IO.
using System.IO;

namespace Base.Model
{
  public static class IOMeta
  {
    /// <summary>Full paths of the files directly in folder.</summary>
    public static string[] GetFiles(string folder) => Directory.GetFiles(folder);
  }
}
