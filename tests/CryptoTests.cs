/*
 * Exercises CryptoBase objects from CryptoClassFactory. Each algorithm is tested on round trips of
 * strings, objects and files, and on failure with another password. The tests also cover rejection
 * of an unknown algorithm name, encryption of attribute-marked fields, certificate-based keys and
 * file progress events. Encryption and decryption always use separate instances, so a round trip
 * relies only on a shared password or certificate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using veldevik.util;
using veldevik.util.attributes;
using veldevik.util.exceptions;
using Xunit;

namespace nsquared.Tests
{
    /// <summary>
    /// Only Secret is marked, so Open must come through field encryption unchanged.
    /// </summary>
    [FieldLevelEncryption]
    public class Account
    {
        [EncryptField]
        public string Secret { get; set; }
        public string Open { get; set; }
    }

    /// <summary>
    /// Marks an int property, which field encryption must refuse.
    /// </summary>
    [FieldLevelEncryption]
    public class Counter
    {
        [EncryptField]
        public int Count { get; set; }
    }

    public class CryptoTests
    {
        /// <summary>
        /// Each call returns a new instance with the given password, "pw" unless another is passed.
        /// </summary>
        static CryptoBase Create(string a_Name, string a_Password = "pw")
        {
            CryptoBase crypto = CryptoClassFactory.Create(a_Name);
            crypto.Password = a_Password;
            return crypto;
        }

        [Theory]
        [InlineData("Rijndael")]
        [InlineData("TripleDES")]
        [InlineData("rc2")]
        public void EachAlgorithm_RoundTripsStringsObjectsAndFiles(string a_Name)
        {
            // The factory accepts any casing, but AlgorithmName is always lower case.
            Assert.Equal(a_Name.ToLower(), Create(a_Name).AlgorithmName);

            // The non-ASCII character checks that the text encoding survives the round trip.
            string encrypted = Create(a_Name).Encrypt("a note ü");
            Assert.NotEqual("a note ü", encrypted);
            Assert.Equal("a note ü", Create(a_Name).Decrypt(encrypted));

            // Object encryption returns a byte array, and decryption must rebuild an equal list
            // from it.
            object sealedList = Create(a_Name).Encrypt((object)new List<string> { "x", "y" });
            Assert.IsType<byte[]>(sealedList);
            Assert.Equal(new[] { "x", "y" }, (List<string>)Create(a_Name).Decrypt(sealedList));

            // A fresh folder per run keeps the three files apart from other runs and theories.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "plain.txt"), "file body");
            var plain = new FileInfo(Path.Combine(folder, "plain.txt"));
            var sealedFile = new FileInfo(Path.Combine(folder, "sealed.bin"));
            var opened = new FileInfo(Path.Combine(folder, "opened.txt"));
            Create(a_Name).Encrypt(plain, sealedFile);
            Assert.NotEqual("file body", File.ReadAllText(sealedFile.FullName));
            Create(a_Name).Decrypt(new FileInfo(sealedFile.FullName), opened);
            Assert.Equal("file body", File.ReadAllText(opened.FullName));
        }

        [Theory]
        [InlineData("rijndael")]
        [InlineData("tripledes")]
        [InlineData("rc2")]
        public void EachAlgorithm_FailsWithAnotherPassword(string a_Name)
        {
            string encrypted = Create(a_Name, "right").Encrypt("a long enough note to fill blocks");
            // Using the wrong password must throw CryptographicException rather than return
            // garbled text.
            Assert.Throws<CryptographicException>(() => Create(a_Name, "wrong").Decrypt(encrypted));
        }

        [Fact]
        public void Create_OfAnUnknownAlgorithm_IsNotSupported()
        {
            Assert.Throws<NotSupportedException>(() => CryptoClassFactory.Create("blowfish"));
        }

        [Fact]
        public void TripleDes_EncryptsMarkedStringFieldsInPlace_AndRefusesOtherTypes()
        {
            var account = new Account { Secret = "pin 1234", Open = "name" };
            // Encrypting a marked object changes it in place and returns the same instance.
            Assert.Same(account, Create("tripledes").Encrypt(account));
            Assert.NotEqual("pin 1234", account.Secret);
            Assert.Equal("name", account.Open);
            Create("tripledes").Decrypt(account);
            Assert.Equal("pin 1234", account.Secret);

            var empty = new Account { Open = "name" };
            Create("tripledes").Decrypt(Create("tripledes").Encrypt(empty));
            // A null marked field stays null through both encryption and decryption.
            Assert.Null(empty.Secret);

            var error = Assert.Throws<UnsupportedFieldTypeException>(() => Create("tripledes").Encrypt(new Counter { Count = 3 }));
            // The exception names both the refused field and its class.
            Assert.Equal("Count", error.FieldName);
            Assert.Equal("Counter", error.ParentObjectName);
        }

        [Fact]
        public void CertificateKey_RoundTripsWithTheSameCertificate()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string certificate = Path.Combine(folder, "test.cer");
            // Needs openssl on the PATH to make a one-day self-signed certificate in DER form.
            var openssl = Process.Start(new ProcessStartInfo("openssl",
                "req -x509 -newkey rsa:2048 -nodes -subj /CN=n-squared-test -days 1 -outform DER -keyout " + Path.Combine(folder, "key.pem") + " -out " + certificate)
                { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read to the end before WaitForExit, so a full pipe cannot stall
            // openssl.
            openssl.StandardError.ReadToEnd();
            openssl.WaitForExit();

            foreach (string name in new[] { "rijndael", "tripledes", "rc2" })
            {
                CryptoBase encryptor = CryptoClassFactory.Create(name);
                // The key comes from the certificate file rather than from Password.
                encryptor.KeyType = Enums.KeyType.Certificate;
                encryptor.PathToCertificate = certificate;
                CryptoBase decryptor = CryptoClassFactory.Create(name);
                decryptor.KeyType = Enums.KeyType.Certificate;
                decryptor.PathToCertificate = certificate;

                string encrypted = encryptor.Encrypt("by certificate");
                Assert.Equal("by certificate", decryptor.Decrypt(encrypted));
                Assert.NotEqual(encrypted, Create(name, "").Encrypt("by certificate"));
            }
        }

        [Fact]
        public void FileEncryption_ReportsItsProgress()
        {
            var events = new List<string>();
            CryptoBase.ProgressChanged handler = (s, e) => events.Add(e.AlgorithmName + ": " + e.EventData);
            // The event is static, so the handler is removed in finally to keep it from seeing
            // other tests' encryptions.
            CryptoBase.EncryptionProgressChanged += handler;
            try
            {
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "body");
                Create("rc2").Encrypt(new FileInfo(file), new FileInfo(file + ".bin"));
            }
            finally
            {
                CryptoBase.EncryptionProgressChanged -= handler;
            }

            // A file encryption reports exactly these two steps, each prefixed with the lower-case
            // algorithm name.
            Assert.Equal(new[] { "rc2: Opened source file, beginning encryption", "rc2: Encryption complete" }, events);
        }
    }
}
