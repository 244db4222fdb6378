/*
 * Holds a banknote nominal with its data text; Compare orders notes by nominal alone, so equal
 * nominals give 0.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
  public struct IncassationNote
  {
    public int Nominal;
    public string Data;

    public static int Compare(IncassationNote a, IncassationNote b)
    {
      if (a.Nominal == b.Nominal) return 0;
      if (a.Nominal < b.Nominal) return -1;
      return 1;
    }
  }
}
