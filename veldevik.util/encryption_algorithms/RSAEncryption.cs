/*
 * Wraps an RSACryptoServiceProvider made at construction; Encrypt exports that provider's key
 * parameters, private part included, and returns nothing. The class does not derive from
 * CryptoBase.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
namespace veldevik.util.encryption_algorithms
{
  class RSAEncryption
  {
    // member variables
    RSACryptoServiceProvider rsaCrypto;

    // parameterless constructor
    public RSAEncryption()
    {
      rsaCrypto = new RSACryptoServiceProvider();
    }

    public void Encrypt(string a_PlainString)
    {
      RSAParameters rsaKeyInfo = rsaCrypto.ExportParameters(true);
    }
  }
}
