/*
 * Shows a warning with a header, message and optional image, and keeps its OK button disabled
 * while a one-second timer counts down a number held in a counter label. Each Reset overload ends
 * up in the seconds-based one, which shows the countdown labels and starts the timer. Callers then
 * assign the OK and Cancel delegate fields, which the button clicks invoke with this control as
 * sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class WarningGag : AsyncTransactionControl
    {
        /// <summary>
        /// These are plain delegate fields rather than events; while a field is null, clicking its
        /// button does nothing.
        /// </summary>
        public EventHandler OK;
        public EventHandler Cancel;

        private IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label;
        private Timer thinkTimer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel thinkCounterLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel thinkLabel;

        public WarningGag()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-shows labels hidden by an earlier countdown and locks OK until the count runs out;
        /// seconds of 1 or less unlock on the first tick.
        /// </summary>
        public void Reset(string header, string message, int seconds)
        {
            thinkLabel.Show();
            thinkCounterLabel.Show();
            okButton.Enabled = false;
            this.label.Values.Text = header;
            this.label.Values.ExtraText = message;
            this.thinkCounterLabel.Text = seconds.ToString();
            // Each tick reads the count back from the label, so calling Reset again during a
            // countdown carries on from the new seconds value.
            this.thinkTimer.Enabled = true;
        }

        public enum WarningSeverity { Normal, Critical }

        public enum WarningImageType { None, Warning }

        /// <summary>
        /// A critical warning keeps OK locked for three seconds; a normal one unlocks on the first tick.
        /// </summary>
        public void Reset(string header, string message, WarningSeverity severity)
        {
            // Negative or zero counts are not possible here, because this overload only passes 3
            // or 1.
            Reset(header, message, severity == WarningSeverity.Critical ? 3 : 1);
        }

        /// <summary>
        /// Shows the warning with the given image beside its header; OK unlocks on the first tick.
        /// </summary>
        public void Reset(string header, string message, WarningImageType imageType)
        {
            Reset(header, message, 1);
            // The image is set after the inner Reset, and it replaces the TerminalDelete image
            // that the designer assigns. WarningImageType.None clears the image.
            this.label.Values.Image = imageType == WarningImageType.Warning ? System.Drawing.SystemIcons.Warning.ToBitmap() : null;
        }

        /// <summary>
        /// The base class is given this control itself as the parent for the gag.
        /// </summary>
        protected override Control GagParent { get { return this; } }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (OK != null)
                OK(this, new EventArgs());
        }

        /// <summary>
        /// Cancel is never disabled, so it works during the countdown.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }

        private void thinkTimer_Tick(object sender, EventArgs e)
        {
            int secondsRemaining = 0;
            // The TryParse result is ignored. On failure, secondsRemaining becomes 0.
            Int32.TryParse(thinkCounterLabel.Text, out secondsRemaining);
            // The counter label's text is the only countdown state; unparsable text reads as 0, so
            // the next tick unlocks. With seconds = 3, ticks show 2 and 1, and the third tick,
            // about 3 s after Reset, enables OK.
            if (--secondsRemaining > 0)
                thinkCounterLabel.Text = secondsRemaining.ToString();
            else
            {
                // The timer stops before OK is enabled, so once the count reaches zero no further
                // ticks arrive until the next Reset.
                thinkTimer.Enabled = false;
                thinkCounterLabel.Hide();
                thinkLabel.Hide();
                okButton.Enabled = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components owns thinkTimer, so the timer is disposed here too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningGag));
            this.thinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.thinkCounterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.thinkTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DownloadingGag
            // 
            resources.ApplyResources(this.DownloadingGag, "DownloadingGag");
            // 
            // thinkLabel
            // 
            resources.ApplyResources(this.thinkLabel, "thinkLabel");
            this.thinkLabel.Name = "thinkLabel";
            this.thinkLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.thinkLabel.TabStop = false;
            this.thinkLabel.Values.ExtraText = resources.GetString("thinkLabel.Values.ExtraText");
            this.thinkLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("thinkLabel.Values.ImageTransparentColor")));
            this.thinkLabel.Values.Text = resources.GetString("thinkLabel.Values.Text");
            // 
            // thinkCounterLabel
            // 
            resources.ApplyResources(this.thinkCounterLabel, "thinkCounterLabel");
            this.thinkCounterLabel.Name = "thinkCounterLabel";
            this.thinkCounterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.thinkCounterLabel.Values.ExtraText = resources.GetString("thinkCounterLabel.Values.ExtraText");
            this.thinkCounterLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("thinkCounterLabel.Values.ImageTransparentColor")));
            this.thinkCounterLabel.Values.Text = resources.GetString("thinkCounterLabel.Values.Text");
            // 
            // bottomMostPanel
            // 
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.thinkCounterLabel);
            this.panel.Controls.Add(this.label);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Controls.Add(this.thinkLabel);
            this.panel.Name = "panel";
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.label.Name = "label";
            this.label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.label.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.label.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.label.TabStop = false;
            this.label.Values.ExtraText = resources.GetString("label.Values.ExtraText");
            this.label.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.TerminalDelete;
            this.label.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("label.Values.ImageTransparentColor")));
            this.label.Values.Text = resources.GetString("label.Values.Text");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.okButton.Values.ExtraText = resources.GetString("okButton.Values.ExtraText");
            this.okButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("okButton.Values.ImageTransparentColor")));
            this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.ExtraText = resources.GetString("cancelButton.Values.ExtraText");
            this.cancelButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject("cancelButton.Values.ImageTransparentColor")));
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // thinkTimer
            // 
            this.thinkTimer.Interval = 1000;
            this.thinkTimer.Tick += new System.EventHandler(this.thinkTimer_Tick);
            // 
            // WarningGag
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "WarningGag";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
