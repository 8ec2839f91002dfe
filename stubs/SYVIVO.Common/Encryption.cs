// Replaces SYVIVO.Common.Encryption of the maker's libraries (not served by any registry), written
// from its callers. The encryption is a reversible pair of this replacement's own design (AES-256
// in CBC mode, random IV put in front of the cipher text), NOT the maker's algorithm: values that
// the original product encrypted cannot be read with it and must be stored again.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SYVIVO.Common
{
  public static class Encryption
  {
    static readonly byte[] Key = new Rfc2898DeriveBytes("LORBEFEN stored connection settings",
      Encoding.ASCII.GetBytes("SYVIVO.Common"), 10000).GetBytes(32);

    /// <summary>Bytes of a hex string (as BytesToString writes it; a leading 0x is allowed).</summary>
    public static byte[] StringToBytes(string hex)
    {
      if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) hex = hex.Substring(2);
      if (hex.Length % 2 != 0) throw new FormatException("A hex string needs an even number of digits.");
      var bytes = new byte[hex.Length / 2];
      for (int i = 0; i < bytes.Length; i++)
        bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
      return bytes;
    }

    /// <summary>Upper-case hex digits of the bytes, without prefix.</summary>
    public static string BytesToString(byte[] bytes)
    {
      var sb = new StringBuilder(bytes.Length * 2);
      foreach (byte b in bytes) sb.Append(b.ToString("X2"));
      return sb.ToString();
    }

    public static byte[] Concat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

    public static byte[] Sub(byte[] bytes, int start, int length)
    {
      var result = new byte[length];
      Array.Copy(bytes, start, result, 0, length);
      return result;
    }

    /// <summary>SHA-512 hash (64 bytes).</summary>
    public static byte[] GetSHAHashBytes(byte[] data)
    {
      using (var sha = SHA512.Create()) return sha.ComputeHash(data);
    }

    public static string EncryptAsHex(string text) => BytesToString(Encrypt(text));
    public static string DecryptAsHex(this string hex) => Decrypt(StringToBytes(hex));
    public static string EncryptAsBase64(string text) => Convert.ToBase64String(Encrypt(text));
    public static string DecryptAsBase64(string base64) => Decrypt(Convert.FromBase64String(base64));

    static byte[] Encrypt(string text)
    {
      using (var aes = Aes.Create())
      {
        aes.Key = Key;
        aes.GenerateIV();
        using (var enc = aes.CreateEncryptor())
        {
          byte[] plain = Encoding.UTF8.GetBytes(text);
          return Concat(aes.IV, enc.TransformFinalBlock(plain, 0, plain.Length));
        }
      }
    }

    static string Decrypt(byte[] data)
    {
      using (var aes = Aes.Create())
      {
        aes.Key = Key;
        aes.IV = Sub(data, 0, 16);
        using (var dec = aes.CreateDecryptor())
          return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 16, data.Length - 16));
      }
    }
  }
}
