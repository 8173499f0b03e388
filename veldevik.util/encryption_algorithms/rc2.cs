/*
 * RC2 implementation of CryptoBase. Every call builds a fresh transform from the current Password
 * or certificate, runs the data through it, and uses the base helpers for objects and files.
 * Strings are encoded as UTF-8, encrypted and returned as Base64, and decryption walks the same
 * steps backwards. Encryption and decryption derive the key and IV in identical steps, which lets
 * one instance read another's output when both hold the same secret.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace veldevik.util.encryption_algorithms
{
  sealed class rc2 : CryptoBase
  {
    // member variable
    RC2CryptoServiceProvider m_rc2Provider = new RC2CryptoServiceProvider();

    // paramterless constructor
    public rc2() : base("rc2")
    {
    }

    #region CryptoBase Members

    /// <summary>
    /// Example: "abc" is 3 UTF-8 bytes, padded to one 8-byte RC2 block, which Base64 turns into 12
    /// characters.
    /// </summary>
    public override string Encrypt(string plainString)
    {
      ICryptoTransform ict = CreateEncryptor();

      MemoryStream ms = new MemoryStream(plainString.Length * 2);
      CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);

      byte[] val = System.Text.Encoding.UTF8.GetBytes(plainString);

      cs.Write(val, 0, val.Length);
      cs.FlushFinalBlock();

      byte[] encVal = new byte[ms.Length];
      ms.Position = 0;
      ms.Read(encVal, 0, (int)ms.Length);

      cs.Close();
      ms.Close();

      return Convert.ToBase64String(encVal);
    }

    /// <summary>
    /// Expects Base64 made by Encrypt with the same secret; malformed Base64 throws FormatException
    /// before any decryption.
    /// </summary>
    public override string Decrypt(string encString)
    {
      ICryptoTransform ict = CreateDecryptor();

      byte[] encVal = Convert.FromBase64String(encString);

      MemoryStream ms = new MemoryStream(encString.Length);
      CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
      cs.Write(encVal, 0, encVal.Length);
      // The padding check happens here, so a different Password or certificate usually fails with
      // a CryptographicException instead of returning garbled text.
      cs.FlushFinalBlock();

      byte[] desVal = new byte[ms.Length];
      ms.Position = 0;
      ms.Read(desVal, 0, (int)ms.Length);

      cs.Close();

      return System.Text.Encoding.UTF8.GetString(desVal);
    }

    /// <summary>
    /// The result is the byte array from CryptoBase's helper, boxed as object.
    /// </summary>
    public override object Encrypt(object serializableObject)
    {
      return Encrypt(serializableObject, CreateEncryptor());
    }

    public override object Decrypt(object encryptedObject)
    {
      return Decrypt(encryptedObject, CreateDecryptor());
    }

    /// <summary>
    /// Resolves to CryptoBase's protected three-argument helper, since this class has no overload
    /// that takes a transform.
    /// </summary>
    public override void Encrypt(FileInfo sourceFile, FileInfo destFile)
    {
      this.Encrypt(sourceFile, destFile, CreateEncryptor());
    }

    public override void Decrypt(FileInfo sourceFile, FileInfo destFile)
    {
      base.Decrypt(sourceFile, destFile, CreateDecryptor());
    }

    #endregion

    #region Encryptor/Decryptor creation
    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
      return m_rc2Provider.CreateEncryptor(rgbKey, rgbIV);
    }

    /// <summary>
    /// Key and IV come from one PasswordDeriveBytes stream, so the IV is the 16 bytes that follow
    /// the key, not a copy of it. A new generator on each call gives the same output for the same
    /// secret.
    /// </summary>
    private ICryptoTransform CreateEncryptor()
    {
      switch (this.KeyType)
      {
        case Enums.KeyType.Certificate:
          string publicKeyString = Certificate.GetPublicKeyString();
          // The salt is the UTF-8 text of the public key string's length, so it changes only when
          // that length changes.
          byte[] saltValueAsArray = System.Text.Encoding.UTF8.GetBytes(publicKeyString.Length.ToString());

          PasswordDeriveBytes pdb = new PasswordDeriveBytes(publicKeyString, saltValueAsArray);

          // 16 bytes give a 128-bit RC2 key.
          return this.CreateEncryptor(pdb.GetBytes(16), pdb.GetBytes(16));
        default:
          // Example: a 6-character Password gives the one-byte salt made from the text "6".
          byte[] saltValueAsArray1 = System.Text.Encoding.UTF8.GetBytes(this.Password.Length.ToString());

          PasswordDeriveBytes pdb1 = new PasswordDeriveBytes(this.Password, saltValueAsArray1);

          return this.CreateEncryptor(pdb1.GetBytes(16), pdb1.GetBytes(16));
      }
    }

    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
      return m_rc2Provider.CreateDecryptor(rgbKey, rgbIV);
    }

    /// <summary>
    /// Must match CreateEncryptor step for step; changing only one side leaves earlier ciphertext
    /// undecryptable.
    /// </summary>
    private ICryptoTransform CreateDecryptor()
    {
      switch (this.KeyType)
      {
        case Enums.KeyType.Certificate:
          string publicKeyString = Certificate.GetPublicKeyString();
          byte[] saltValueAsArray = System.Text.Encoding.UTF8.GetBytes(publicKeyString.Length.ToString());

          PasswordDeriveBytes pdb = new PasswordDeriveBytes(publicKeyString, saltValueAsArray);

          return this.CreateDecryptor(pdb.GetBytes(16), pdb.GetBytes(16));
        default:
          byte[] saltValueAsArray1 = System.Text.Encoding.UTF8.GetBytes(this.Password.Length.ToString());

          PasswordDeriveBytes pdb1 = new PasswordDeriveBytes(this.Password, saltValueAsArray1);

          return this.CreateDecryptor(pdb1.GetBytes(16), pdb1.GetBytes(16));
      }
    }
    #endregion


  }
}
