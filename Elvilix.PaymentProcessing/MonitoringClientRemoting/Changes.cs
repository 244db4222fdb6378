using System;

namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// One change of a field, sent with the data it belongs to so that the server can keep the
    /// history of the change (field name, value before, value after).
    /// </summary>
    [Serializable]
    public class Changes
    {
        public string Field;
        public string OldValue;
        public string NewValue;

        public Changes(string field, string oldValue, string newValue)
        {
            Field = field;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
