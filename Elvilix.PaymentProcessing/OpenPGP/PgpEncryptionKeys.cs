/*
 * Loads the OpenPGP key material that PgpEncrypt needs from key files: an optional set of public
 * encryption keys and a secret signing key unlocked with a passphrase. The constructor validates
 * the private key file and the passphrase first, then reads public keys only when a non-empty
 * public key path is given, leaving PublicKey and PublicKeys null otherwise. SecretKey must be
 * read before PrivateKey, because ReadPrivateKey extracts the private key from the SecretKey
 * property.
 */
namespace Elvilix.PaymentProcessing.OpenPGP
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using Org.BouncyCastle.Bcpg.OpenPgp;
    using System.Linq;

    public class PgpEncryptionKeys
    {
        #region Fields

        public PgpPublicKey PublicKey { get; private set; }
		public List<PgpPublicKey> PublicKeys { get; private set; }
        public PgpPrivateKey PrivateKey { get; private set; }
        public PgpSecretKey SecretKey { get; private set; }

        #endregion Fields

        #region Methods

        #region Constructor

		/// <summary>
		/// The private key file and passphrase are always required, while the public key path is
		/// optional.
		/// </summary>
		public PgpEncryptionKeys(string publicKeyPath, string privateKeyPath, string passPhrase)
        {
			// If public key path is spezified, it is encrypt mode. Otherwise decrypt mode
            if (!File.Exists(privateKeyPath))
                throw new ArgumentException("Private key file not found", "privateKeyPath");
            if (string.IsNullOrEmpty(passPhrase))
                throw new ArgumentException("passPhrase is null or empty.", "passPhrase");

			// The comparison is with the empty string exactly; for an empty path both public key
			// properties are null, which PgpEncrypt treats as the armored, unencrypted mode.
			if (publicKeyPath != "") {
				PublicKey = ReadPublicKey (publicKeyPath);
				// The same file is opened a second time, here collecting one encryption key per
				// key ring instead of only the first one overall.
				PublicKeys = ReadPublicKeys (publicKeyPath);
			} else {
				PublicKey = null;
				PublicKeys = null;
			}
            
            SecretKey = ReadSecretKey(privateKeyPath);
            // Depends on SecretKey being set on the line above.
            PrivateKey = ReadPrivateKey(passPhrase);
        }

        #endregion Constructor

        /// <summary>
        /// Reads the secret key.
        /// </summary>
        /// <param name="privateKeyPath">The private key path.</param>
        /// <returns></returns>
        private PgpSecretKey ReadSecretKey(string privateKeyPath)
        {
            // The decoder stream accepts the key file in either armored or binary form.
            using (Stream keyIn = File.OpenRead(privateKeyPath))
            {
                using (Stream inputStream = PgpUtilities.GetDecoderStream(keyIn))
                {
                    PgpSecretKeyRingBundle secretKeyRingBundle = new PgpSecretKeyRingBundle(inputStream);
                    PgpSecretKey key = GetFirstSecretKey(secretKeyRingBundle);
                    if (key != null)
                        return key;
                }
            }
            // Reached when no key ring in the bundle has a signing key.
            throw new ArgumentException("Can't find signing key in key ring.");
        }

        /// <summary>
        /// Gets the first secret key.
        /// </summary>
        /// <param name="secretKeyRingBundle">The secret key ring bundle.</param>
        /// <returns></returns>
        private PgpSecretKey GetFirstSecretKey(PgpSecretKeyRingBundle secretKeyRingBundle)
        {
            foreach (PgpSecretKeyRing kRing in secretKeyRingBundle.GetKeyRings())
            {
                // Rings are searched in bundle order, and within a ring the first key marked as a
                // signing key wins.
                PgpSecretKey key = kRing.GetSecretKeys().Cast<PgpSecretKey>().Where(k => k.IsSigningKey).FirstOrDefault(); 
                if (key != null)
                    return key;
            }
            return null;
        }

        /// <summary>
        /// Reads the public key.
        /// </summary>
        /// <param name="publicKeyPath">The public key path.</param>
        /// <returns></returns>
        private PgpPublicKey ReadPublicKey(string publicKeyPath)
        {
            using (Stream keyIn = File.OpenRead(publicKeyPath))
            {
                using (Stream inputStream = PgpUtilities.GetDecoderStream(keyIn))
                {
                    PgpPublicKeyRingBundle secretKeyRingBundle = new PgpPublicKeyRingBundle(inputStream);
                    PgpPublicKey key = GetFirstPublicKey(secretKeyRingBundle);
                    if (key != null)
                        return key;
                }
            }
            // Reached when no ring contains a key marked for encryption.
            throw new ArgumentException("No encryption key found in public key ring.");
        }

        /// <summary>
        /// Gets the first public key.
        /// </summary>
        /// <param name="publicKeyRingBundle">The public key ring bundle.</param>
        /// <returns></returns>
        private PgpPublicKey GetFirstPublicKey(PgpPublicKeyRingBundle publicKeyRingBundle)
        {
            foreach (PgpPublicKeyRing kRing in publicKeyRingBundle.GetKeyRings())
            {
                // Returns the first encryption-capable key of the first ring that has one, often a
                // subkey rather than the ring's primary key.
                PgpPublicKey key = kRing.GetPublicKeys().Cast<PgpPublicKey>().Where(k => k.IsEncryptionKey).FirstOrDefault();
                if (key != null)
                {
                    return key;
                }
            }
            return null;
        }

		private List<PgpPublicKey> ReadPublicKeys(string publicKeyPath)
		{
			List<PgpPublicKey> result = new List<PgpPublicKey> ();
			using (Stream keyIn = File.OpenRead(publicKeyPath))
			{
				using (Stream inputStream = PgpUtilities.GetDecoderStream(keyIn))
				{
					try{
						// Reads bundles one after another from the same stream; the loop ends on a
						// bundle with no rings, or when reading throws.
						while(true)
						{
							// Any exception in the loop is swallowed, so whatever keys were
							// gathered before it are returned, possibly an empty list.
							PgpPublicKeyRingBundle publicKeyRingBundle = new PgpPublicKeyRingBundle(inputStream);
							if (publicKeyRingBundle.Count == 0)
							{	
								break;
							}	
							foreach (PgpPublicKeyRing kRing in publicKeyRingBundle.GetKeyRings())
							{
								// Only the first encryption key of each ring is kept, for example
								// one key from each of two rings that both hold a signing primary
								// key and an encryption subkey.
								PgpPublicKey key = GetPublicKeys (kRing).FirstOrDefault ();
								if (key != null)
									result.Add (key);
							}
						}
					}catch {
						//all needed keyrings found
					}
					return result;
				}
			}
		}

		private List<PgpPublicKey> GetPublicKeys(PgpPublicKeyRing kRing)
		{
			List<PgpPublicKey> result = new List<PgpPublicKey> ();

				// Keeps every encryption-capable key of the ring in the ring's own order.
				foreach (PgpPublicKey key in kRing.GetPublicKeys())
				{
					if (key.IsEncryptionKey)
						result.Add(key); 
				}

			return result;
		}

        /// <summary>
        /// Reads the private key.
        /// </summary>
        /// <param name="passPhrase">password.</param>
        /// <returns></returns>
        private PgpPrivateKey ReadPrivateKey(string passPhrase)
        {
            // Unlocks the secret key with the passphrase, and a null result is turned into an
            // ArgumentException below.
            PgpPrivateKey key = SecretKey.ExtractPrivateKey(passPhrase.ToCharArray());
            if (key != null)
                return key;

            throw new ArgumentException("No private key found in secret key.");
        }

        #endregion Methods
    }
}
