/*
 * Abstract base for symmetric ciphers. Each subclass supplies encryptor and decryptor transforms,
 * and these shared helpers run them over serialized objects and files. Objects are turned into
 * bytes with BinaryFormatter, pushed through a CryptoStream into memory and handed back as a byte
 * array; decryption walks the same steps backwards. Files are streamed from source to destination
 * through a CryptoStream, and progress messages go out through a static event that every instance
 * shares. Key material is the Password or the certificate, chosen by KeyType, and subclasses read
 * these properties each time they build a transform.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization.Formatters.Binary;

namespace veldevik.util
{
  public abstract class CryptoBase
  {
    #region member variables
    // member variables
    private string m_PathToCertificate = "";
    /// <summary>
    /// Secret that subclasses feed into their key derivation when KeyType is Password; it is stored
    /// exactly as given, with no checks.
    /// </summary>
    private string m_pw = "";
    /// <summary>
    /// Set only by the protected constructor, so the public parameterless one leaves it empty;
    /// progress events report this value as the algorithm.
    /// </summary>
    private string m_AlgorithmName = "";
    /// <summary>
    /// Password is the default, so a new instance derives keys from Password until KeyType is set
    /// to Certificate.
    /// </summary>
    private Enums.KeyType m_KeyType = Enums.KeyType.Password;
    /// <summary>
    /// Cache of the loaded certificate, filled eagerly by the PathToCertificate setter or lazily by
    /// the Certificate getter.
    /// </summary>
    private X509Certificate m_Certificate = null;
    #endregion

    #region events

    public delegate void ProgressChanged(object sender, EncryptionEventArgs e);
    /// <summary>
    /// Static, so one subscription receives progress from every CryptoBase instance of every
    /// algorithm; handlers tell them apart by sender and AlgorithmName.
    /// </summary>
    public static event ProgressChanged EncryptionProgressChanged;

    #endregion

    #region methods

    // parameterless constructor
    public CryptoBase()
    {
    }

    // parameterized constructor
    protected CryptoBase(string a_AlgorithmName)
    {
      m_AlgorithmName = a_AlgorithmName;
    }

    // methods
    #region CryptoBase - Interface
    public abstract string Encrypt(string a_PlainString);
    public abstract object Encrypt(object a_SerializedObject);
    public abstract void Encrypt(FileInfo a_SourceFile, FileInfo a_destFile);
    public abstract string Decrypt(string a_EncryptedString);
    public abstract object Decrypt(object a_EncryptedObject);
    public abstract void Decrypt(FileInfo a_SourceFile, FileInfo a_destFile);
    public abstract ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV);
    public abstract ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV);
    #endregion

    /// <summary>
    /// Wraps the message and this instance's AlgorithmName in event arguments; when nothing is
    /// subscribed it does nothing.
    /// </summary>
    protected virtual void OnChanged(string a_EventData)
    {
      if (EncryptionProgressChanged != null)
      {
        EncryptionProgressChanged(this, new EncryptionEventArgs(a_EventData, this.AlgorithmName));
      }
    }

    /// <summary>
    /// Returns a byte array boxed as object. The object must be serializable by BinaryFormatter, or
    /// Serialize throws before any encryption happens.
    /// </summary>
    protected object Encrypt(object a_Object, ICryptoTransform a_Encryptor)
    {
      BinaryFormatter bf = new BinaryFormatter();

      MemoryStream ms = new MemoryStream();
      bf.Serialize(ms, a_Object);

      byte[] bytes = new byte[ms.Length];

      // Serialize leaves the position at the end, and reading from there would copy nothing, so
      // the stream is rewound first.
      ms.Position = 0;
      ms.Read(bytes, 0, (int)ms.Length);
      ms.Close();

      ms = new MemoryStream();
      CryptoStream cs = new CryptoStream(ms, a_Encryptor, CryptoStreamMode.Write);

      cs.Write(bytes, 0, bytes.Length);
      // Writes the last padded block; without this call the output would lack its final block and
      // could not be decrypted. With PKCS7 padding and an 8-byte block, 20 serialized bytes become
      // 24.
      cs.FlushFinalBlock();

      // The ciphertext is copied out while the stream is still open, since closing the
      // CryptoStream also closes the memory stream beneath it.
      byte[] encryptedBytes = new byte[ms.Length];
      ms.Position = 0;
      ms.Read(encryptedBytes, 0, (int)ms.Length);
      cs.Close();
      ms.Close();

      return encryptedBytes;
    }

    /// <summary>
    /// Expects exactly the byte array made by the Encrypt helper with a matching key; anything that
    /// is not a byte[] fails the cast with InvalidCastException.
    /// </summary>
    protected object Decrypt(object a_Object, ICryptoTransform a_Decryptor)
    {

      byte[] encryptedObject = (byte[])a_Object;

      MemoryStream ms = new MemoryStream(encryptedObject.Length);
      CryptoStream cs = new CryptoStream(ms, a_Decryptor, CryptoStreamMode.Write);
      cs.Write(encryptedObject, 0, encryptedObject.Length);
      // Checks and strips the padding and writes the final plaintext block; a wrong key or altered
      // bytes typically surface here as a CryptographicException.
      cs.FlushFinalBlock();

      // Rewinds so the formatter reads the serialized object from its first byte.
      ms.Position = 0;

      BinaryFormatter bf = new BinaryFormatter();
      object desObject = bf.Deserialize(ms);

      cs.Close();
      return desObject;
    }

    /// <summary>
    /// Reads the whole source into memory, then writes it through the encryptor into the
    /// destination, which is created or truncated.
    /// </summary>
    protected void Encrypt(FileInfo a_SourceFile,
                     FileInfo a_DestFile, 
                     ICryptoTransform a_Encryptor)
    {

      using (BinaryReader fsStreamRead = new BinaryReader(a_SourceFile.Open(
                                        FileMode.Open, 
                                        FileAccess.Read, FileShare.Read)))
      {

        this.OnChanged("Opened source file, beginning encryption");

        FileStream fsStreamWrite = a_DestFile.Create();

        CryptoStream cs = new CryptoStream(fsStreamWrite, 
                                           a_Encryptor,
                                           CryptoStreamMode.Write);

        // The buffer is the size of the whole file, so memory use grows with the source length.
        byte[] byteIn = new byte[a_SourceFile.Length];

        fsStreamRead.Read(byteIn, 0, byteIn.Length);

        BinaryWriter bw = new BinaryWriter(cs);
        // BinaryWriter writes a byte array raw, with no length prefix, so decrypting yields the
        // file's bytes exactly.
        bw.Write(byteIn);
        // Closing the CryptoStream first flushes the final padded block into the destination;
        // closing the file stream before it would lose that block.
        cs.Close();
        fsStreamRead.Close();
        fsStreamWrite.Close();

      }
      this.OnChanged("Encryption complete");
    }

    /// <summary>
    /// Opens the source through a CryptoStream in Read mode and copies each decrypted chunk to the
    /// destination, which is created or truncated.
    /// </summary>
    protected virtual void Decrypt(FileInfo a_SourceFile, 
                             FileInfo a_DestFile,
                             ICryptoTransform a_Decryptor)
    {

      using (FileStream fsStreamRead = a_SourceFile.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
      {

        this.OnChanged("Opened source file, beginning encryption");

        CryptoStream cs = new CryptoStream(fsStreamRead, a_Decryptor, 
                            CryptoStreamMode.Read);

        // With these padded block transforms the plaintext is no longer than the ciphertext, so a
        // buffer the size of the source holds any single chunk.
        byte[] byteIn = new byte[a_SourceFile.Length];

        using (FileStream fsStreamWrite = a_DestFile.Create())
        {
          BinaryWriter bw = new BinaryWriter(fsStreamWrite);
          BinaryReader br = new BinaryReader(cs);

          // A read may return fewer bytes than asked for, so reading goes on until the end.
          int bytesRead = br.Read(byteIn, 0, byteIn.Length);
          while (bytesRead > 0)
          {
            fsStreamWrite.Write(byteIn, 0, bytesRead);
            bytesRead = br.Read(byteIn, 0, byteIn.Length);
          }

          cs.Close();
          fsStreamRead.Close();
          fsStreamWrite.Close();
        }


        // Raised only after every chunk has been written; an exception during decryption skips it.
        this.OnChanged("Decryption successful");
      }
    }

    #endregion

    #region properties
    public string PathToCertificate
    {
      get
      {
        return this.m_PathToCertificate;
      }
      set
      {
        this.m_PathToCertificate = value;
        // The certificate loads as soon as the path is assigned, so a missing or unreadable file
        // throws here, at assignment.
        this.m_Certificate = X509Certificate.CreateFromCertFile(this.PathToCertificate);
      }
    }
    public string Password
    {
      get
      {
        return this.m_pw;
      }
      set
      {
        this.m_pw = value;
      }
    }
    public X509Certificate Certificate
    {
      get
      {
        // When the setter never ran, the certificate loads from PathToCertificate on first read
        // and the result is kept.
        if (this.m_Certificate == null)
          this.m_Certificate = X509Certificate.CreateFromCertFile(this.PathToCertificate);

        return this.m_Certificate;
      }
    }
    /// <summary>
    /// Subclasses read this on every key derivation: Certificate uses the certificate's public key
    /// string, and any other value uses Password.
    /// </summary>
    public Enums.KeyType KeyType
    {
      get
      {
        return this.m_KeyType;
      }
      set
      {
        this.m_KeyType = value;
      }
    }
    /// <summary>
    /// Read-only; fixed by the subclass constructor through the protected base constructor.
    /// </summary>
    public string AlgorithmName
    {
      get
      {
        return m_AlgorithmName;
      }
    }

    #endregion
  }
}
