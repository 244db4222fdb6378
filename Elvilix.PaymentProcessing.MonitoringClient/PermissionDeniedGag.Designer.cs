namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class PermissionDeniedGag
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Values.Text = "Permission denied";
            // 
            // PermissionDeniedGag
            // 
            this.ErrorText = "This account has no right to perform the operation.";
            this.Name = "PermissionDeniedGag";
            this.ResumeLayout(false);
        }
    }
}
