namespace Elvilix.PaymentProcessing.MyTools
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Globalization;

    public class PinBlockEncryptor
    {
        #region Const

        public const int DefaultKeyCheckValueLength = 6;
        public const string CheckValueData = "0000000000000000";

        #endregion Const

        #region Fields

        public int KeyCheckValueLength { get; set; }

        /// <summary>
        /// Resultierender Terminal Key.
        /// </summary>
        public byte[] Zpk { get; private set; }
        /// <summary>
        /// Resultierender ATM Schlüssel
        /// </summary>
        public byte[] Awk { get; private set; }
        /// <summary>
        /// Resultierender Inkassoschlüssel
        /// </summary>
        public byte[] Iwk { get; private set; }
        /// <summary>
        /// Resultierender Terminal-Pin-Key
        /// </summary>
        public byte[] Tpk { get; private set; }

        public bool IsTransperancyMode { get; private set; }

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="PinBlockEncryptor"/> class.
        /// </summary>
        /// <param name="zpk1">The first ZPK subkey.</param>
        /// <param name="zpk2">The second ZPK subkey.</param>
        /// <param name="zpk3">The third ZPK subkey.</param>
        /// <param name="awk">The ATM working key.</param>
        /// <param name="iwk">The collective working key.</param>
        /// <param name="tpk">The terminal-pin key.</param>
        public PinBlockEncryptor(string zpk1, string zpk2, string zpk3, string awk, string iwk, string tpk)
        {
            if (string.IsNullOrEmpty(zpk1) &&
                string.IsNullOrEmpty(zpk2) &&
                string.IsNullOrEmpty(zpk3) && 
                string.IsNullOrEmpty(tpk))
            {
                IsTransperancyMode = true;
            }
            else
            {
                KeyCheckValueLength = DefaultKeyCheckValueLength;
                Zpk = MakeKey(zpk1, zpk2, zpk3);
                Awk = GetKey(awk);
                Iwk = GetKey(iwk);
                Tpk = HexStringToArray(tpk.Replace(" ", ""));
            }
        }

        /// <summary>
        /// Calculates the key check value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Key Check Value</returns>
        public string CalculateKeyCheckValue(byte[] key)
        {
            if (IsTransperancyMode)
                return string.Empty;

            byte[] bKeyCheckValue = EncryptData(HexStringToArray(CheckValueData), key);
            return BitConverter.ToString(bKeyCheckValue).Replace("-", "").Substring(0, KeyCheckValueLength);
        }

        /// <summary>
        /// Re-encrypt the encrypted string pin block in srcPinBlock with srcKey and writing the result as dstPinBlock encrypted with dstKey.
        /// Only local copies of the objects are working with keys!
        /// </summary>
        /// <param name="strSrcPinBlock">The source string pin block.</param>
        /// <param name="srcKey">The source key.</param>
        /// <param name="dstKey">The destination key.</param>
        /// <returns>string destination pin block</returns>
        public string ReEncrypt(string strSrcPinBlock, byte[] srcKey, byte[] dstKey)
        {
            if (IsTransperancyMode)
                return strSrcPinBlock;

            try
            {
                if (strSrcPinBlock.Length % 2 != 0)
                {
                    
                    throw new Exception("Wrong pin-block length");
                }
                var provider = CreateCryptoServiceProvider();
                provider.Key = (byte[])srcKey.Clone();

                var inputBytes = new byte[strSrcPinBlock.Length / 2];
                for (int i = 0; i < strSrcPinBlock.Length; i += 2)
                {
                    inputBytes[i / 2] = byte.Parse(strSrcPinBlock.Substring(i, 2), NumberStyles.HexNumber);
                }

                using (var cryptoStreamIn = new CryptoStream(new MemoryStream(inputBytes), provider.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    MemoryStream outputStream = new MemoryStream();
                    using (var cryptoStreamOut = new CryptoStream(outputStream, provider.CreateEncryptor(dstKey, provider.IV), CryptoStreamMode.Write))
                    {
                        byte[] buffer = new byte[inputBytes.Length];
                        cryptoStreamIn.Read(buffer, 0, buffer.Length);
                        cryptoStreamOut.Write(buffer, 0, buffer.Length);

                        return BitConverter.ToString(outputStream.ToArray()).Replace("-", "");
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>byte array of the key</returns>
        private byte[] GetKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return Zpk;
            }
            else
            {
                return DecryptData(HexStringToArray(key.Replace(" ", "")), Zpk);
            }
        }

        /// <summary>
        /// Encrypts the data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="key">The key.</param>
        /// <returns>byte array of the encrypted data</returns>
        private byte[] EncryptData(byte[] data, byte[] key)
        {
            var provider = CreateCryptoServiceProvider();

            using (var ms = new MemoryStream(data))
            {
                using (var os = new MemoryStream())
                {
                    using (var cs = new CryptoStream(os, provider.CreateEncryptor(key, provider.IV), CryptoStreamMode.Write))
                    {
                        byte[] buffer = new byte[ms.Length];
                        ms.Read(buffer, 0, buffer.Length);
                        cs.Write(buffer, 0, buffer.Length);
                        return os.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Decrypts the pin block.
        /// </summary>
        /// <param name="data">The pin block to be decrypted.</param>
        /// <param name="key">The key.</param>
        /// <returns>byte array of the decrypted data</returns>
        private byte[] DecryptData(byte[] data, byte[] key)
        {
            var cryptoProvider = CreateCryptoServiceProvider();
            cryptoProvider.Key = (byte[])key.Clone();
            cryptoProvider.Mode = CipherMode.ECB;

            using (var ms = new MemoryStream(data))
            {
                using (var cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    using (var os = new MemoryStream())
                    {
                        byte[] buffer = new byte[ms.Length];
                        cs.Read(buffer, 0, buffer.Length);
                        os.Write(buffer, 0, buffer.Length);
                        return os.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Creates the crypto service provider.
        /// </summary>
        /// <returns>the triple des crypto service provider with padding set to none and the initialization vector to 0 bytes.</returns>
        private TripleDESCryptoServiceProvider CreateCryptoServiceProvider()
        {
            TripleDESCryptoServiceProvider cryptoProvider = new TripleDESCryptoServiceProvider();
            cryptoProvider.Padding = PaddingMode.None;
            cryptoProvider.IV = new byte[8];
            return cryptoProvider;
        }

        /// <summary>
        /// Calculates the resulting ZPK with the XOR-operation of the subkeys ZPK1, ZPK2 and ZPK3.
        /// The method can operate with Key-Length Single, Double and Triple.
        /// HSM subkeys and resulting keys are hexa-decimal strings.
        /// </summary>
        /// <param name="zpk1">The first ZPK subkey.</param>
        /// <param name="zpk2">The second ZPK subkey.</param>
        /// <param name="zpk3">The third ZPK subkey.</param>
        /// <returns>the joined zpk subkeys xored</returns>
        private byte[] MakeKey(string zpk1, string zpk2, string zpk3)
        {
            byte[] zpk = null;
            if (string.IsNullOrEmpty(zpk2)) zpk2 = string.Empty;
            if (string.IsNullOrEmpty(zpk3)) zpk3 = string.Empty;

            string k1 = zpk1.Replace(" ", "");
            string k2 = zpk2.Replace(" ", "");
            string k3 = zpk3.Replace(" ", "");
            int keyLength = 16;

            if (k2.Length > 0 && k3.Length > 0) // Key Length Triple 
            {
                byte[] bKeySub11 = MakeSubKey(k1.Substring(0, keyLength), k2.Substring(0, keyLength), k3.Substring(0, keyLength));
                byte[] bKeySub12 = MakeSubKey(k1.Substring(keyLength, keyLength), k2.Substring(keyLength, keyLength), k3.Substring(keyLength, keyLength));
                zpk = JoinSubKeys(bKeySub11, bKeySub12);
            }
            else if (k2.Length > 0) // Key Length Double
            {
                byte[] bKeySub11 = MakeSubKey(k1.Substring(0, keyLength), k2.Substring(0, keyLength), null);
                byte[] bKeySub12 = MakeSubKey(k1.Substring(keyLength, keyLength), k2.Substring(keyLength, keyLength), null);
                zpk = JoinSubKeys(bKeySub11, bKeySub12);
            }
            else // Key Length Single
            {
                zpk = JoinSubKeys(HexStringToArray(k1.Substring(0, keyLength)), HexStringToArray(k1.Substring(keyLength)));
            }

            return zpk;
        }

        /// <summary>
        /// Performs a XOR operation with the bytes of subKey1, subkey2 and subkey3.
        /// If subkey3 is empty it's not involved.
        /// </summary>
        /// <param name="k1">The first UTF8 sub key.</param>
        /// <param name="k2">The second UTF8 sub key.</param>
        /// <param name="k3">The third UTF8 sub key.</param>
        /// <returns>the result of the operation</returns>
        private byte[] MakeSubKey(string k1, string k2, string k3)
        {
            byte[] subKey1 = HexStringToArray(k1);
            byte[] subKey2 = HexStringToArray(k2);
            byte[] subKey3 = null;

            if (!string.IsNullOrEmpty(k3))
                subKey3 = HexStringToArray(k3);

            byte[] subKeyResult = new byte[subKey1.Length];
            for (int c = 0; c < subKey1.Length; c++)
            {
                subKeyResult[c] = (byte)(subKey1[c] ^ subKey2[c] ^ (string.IsNullOrEmpty(k3) ? (byte)0 : subKey3[c]));
            }
            return subKeyResult;
        }

        /// <summary>
        /// Joins the two passed bytes arrays together and returns it.
        /// </summary>
        /// <param name="subKey1">The sub key1.</param>
        /// <param name="subKey2">The sub key2.</param>
        /// <returns>the joined arrays</returns>
        private byte[] JoinSubKeys(byte[] subKey1, byte[] subKey2)
        {
            byte[] joinedSubKey = new byte[subKey1.Length + subKey2.Length];

            subKey1.CopyTo(joinedSubKey, 0);
            subKey2.CopyTo(joinedSubKey, subKey1.Length);
            return joinedSubKey;
        }

        /// <summary>
        /// Converts a hex string to a byte array.
        /// </summary>
        /// <param name="strHex">String hex.</param>
        /// <returns>the byte array of the hex string</returns>
        private byte[] HexStringToArray(string strHex)
        {
            byte[] bytes = new byte[strHex.Length / 2];
            for (int i = 0; i < strHex.Length; i += 2)
            {
                bytes[i / 2] = byte.Parse(strHex.Substring(i, 2), NumberStyles.HexNumber);
            }
            return bytes;
        }
    }
}
