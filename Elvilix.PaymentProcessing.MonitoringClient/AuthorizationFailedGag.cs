namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// The error overlay for a rejected sign-in. Its GoButtonClick makes the host repeat the
    /// transaction.
    /// </summary>
    public partial class AuthorizationFailedGag : ServerSideErrorGag
    {
        public AuthorizationFailedGag()
        {
            InitializeComponent();
        }
    }
}
