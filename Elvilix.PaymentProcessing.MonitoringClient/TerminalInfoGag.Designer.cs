namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class TerminalInfoGag
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TerminalInfoGag
            // 
            this.HeaderText = "Terminal information";
            this.Name = "TerminalInfoGag";
            this.ResumeLayout(false);
        }
    }
}
