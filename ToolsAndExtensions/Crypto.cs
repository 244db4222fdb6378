using Elvilix.PaymentProcessing.MyTools;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Encryption of values kept in the client's files (the saved password). Encrypted text
    /// starts with SymmCrypt.ControlWord, which tells it from plain text. The engine's keys come
    /// from SymmCrypt.LoadKeys; until keys are loaded, Encrypt and Decrypt throw "Keys not loaded".
    /// </summary>
    public static class Crypto
    {
        public static readonly SymmetricCrypt SymmCrypt = new SymmetricCrypt();

        /// <summary>
        /// Text that already starts with the control word is returned as it is.
        /// </summary>
        public static string Encrypt(string text)
        {
            return SymmCrypt.Encrypt(text, true);
        }

        /// <summary>
        /// Takes text produced by Encrypt, control word included.
        /// </summary>
        public static string Decrypt(string text)
        {
            return SymmCrypt.Decrypt(text, true);
        }
    }
}
