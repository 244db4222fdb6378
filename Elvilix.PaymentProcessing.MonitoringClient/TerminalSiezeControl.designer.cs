namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class TerminalSiezeControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TerminalSiezeControl ) );
			this.SuspendLayout();
			// 
			// DownloadingGag
			// 
			resources.ApplyResources( this.DownloadingGag, "DownloadingGag" );
			// 
			// TerminalSiezeControl
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TerminalSiezeControl";
			this.ResumeLayout(false);


		}

		#endregion
	}
}
