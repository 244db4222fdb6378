/*
 * Encrypts and signs a single file as OpenPGP output written to a caller's stream, using keys
 * loaded in a PgpEncryptionKeys instance. EncryptAndSign builds a chain of streams from the
 * outside in: encryption to the recipients' public keys, then Zip compression, then a binary
 * literal-data packet; without public keys the chain is only an ASCII-armored stream. The one-pass
 * signature header goes into the compressed (or armored) stream before the literal data, the file
 * bytes go to both the literal stream and the signature generator, and the finished V3 signature
 * follows them in the same stream.
 */
namespace Elvilix.PaymentProcessing.OpenPGP
{
    using System;
    using System.IO;
    using Org.BouncyCastle.Bcpg;
    using Org.BouncyCastle.Bcpg.OpenPgp;
    using Org.BouncyCastle.Security;
    using System.Linq;

    public class PgpEncrypt
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor; EncryptAndSign uses its PublicKeys to pick between the
        /// encrypted and the armored-only chain, and its SecretKey and PrivateKey for signing.
        /// </summary>
        private PgpEncryptionKeys m_encryptionKeys;
        /// <summary>
        /// Used both as the chunk size for reading the input file and as the buffer handed to the
        /// encrypted-data generator.
        /// </summary>
        private const int BufferSize = 65536;

        #endregion Fields

        #region Methods

        #region Constructor

        public PgpEncrypt(PgpEncryptionKeys encryptionKeys)
        {
            // Rejecting null here lets the other methods use m_encryptionKeys without checks.
            if (encryptionKeys == null)
                throw new ArgumentNullException("encryptionKeys", "encryptionKeys is null.");
            
            m_encryptionKeys = encryptionKeys;
        }

        #endregion Constructor

        #region EncryptAndSign

        /// <summary>
        /// Encrypts and signs a file.
        /// </summary>
        /// <param name="outputStream">The output stream.</param>
        /// <param name="unencryptedFileInfo">The unencrypted file info.</param>
        public void EncryptAndSign(Stream outputStream, FileInfo unencryptedFileInfo)
        {
            #region PreCondition
            if (outputStream == null)
                throw new ArgumentNullException("outputStream", "outputStream is null.");

            if (unencryptedFileInfo == null)
                throw new ArgumentNullException("unencryptedFileInfo", "unencryptedFileInfo is null.");

            if (!File.Exists(unencryptedFileInfo.FullName))
                throw new ArgumentException("File to encrypt not found.");

            #endregion PreCondition

            // Both start as null so the finally block closes only the layers that were opened; in
            // armored-only mode encryptedOut stays null.
            Stream encryptedOut = null;
            Stream compressedOut = null;
            try
            {
				// A null PublicKeys list means no public key path was given, so the output is
				// signed and armored but neither encrypted nor compressed.
				if (m_encryptionKeys.PublicKeys != null) {
					encryptedOut = ChainEncryptedOut(outputStream);
					compressedOut = ChainCompressedOut (encryptedOut);
				} else {
					compressedOut = new ArmoredOutputStream (outputStream);
				}

				// Writes the one-pass signature header, so it must run before the literal stream
				// is opened and any file data is written.
				PgpV3SignatureGenerator signatureGenerator = InitSignatureGeneratorV3(compressedOut);

                using (Stream literalOut = ChainLiteralOut(compressedOut, unencryptedFileInfo))
                {
                    using (FileStream inputFile = unencryptedFileInfo.OpenRead())
                    {
						WriteOutputAndSignV3(compressedOut, literalOut, inputFile, signatureGenerator);
                    }
                }
            }
            finally
            {
                // Closes the compressed or armored layer before the encrypted layer, so the inner
                // packets are complete before the outer layer finishes.
                if (compressedOut != null) compressedOut.Close();
                if (encryptedOut != null) encryptedOut.Close();
            } 
        }

        /// <summary>
        /// Returns the stream that has been chained together.
        /// </summary>
        /// <param name="outputStream">The output stream.</param>
        /// <returns>The chained together stream.</returns>
        private Stream GetProperStream(Stream outputStream)
        {
            // Builds the same chain as the start of EncryptAndSign, but returns only the outermost
            // stream the caller writes to.
            if (m_encryptionKeys.PublicKeys != null)
                return ChainCompressedOut(ChainEncryptedOut(outputStream));
            else
                return new ArmoredOutputStream(outputStream);
        }

		/// <summary>
		/// Streams the file in chunks of up to BufferSize bytes; each chunk is written as literal
		/// data and fed to the signature hash with the same count, so the signature covers exactly
		/// the bytes stored. For a 150000-byte file the loop runs three times (65536, 65536, 18928
		/// bytes) and ends when Read returns 0.
		/// </summary>
		private static void WriteOutputAndSignV3(Stream compressedOut, Stream literalOut, FileStream inputFile, PgpV3SignatureGenerator signatureGenerator)
        {
            int ch = 0;
            byte[] buffer = new byte[BufferSize];
            while ((ch = inputFile.Read(buffer, 0, buffer.Length)) > 0)
            {
                literalOut.Write(buffer, 0, ch);
                signatureGenerator.Update(buffer, 0, ch);
            }
			// The signature is encoded into compressedOut, not literalOut, so it lands after the
			// literal packet inside the same compressed or armored stream.
			signatureGenerator.Generate().Encode(compressedOut);
        }

