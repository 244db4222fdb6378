namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Start and end of the client's use of signing keys. This client opens no signing keys of
    /// its own (mail and terminal certificates come from the system stores through CryptoHelper),
    /// so there is nothing to set up or release.
    /// </summary>
    public static class Priv
    {
        public static void Initialize()
        {
        }

        public static void Done()
        {
        }
    }
}
