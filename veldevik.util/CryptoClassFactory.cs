/*
 * Turns an algorithm name into a CryptoBase subclass by lower-casing it and loading that class
 * from veldevik.util.encryption_algorithms, so "TripleDES" yields tripledes.
 */
using System;

namespace veldevik.util
{
  public class CryptoClassFactory
  {
    public static CryptoBase Create(string a_CryptoAlg)
    {
      try
      {
        // Type.GetType returns null for an unknown name, and CreateInstance then throws the
        // ArgumentNullException that is mapped below.
        return Activator.CreateInstance(Type.GetType("veldevik.util.encryption_algorithms." + a_CryptoAlg.ToLower())) as CryptoBase;
      }
      catch (ArgumentNullException)
      {
        throw new NotSupportedException("The requested encryption algorithm is not supported");
      }
    }
  }
}
