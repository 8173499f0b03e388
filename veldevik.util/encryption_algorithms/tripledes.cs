/*
 * TripleDES implementation of CryptoBase that adds field-level encryption for objects. When an
 * object's type carries FieldLevelEncryption, each public string property marked EncryptField is
 * replaced in place with its Base64 ciphertext, and Decrypt reverses that. Other objects go whole
 * through BinaryFormatter and come back as a byte array. Strings and files take the same routes as
 * in the other algorithms, with key and IV derived afresh from Password or the certificate on each
 * call.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using veldevik.util.attributes;
using veldevik.util.exceptions;

namespace veldevik.util.encryption_algorithms
{
  sealed class tripledes : CryptoBase
  {
    // member variable
    TripleDESCryptoServiceProvider tripDes = new TripleDESCryptoServiceProvider();


    // paramterless constructor
    public tripledes() : base("tripledes")
    {
    }

    #region CryptoBase Members

    /// <summary>
    /// Example: "abc" is 3 UTF-8 bytes, padded to one 8-byte block, which Base64 turns into 12
    /// characters.
    /// </summary>
    public override string Encrypt(string a_plainString)
    {
      ICryptoTransform ict = CreateEncryptor();

      MemoryStream ms = new MemoryStream(a_plainString.Length * 2);
      CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);

      byte[] val = System.Text.Encoding.UTF8.GetBytes(a_plainString);

      cs.Write(val, 0, val.Length);
      cs.FlushFinalBlock();

      byte[] encVal = new byte[ms.Length];
      ms.Position = 0;
      ms.Read(encVal, 0, (int)ms.Length);

      cs.Close();
      ms.Close();

      return Convert.ToBase64String(encVal);
    }

    public override object Encrypt(object a_serializableObject)
    {
      // With inherit set to true, a type whose base class carries the attribute also qualifies,
      // since the attribute is declared Inherited.
      if (a_serializableObject.GetType().IsDefined(
          typeof(FieldLevelEncryptionAttribute), 
          true))
      {
        // GetProperties returns public properties only; fields and non-public properties are never
        // visited, even when marked.
        PropertyInfo[] pi = a_serializableObject.GetType().GetProperties();
        foreach (PropertyInfo p in pi)
        {
          // A marked property that is not a string throws after earlier properties may already
          // hold ciphertext, leaving the object partly encrypted.
          if (p.IsDefined(typeof(EncryptFieldAttribute), true))
          {
            // Only an exact string type qualifies; any other type, nullable or not, takes the
            // throwing branch.
            if (p.PropertyType == typeof(string))
            {
              string val = p.GetValue(a_serializableObject, null) as string;
              // val is typed string, so this calls the string overload and stores Base64 text;
              // null stays null. The property needs a setter, or SetValue throws.
              p.SetValue(a_serializableObject, val == null ? null : Encrypt(val), null);
            }
            else
              throw new UnsupportedFieldTypeException(p.Name, p.DeclaringType.Name);
          }
        }
      }
      else
      {
          return Encrypt(a_serializableObject, CreateEncryptor());
      }
      // The field-level path returns the same instance, changed in place, not a copy.
      return a_serializableObject;
    }

    public override void Encrypt(FileInfo a_sourceFile, FileInfo a_destFile)
    {
      this.Encrypt(a_sourceFile, a_destFile, CreateEncryptor());
    }

    public override string Decrypt(string encString)
    {
      ICryptoTransform ict = CreateDecryptor();

      byte[] encVal = Convert.FromBase64String(encString);

      MemoryStream ms = new MemoryStream(encString.Length);
      CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);
      cs.Write(encVal, 0, encVal.Length);
      cs.FlushFinalBlock();

      byte[] desVal = new byte[ms.Length];
      ms.Position = 0;
      ms.Read(desVal, 0, (int)ms.Length);

      cs.Close();

      return System.Text.Encoding.UTF8.GetString(desVal);
    }

    /// <summary>
    /// A byte[] from the whole-object path never carries the attribute, so it takes the else branch
    /// and is deserialized.
    /// </summary>
    public override object Decrypt(object a_encryptedObject)
    {
      if (a_encryptedObject.GetType().IsDefined(
          typeof(FieldLevelEncryptionAttribute),
          true))
      {
        PropertyInfo[] pi = a_encryptedObject.GetType().GetProperties();
        foreach (PropertyInfo p in pi)
        {
          if (p.IsDefined(typeof(EncryptFieldAttribute), true))
          {
            if (p.PropertyType == typeof(string))
            {
              string val = p.GetValue(a_encryptedObject, null) as string;
              // Each value must be Base64 made by Encrypt with the same secret; running this on an
              // already decrypted object fails in FromBase64String or the padding check.
              p.SetValue(a_encryptedObject, val == null ? null : Decrypt(val), null);
            }
            else
              throw new UnsupportedFieldTypeException(p.Name, p.DeclaringType.Name);
          }
        }
      }
      else
      {
        // Casts to byte[] and deserializes inside the base helper; the result is a new object.
        return Decrypt(a_encryptedObject, CreateDecryptor());
      }
      return a_encryptedObject;
    }

    public override void Decrypt(FileInfo a_sourceFile, FileInfo a_destFile)
    {
      base.Decrypt(a_sourceFile, a_destFile, CreateDecryptor());
    }

    #endregion

    #region Encryptor/Decryptor Creation
    public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
    {
      return this.tripDes.CreateDecryptor(rgbKey, rgbIV);
    }

    private ICryptoTransform CreateDecryptor()
    {
      switch (this.KeyType)
      {
        case Enums.KeyType.Certificate:
          string publicKeyString = Certificate.GetPublicKeyString();
          byte[] saltValueAsArray = System.Text.Encoding.UTF8.GetBytes(publicKeyString.Length.ToString());

          PasswordDeriveBytes pdb = new PasswordDeriveBytes(publicKeyString, saltValueAsArray);

          // A 16-byte key selects two-key TripleDES, where the first 8 bytes are used again as the
          // third subkey.
          return this.CreateDecryptor(pdb.GetBytes(16), pdb.GetBytes(16));
        default:
          byte[] saltValueAsArray1 = System.Text.Encoding.UTF8.GetBytes(this.Password.Length.ToString());

          PasswordDeriveBytes pdb1 = new PasswordDeriveBytes(this.Password, saltValueAsArray1);

          return this.CreateDecryptor(pdb1.GetBytes(16), pdb1.GetBytes(16));
      }
    }

    public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
    {
      return this.tripDes.CreateEncryptor(rgbKey, rgbIV);
    }

    /// <summary>
    /// Key first, then IV, from a single PasswordDeriveBytes stream; reading them in the other
    /// order would give different bytes and break decryption of existing data.
    /// </summary>
    private ICryptoTransform CreateEncryptor()
    {
      switch (this.KeyType)
      {
        case Enums.KeyType.Certificate:
          string publicKeyString = Certificate.GetPublicKeyString();
          byte[] saltValueAsArray = System.Text.Encoding.UTF8.GetBytes(publicKeyString.Length.ToString());

          PasswordDeriveBytes pdb = new PasswordDeriveBytes(publicKeyString, saltValueAsArray);

          return this.CreateEncryptor(pdb.GetBytes(16), pdb.GetBytes(16));
        default:
          // Salt is the UTF-8 text of the password's length, so two passwords of equal length
          // share a salt.
          byte[] saltValueAsArray1 = System.Text.Encoding.UTF8.GetBytes(this.Password.Length.ToString());

          PasswordDeriveBytes pdb1 = new PasswordDeriveBytes(this.Password, saltValueAsArray1);

          return this.CreateEncryptor(pdb1.GetBytes(16), pdb1.GetBytes(16));
      }
    }

    #endregion
  }
}
