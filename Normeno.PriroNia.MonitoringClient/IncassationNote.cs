/*
 * Pairs an integer nominal with a data string and orders values by nominal alone.
 */
namespace Normeno.PriroNia.MonitoringClient
{
    public struct IncassationNote
    {
        public int nominal;
        public string data;

        public static int Compare(IncassationNote a, IncassationNote b)
        {
            // The data string is ignored, so equal nominals give 0.
            if (a.nominal==b.nominal) return 0;
            if (a.nominal>=b.nominal) return 1;
            return -1;
        }
    }
}
