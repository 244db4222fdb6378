using System.IO;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// The key update of KeyUpdateControl for a terminal that is set up by hand: the keys file is
    /// written to the local folder Keys\&lt;TerminalID&gt;, which the host opens after OK.
    /// </summary>
    public class LocalKeyUpdateControl : KeyUpdateControl
    {
        public LocalKeyUpdateControl()
        {
            HeaderFormat = "Make new keys of the {0} in a local folder";
            Name = "LocalKeyUpdateControl";
        }

        protected override void SaveKeys(string keysFile)
        {
            string folder = Path.Combine(Program.LocalUserPath, "Keys\\" + TerminalID);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "keys.xml"), keysFile);
        }
    }
}
