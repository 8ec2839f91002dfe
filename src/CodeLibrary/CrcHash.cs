using System.Security.Cryptography;

namespace LORBEFEN.CodeLibrary
{
    /// <summary>Base of the CRC hash algorithms; bts caches the two-digit hex strings of all byte values.</summary>
    public abstract class CrcHash : HashAlgorithm
    {
        protected static string[] bts;
    }
}
