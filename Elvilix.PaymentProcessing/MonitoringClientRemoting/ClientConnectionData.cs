using System;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// Connection data of a logged-in client as reports see it.
    /// </summary>
    [Serializable]
    public class ClientConnectionData
    {
        public string login;
    }
}
