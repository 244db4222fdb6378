namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Picks terminals for a filter. It is the terminal/subdealer picker under the name the
    /// commands tab uses: Selection, IsAllSelected and SelectionNames come from its terminal list.
    /// </summary>
    public class TerminalSelectionForm : TermSubdealerSelectionForm
    {
    }
}
