namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class AuthorizationFailedGag
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Values.Text = "Authorization failed";
            // 
            // AuthorizationFailedGag
            // 
            this.ErrorText = "The server did not accept the login. Press Go to sign in and try again.";
            this.Name = "AuthorizationFailedGag";
            this.ResumeLayout(false);
        }
    }
}
