namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// The message overlay with a terminal-information header. The text is shown read-only and
    /// OK is raised as in MessageGag.
    /// </summary>
    public partial class TerminalInfoGag : MessageGag
    {
        public TerminalInfoGag()
        {
            InitializeComponent();
        }

        public string InfoText
        {
            set { MessageText = value; }
        }
    }
}
