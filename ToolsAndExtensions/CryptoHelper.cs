using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Elvilix.ToolsAndExtensions
{
    public static class CryptoHelper
    {
        /// <summary>
        /// First certificate whose subject contains the given name, looked up in the store of the
        /// current user and then of the machine. Throws when there is none.
        /// </summary>
        public static X509Certificate2 FindCertificate(string subjectName, StoreName storeName)
        {
            foreach (StoreLocation location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                var store = new X509Store(storeName, location);
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySubjectName, subjectName, false);
                    if (found.Count > 0)
                        return found[0];
                }
                finally
                {
                    store.Close();
                }
            }
            throw new CryptographicException(string.Format("Certificate \"{0}\" not found in store {1}", subjectName, storeName));
        }
    }
}
