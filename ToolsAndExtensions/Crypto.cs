using System;
using System.Security.Cryptography;
using System.Text;
using Elvilix.PaymentProcessing.MyTools;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Encryption of values kept in the client's files (the saved password), with the current
    /// user's data-protection key (ProtectedData, CurrentUser scope), so no key stands in the
    /// source. Encrypted text starts with SymmCrypt.ControlWord, which tells it from plain text.
    /// </summary>
    public static class Crypto
    {
        public static readonly SymmetricCrypt SymmCrypt = new SymmetricCrypt();

        /// <summary>
        /// Text that already starts with the control word is returned as it is.
        /// </summary>
        public static string Encrypt(string text)
        {
            if (text.StartsWith(SymmCrypt.ControlWord)) return text;
            return SymmCrypt.ControlWord + Convert.ToBase64String(
                ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Takes text produced by Encrypt, control word included.
        /// </summary>
        public static string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(
                Convert.FromBase64String(text.Substring(SymmCrypt.ControlWord.Length)), null, DataProtectionScope.CurrentUser));
        }
    }
}
