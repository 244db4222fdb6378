namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class SubdealerSiezeControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SubdealerSiezeControl ) );
			this.SuspendLayout();
			// 
			// DownloadingGag
			// 
			resources.ApplyResources( this.DownloadingGag, "DownloadingGag" );
			// 
			// SubdealerSiezeControl
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SubdealerSiezeControl";
			this.ResumeLayout( false );
		}

		#endregion
	}
}
