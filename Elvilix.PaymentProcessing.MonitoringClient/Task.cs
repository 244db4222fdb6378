/*
 * Pairs an integer task type with a string Xml, and renders itself as the scheduler task-type text
 * for that type.
 */
using System;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    class Task
    {
        public int Type;
        public string Xml;

        public override string ToString()
        {
            // Casting int to the enum has no range check, so undefined values still reach the text
            // lookup.
            return Elvilix.PaymentProcessing.MyTools.CommonMethods.GetSchedulerTaskTypeText((SchedulerTaskType)Type);
        }
    }
}
