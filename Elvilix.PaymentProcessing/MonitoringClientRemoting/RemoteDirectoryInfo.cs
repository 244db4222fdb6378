using System;
using System.Collections.Generic;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// Root directory of a terminal's files and the paths of its subdirectories.
    /// </summary>
    [Serializable]
    public class RemoteDirectoryInfo
    {
        public string RootDirectoryName;
        public List<string> Subdirectories;
    }
}
