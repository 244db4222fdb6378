namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// The error overlay for an operation the account has no right to; Go only closes it.
    /// </summary>
    public partial class PermissionDeniedGag : ServerSideErrorGag
    {
        public PermissionDeniedGag()
        {
            InitializeComponent();
        }
    }
}
