namespace Elvilix.PaymentProcessing.MonitoringClient {
    partial class GatewayTestControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayTestControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.nextButton = new System.Windows.Forms.Button();
            this.returnButton = new System.Windows.Forms.Button();
            this.returnButton2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DownloadingGag
            // 
            resources.ApplyResources(this.DownloadingGag, "DownloadingGag");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // nextButton
            // 
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.Name = "nextButton";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // returnButton
            // 
            resources.ApplyResources(this.returnButton, "returnButton");
            this.returnButton.Name = "returnButton";
            this.returnButton.UseVisualStyleBackColor = true;
            // 
            // returnButton2
            // 
            resources.ApplyResources(this.returnButton2, "returnButton2");
            this.returnButton2.Name = "returnButton2";
            this.returnButton2.UseVisualStyleBackColor = true;
            this.returnButton2.Click += new System.EventHandler(this.returnButton2_Click);
            // 
            // GatewayTestControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.returnButton2);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.panel1);
            this.Name = "GatewayTestControl";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button returnButton;
        private System.Windows.Forms.Button returnButton2;
    }
}
