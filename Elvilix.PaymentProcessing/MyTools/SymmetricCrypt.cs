/*
 * Strings are encrypted with a Rijndael key and IV into Base64 of their UTF-16 bytes, optionally
 * prefixed with ControlWord. GenerateKeys creates the key and IV and saves them to a file, which
 * is encrypted with a fixed inner TripleDES key. LoadKeys reads that file back. One of these two
 * methods must run before Encrypt or Decrypt, which throw otherwise.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Elvilix.PaymentProcessing.MyTools
{
	public class SymmetricCrypt
	{
		public string ControlWord { get; } = "D137CC92";
		const string splitter = "\r\n";
		SymmetricAlgorithm symAlg;
		
		public SymmetricCrypt() { }
		/// <summary>
		/// Shares the host's algorithm object, so the copy uses the same key and IV.
		/// </summary>
		public SymmetricCrypt(SymmetricCrypt host) { this.symAlg = host.symAlg; }
		public SymmetricCrypt Clone() 
		{
			return new SymmetricCrypt(this);
		}
		
		/// <summary> used to encrypt and decrypt the key file </summary>
		private void InitInnerKey()
		{
			SymmetricAlgorithm symAlg = new TripleDESCryptoServiceProvider();
			symAlg.Key = MyTools.Tools.StringToByteArray("INNER_KEY_HEX_PLACEHOLDER");
			symAlg.IV = MyTools.Tools.StringToByteArray("INNER_IV_HEX_PLACEHOLDER");
			this.symAlg = symAlg;
		}

		public void LoadKeys(string file)
		{
			if (File.Exists(file))
			{
				string xml = File.ReadAllText(file);
				SymmetricCrypt sc = new SymmetricCrypt();
				sc.InitInnerKey();
				xml = sc.Decrypt(xml, false);
				// RemoveEmptyEntries drops the empty entry after AppendLine's final line break,
				// leaving the key hex at index 0 and the IV hex at index 1.
				string[] data = xml.Split(new string[] { splitter }, StringSplitOptions.RemoveEmptyEntries);

				SymmetricAlgorithm symAlg = new RijndaelManaged();
				symAlg.Key = Tools.StringToByteArray(data[0]);
				symAlg.IV = Tools.StringToByteArray(data[1]);
				this.symAlg = symAlg;
			}
			else throw new FileNotFoundException("Key file not found", file);
		}
		public void GenerateKeys(string file)
		{
			symAlg = new RijndaelManaged();
			symAlg.GenerateKey();
			symAlg.GenerateIV();
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(Tools.ByteArrayToString(symAlg.Key));
			sb.AppendLine(Tools.ByteArrayToString(symAlg.IV));
			SymmetricCrypt sc = new SymmetricCrypt();
			sc.InitInnerKey();
			// The key file carries no control-word prefix.
			File.WriteAllText(file, sc.Encrypt(sb.ToString(), false));
		}
		public string Encrypt(string str, bool useControlWord)
		{
			// Input already starting with the control word comes back unchanged, so repeated calls
			// never encrypt twice.
			if (useControlWord && str.StartsWith(ControlWord)) return str;


			if (symAlg != null)
			{
				byte[] temp = Encoding.Unicode.GetBytes(str);
				ICryptoTransform ict = symAlg.CreateEncryptor();
				byte[] encTemp = ict.TransformFinalBlock(temp, 0, temp.Length);
				if(useControlWord)
					return ControlWord + Convert.ToBase64String(encTemp);
				else 
					return Convert.ToBase64String(encTemp);
			}
			else throw new Exception("Keys not loaded");
		}
		public string Decrypt(string str, bool useControlWord)
		{
			if (symAlg == null) throw new Exception("Keys not loaded");
			
			// The prefix is cut off without checking that it is there, so an input shorter than
			// the control word throws.
			if (useControlWord) str = str.Substring(ControlWord.Length, str.Length - ControlWord.Length);
			
			byte[] temp = Convert.FromBase64String(str);
			ICryptoTransform ict = symAlg.CreateDecryptor();
			byte[] decTemp = ict.TransformFinalBlock(temp, 0, temp.Length);
			
			return Encoding.Unicode.GetString(decTemp);
		}

	}
}
