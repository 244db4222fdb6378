/*
 * Tests for the PGP encrypt-and-sign code and for sending S/MIME mail. Each test creates fresh RSA
 * keys or self-signed certificates in a temporary directory belonging to the test instance. It
 * runs the library code on them, then takes the output apart with Bouncy Castle or
 * System.Security.Cryptography.Pkcs to check who can read it and who signed it. The mail test puts
 * the sender certificate into the current user's store through certmgr and captures the message
 * with a one-session SMTP stub on a loopback thread. It removes the certificate and any new key
 * files in a finally block, whether or not the send succeeded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Elvilix.PaymentProcessing.Common.Mailer;
using Elvilix.PaymentProcessing.OpenPGP;
using Elvilix.ToolsAndExtensions;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Bcpg;
using Org.BouncyCastle.Bcpg.OpenPgp;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Elvilix.Tests
{
    public class MailAndPgpTests : IDisposable
    {
        private const string Pass = "secret";
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own GUID-named
        /// directory, and Dispose deletes it recursively with everything written into it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "elvilix-mail-" + Guid.NewGuid().ToString("N"));

        public MailAndPgpTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Makes a 2048-bit RSA pair from a new SecureRandom, so every call returns an independent
        /// key.
        /// </summary>
        private static AsymmetricCipherKeyPair NewRsaKeys()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            return generator.GenerateKeyPair();
        }

        [Fact]
        public void PgpEncryptAndSignDecryptsWithTheKeyRingAndVerifies()
        {
            // one RSA key that both signs and encrypts, in a public and a secret key ring file
            AsymmetricCipherKeyPair keys = NewRsaKeys();
            // Guards the secret key with AES-256 under the Pass phrase; PgpEncryptionKeys below
            // receives the same phrase to unlock it for signing.
            var secretKey = new PgpSecretKey(PgpSignature.DefaultCertification, PublicKeyAlgorithmTag.RsaGeneral,
                keys.Public, keys.Private, DateTime.UtcNow, "Elvilix test <test@example.org>",
                SymmetricKeyAlgorithmTag.Aes256, Pass.ToCharArray(), null, null, new SecureRandom());
            string publicPath = Path.Combine(dir, "public.asc"), secretPath = Path.Combine(dir, "secret.asc");
            // The public key is written as binary packets despite the .asc name; the secret ring
            // gets its own file.
            File.WriteAllBytes(publicPath, secretKey.PublicKey.GetEncoded());
            using (Stream stream = File.Create(secretPath))
                secretKey.Encode(stream);
            string dataPath = Path.Combine(dir, "payments.csv");
            File.WriteAllText(dataPath, "1;2019-01-31;150.00\r\n2;2019-01-31;75.50\r\n");

            var encrypted = new MemoryStream();
            new PgpEncrypt(new PgpEncryptionKeys(publicPath, secretPath, Pass))
                .EncryptAndSign(encrypted, new FileInfo(dataPath));

            // Unwraps the layers the test expects from EncryptAndSign: an encrypted data list
            // holding compressed data, which holds a one-pass signature list, the literal data and
            // a signature list, in that order. A different packet nesting makes these casts throw.
            var encryptedList = (PgpEncryptedDataList)new PgpObjectFactory(encrypted.ToArray()).NextPgpObject();
            var encryptedData = (PgpPublicKeyEncryptedData)encryptedList[0];
            PgpPrivateKey privateKey = secretKey.ExtractPrivateKey(Pass.ToCharArray());
            var compressed = (PgpCompressedData)new PgpObjectFactory(encryptedData.GetDataStream(privateKey)).NextPgpObject();
            var factory = new PgpObjectFactory(compressed.GetDataStream());
            PgpOnePassSignature onePass = ((PgpOnePassSignatureList)factory.NextPgpObject())[0];
            var literal = (PgpLiteralData)factory.NextPgpObject();
            var content = new MemoryStream();
            literal.GetInputStream().CopyTo(content);
            // The one-pass signature is checked against the public half of the key that also
            // encrypted, since one RSA key plays both roles here.
            onePass.InitVerify(secretKey.PublicKey);
            // The whole decrypted content is fed before Verify, because the signature covers the
            // literal data exactly as stored.
            onePass.Update(content.ToArray());

            Assert.Equal(File.ReadAllBytes(dataPath), content.ToArray());
            Assert.True(onePass.Verify(((PgpSignatureList)factory.NextPgpObject())[0]));
        }

        [Fact]
        public void PgpEncryptsForEveryKeyRingOfThePublicKeyFile()
        {
            // two recipients, one key ring each, in one public key file
            PgpSecretKey[] keys = Enumerable.Range(0, 2).Select(i => NewRsaKeys()).Select(k => new PgpSecretKey(PgpSignature.DefaultCertification,
                PublicKeyAlgorithmTag.RsaGeneral, k.Public, k.Private, DateTime.UtcNow, "Elvilix test <test@example.org>",
                SymmetricKeyAlgorithmTag.Aes256, Pass.ToCharArray(), null, null, new SecureRandom())).ToArray();
            string publicPath = Path.Combine(dir, "public.asc"), secretPath = Path.Combine(dir, "secret.asc");
            // Concatenating the two encoded public keys makes a file with two key rings; only
            // keys[0] goes into the secret file, since only one key signs.
            File.WriteAllBytes(publicPath, keys.SelectMany(k => k.PublicKey.GetEncoded()).ToArray());
            using (Stream stream = File.Create(secretPath))
                keys[0].Encode(stream);
            string dataPath = Path.Combine(dir, "payments.csv");
            File.WriteAllText(dataPath, "1;2019-01-31;150.00\r\n");

            var encrypted = new MemoryStream();
            new PgpEncrypt(new PgpEncryptionKeys(publicPath, secretPath, Pass)).EncryptAndSign(encrypted, new FileInfo(dataPath));

            var encryptedList = (PgpEncryptedDataList)new PgpObjectFactory(encrypted.ToArray()).NextPgpObject();
            // Key IDs are sorted on both sides, so the test asserts that one session key is
            // encrypted for each recipient, in any order.
            Assert.Equal(keys.Select(k => k.KeyId).OrderBy(id => id),
                encryptedList.GetEncryptedDataObjects().Cast<PgpPublicKeyEncryptedData>().Select(d => d.KeyId).OrderBy(id => id));
        }

        /// <summary>
        /// A self-signed certificate with its private key, as PKCS#12.
        /// </summary>
        private static byte[] NewCertificate(string commonName)
        {
            var random = new SecureRandom();
            AsymmetricCipherKeyPair keys = NewRsaKeys();
            var generator = new X509V3CertificateGenerator();
            var name = new X509Name("CN=" + commonName);
            // A random 64-bit probable prime serves as the serial number.
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            // The validity window runs from a day back to a day ahead, so the certificate is valid
            // at the moment of the test.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(keys.Public);
            Org.BouncyCastle.X509.X509Certificate certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));
            Pkcs12Store store = new Pkcs12StoreBuilder().SetUseDerEncoding(true).Build();
            // The key entry takes the common name as its alias and holds the certificate as a
            // one-element chain.
            store.SetKeyEntry(commonName, new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
            using (var stream = new MemoryStream())
            {
                // The PKCS#12 bytes are protected with Pass, which every loader in this class then
                // supplies.
                store.Save(stream, Pass.ToCharArray(), random);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Answers one SMTP session on 127.0.0.1 and returns the message text it received.
        /// </summary>
        private static Thread SmtpServer(TcpListener listener, StringBuilder received)
        {
            // The captured message text is appended to received, and the caller gets the thread so
            // it can Join before reading.
            var thread = new Thread(() =>
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        // CRLF line ends are what SMTP requires, and AutoFlush sends each reply at
                        // once, so the client never waits on a buffered response.
                        var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 test");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Every command other than QUIT gets "250 ok". After DATA the loop
                            // collects lines up to the lone "." and then falls through, so that
                            // 250 also acknowledges the end of the message.
                            if (line.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 go on");
                                while ((line = reader.ReadLine()) != ".")
                                    received.Append(line).Append("\r\n");
                            }
                            if (line.StartsWith("QUIT"))
                            {
                                writer.WriteLine("221 bye");
                                break;
                            }
                            writer.WriteLine("250 ok");
                        }
                    }
                }
                catch (SocketException)
                {
                    // the listener was stopped before a client came
                }
            });
            thread.Start();
            return thread;
        }

        private static void Certmgr(string arguments)
        {
            // Standard output is redirected and read to the end before WaitForExit, so a full pipe
            // cannot stall the child process.
            using (Process process = Process.Start(new ProcessStartInfo("certmgr", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        [Fact]
        public void SecureSendSendsAMessageSignedBySenderAndEncryptedForRecipient()
        {
            // The GUID in the name makes the lookup by name in SecureSend find this run's
            // certificate and no leftover from an earlier run.
            string senderName = "ElvilixSender" + Guid.NewGuid().ToString("N");
            string senderPfx = Path.Combine(dir, "sender.pfx");
            File.WriteAllBytes(senderPfx, NewCertificate(senderName));
            // This loaded copy is used later to remove the certificate from the store and to
            // compare its thumbprint with the signer.
            var sender = new X509Certificate2(senderPfx, Pass);
            var recipient = new X509Certificate2(NewCertificate("ElvilixRecipient"), Pass, X509KeyStorageFlags.Exportable);
            string recipientCer = Path.Combine(dir, "recipient.cer");
            File.WriteAllBytes(recipientCer, recipient.RawData);

            // the sender's certificate and key go to the current user's personal store, where
            // SecureSend finds them by name (certmgr keeps the key with the certificate under Mono)
            string keyPairs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "keypairs");
            // A snapshot of the existing key-pair files, so cleanup deletes only the files the
            // certmgr import created.
            string[] keyPairsBefore = Directory.Exists(keyPairs) ? Directory.GetFiles(keyPairs) : new string[0];
            Certmgr("-add -c -p " + Pass + " My " + senderPfx);
            // Port 0 lets the OS pick a free port, which the mailer address then reads back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var received = new StringBuilder();
            try
            {
                Thread server = SmtpServer(listener, received);
                var mailer = new SmtpMailer("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port, "user", "password", false,
                    new Logger("mail", Path.Combine(dir, "logs")))
                {
                    From = "monitoring@example.org", To = "dealer@example.org", Subject = "Отчёт", Body = "Платежи за день: 2"
                };

                // The test expects SecureSend to return an empty string and treats any other
                // result as a failure.
                Assert.Equal("", mailer.SecureSend(senderName, recipientCer));
                // Waits up to ten seconds for the stub to finish the session, so received is
                // complete before it is parsed; the Join result is not checked.
                server.Join(10000);
            }
            finally
            {
                // Stopping the listener ends a stub still blocked in AcceptTcpClient by making it
                // throw SocketException.
                listener.Stop();
                // The import touched the real user store, so the certificate is removed even when
                // the send or an assertion failed.
                var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                store.Remove(sender);
                store.Close();
                if (Directory.Exists(keyPairs))
                    foreach (string file in Directory.GetFiles(keyPairs).Except(keyPairsBefore))
                        File.Delete(file);
            }

            // enveloped for the recipient ...
            string message = received.ToString();
            Assert.Contains("Content-Type: application/pkcs7-mime", message);
            // The message body begins after the first blank line and is expected to be the base64
            // DER of the enveloped CMS.
            string body = message.Substring(message.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4);
            var enveloped = new EnvelopedCms();
            enveloped.Decode(Convert.FromBase64String(body));
            // Decrypting works only with the recipient certificate's private key, which shows the
            // message was enveloped for it.
            enveloped.Decrypt(new X509Certificate2Collection(recipient));
            string entity = Encoding.ASCII.GetString(enveloped.ContentInfo.Content);

            // ... a multipart/signed entity whose signature by the sender covers the body text
            Assert.StartsWith("Content-Type: multipart/signed", entity);
            // The boundary is the text after "boundary=" up to the end of the header line, with
            // the leading "--" that delimiter lines carry.
            string boundary = "--" + entity.Substring(entity.IndexOf("boundary=", StringComparison.Ordinal) + 9).Split('\r')[0];
            // header, signed part, signature part, closing "--"
            string[] parts = entity.Split(new[] { "\r\n" + boundary }, StringSplitOptions.None);
            // Splitting on CRLF plus the delimiter leaves each part starting with the rest of the
            // delimiter line. Dropping that leading CRLF gives the exact bytes that were signed,
            // since the CRLF before a delimiter belongs to the delimiter.
            string signedPart = parts[1].Substring(2);
            string signaturePart = parts[2];
            // The signature is detached, so the content is supplied here rather than taken from
            // the decoded blob.
            var signed = new SignedCms(new ContentInfo(Encoding.ASCII.GetBytes(signedPart)), true);
            signed.Decode(Convert.FromBase64String(signaturePart.Substring(signaturePart.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4)));
            // Passing true checks only the signature value and skips chain building for the
            // self-signed certificate.
            signed.CheckSignature(true);
            Assert.Equal(sender.Thumbprint, signed.SignerInfos[0].Certificate.Thumbprint);
            string text = signedPart.Substring(signedPart.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4);
            // The signed body is base64 in a code page that must round-trip the Cyrillic text. The
            // assertion holds only if the mailer encoded the body in code page 20866.
            Assert.Equal("Платежи за день: 2", Encoding.GetEncoding(20866).GetString(Convert.FromBase64String(text)));
        }
    }
}