		/// <summary>
		/// Same loop as WriteOutputAndSignV3, but for the non-V3 signature generator.
		/// </summary>
		private static void WriteOutputAndSign(Stream compressedOut, Stream literalOut, FileStream inputFile, PgpSignatureGenerator signatureGenerator)
		{
			int ch = 0;
			byte[] buffer = new byte[BufferSize];
			while ((ch = inputFile.Read(buffer, 0, buffer.Length)) > 0)
			{
				literalOut.Write(buffer, 0, ch);
				signatureGenerator.Update(buffer, 0, ch);
			}
			signatureGenerator.Generate().Encode(compressedOut);
		}

        /// <summary>
        /// Chains the encrypted out.
        /// </summary>
        /// <param name="outputStream">The output stream.</param>
        /// <returns>encrypted out chained on output stream</returns>
        private Stream ChainEncryptedOut(Stream outputStream)
        {
            // Data is encrypted with Triple DES under a random session key; one method is added
            // per public key, so each listed recipient can decrypt it.
            PgpEncryptedDataGenerator encryptedDataGenerator = new PgpEncryptedDataGenerator(SymmetricKeyAlgorithmTag.TripleDes, new SecureRandom());

			foreach (PgpPublicKey key in m_encryptionKeys.PublicKeys)
				encryptedDataGenerator.AddMethod (key);

            return encryptedDataGenerator.Open(outputStream, new byte[BufferSize]);
        }

        /// <summary>
        /// Chains the compressed out.
        /// </summary>
        /// <param name="encryptedOut">The encrypted out.</param>
        /// <returns>compress out chained on encrypted out</returns>
        private static Stream ChainCompressedOut(Stream encryptedOut)
        {
            // Zip-compresses everything written to the returned stream before passing it to the
            // encrypted layer.
            PgpCompressedDataGenerator compressedDataGenerator = new PgpCompressedDataGenerator(CompressionAlgorithmTag.Zip);
            return compressedDataGenerator.Open(encryptedOut);
        }

        /// <summary>
        /// Chains the literal out.
        /// </summary>
        /// <param name="compressedOut">The compressed out.</param>
        /// <param name="file">The file.</param>
        /// <returns>literal out chained on compressed out</returns>
        private static Stream ChainLiteralOut(Stream compressedOut, FileInfo file)
        {
            PgpLiteralDataGenerator pgpLiteralDataGenerator = new PgpLiteralDataGenerator();
            // Marks the content as binary and takes the literal packet's file details from the
            // given file.
            return pgpLiteralDataGenerator.Open(compressedOut, PgpLiteralData.Binary, file);
        }

        /// <summary>
        /// Initializes the signature generator.
        /// </summary>
        /// <param name="compressedOut">The compressed out.</param>
        /// <returns></returns>
        private PgpSignatureGenerator InitSignatureGenerator(Stream compressedOut)
        {
            // The signature algorithm follows the signing key's own public-key algorithm, with
            // SHA-1 as the hash.
            PublicKeyAlgorithmTag tag = m_encryptionKeys.SecretKey.PublicKey.Algorithm;

            PgpSignatureGenerator signatureGenerator = new PgpSignatureGenerator(tag, HashAlgorithmTag.Sha1);
            signatureGenerator.InitSign(PgpSignature.CanonicalTextDocument, m_encryptionKeys.PrivateKey);

            foreach (string userId in m_encryptionKeys.SecretKey.PublicKey.GetUserIds())
            {
                PgpSignatureSubpacketGenerator subPacketGenerator = new PgpSignatureSubpacketGenerator();
                // Only the first user ID of the signing key is put into the hashed subpackets; the
                // loop breaks after one pass, and a key with no user IDs gets none.
                subPacketGenerator.SetSignerUserId(false, userId);
                signatureGenerator.SetHashedSubpackets(subPacketGenerator.Generate());
                // Just the first one!
                break;
            }

            // The one-pass header must precede the literal data in the stream so a reader can hash
            // the data while reading it.
            signatureGenerator.GenerateOnePassVersion(false).Encode(compressedOut);
            return signatureGenerator;
        }

		// Signature with V3 version

        /// <summary>
        /// Initializes the signature generator.
        /// </summary>
        /// <param name="compressedOut">The compressed out.</param>
        /// <returns></returns>
		private PgpV3SignatureGenerator InitSignatureGeneratorV3(Stream compressedOut)
        {
            PublicKeyAlgorithmTag tag = m_encryptionKeys.SecretKey.PublicKey.Algorithm;

			// V3 variant of the generator that EncryptAndSign actually uses; its settings match
			// InitSignatureGenerator.
			PgpV3SignatureGenerator signatureGenerator = new PgpV3SignatureGenerator(tag, HashAlgorithmTag.Sha1);
			signatureGenerator.InitSign(PgpSignature.CanonicalTextDocument, m_encryptionKeys.PrivateKey);

            foreach (string userId in m_encryptionKeys.SecretKey.PublicKey.GetUserIds())
            {
                PgpSignatureSubpacketGenerator subPacketGenerator = new PgpSignatureSubpacketGenerator();
                subPacketGenerator.SetSignerUserId(false, userId);
                // Just the first one!
                break;
            }

            // Written into the same stream that will later receive the finished signature.
            signatureGenerator.GenerateOnePassVersion(false).Encode(compressedOut);
            return signatureGenerator;
        }

        #endregion EncryptAndSign

        #endregion Methods
    }
}
