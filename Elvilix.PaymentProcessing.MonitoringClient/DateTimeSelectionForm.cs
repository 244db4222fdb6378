/*
 * A fixed-size modal dialog that hosts a DateTimeGag control and turns its events into a dialog
 * result. DateTimeValue and CanReset pass straight through to that control. OK and Cancel set the
 * matching DialogResult. The reset click also returns OK but raises DateTimeValueCleared, so a
 * caller must check that flag before trusting DateTimeValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class DateTimeSelectionForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DateTimeGag dateTimeGag;

        public DateTime DateTimeValue
        {
            get
            {
                return dateTimeGag.DateTimeValue;
            }
            set
            {
                dateTimeGag.DateTimeValue = value;
            }
        }

        public bool CanReset
        {
            get
            {
                return dateTimeGag.CanReset;
            }

            set
            {
                dateTimeGag.CanReset = value;
            }
        }

        /// <summary>
        /// Set only by the reset click and never cleared again in this class, so a reused form
        /// instance keeps reporting true after one reset.
        /// </summary>
        private bool dateTimeValueCleared = false;

        public bool DateTimeValueCleared
        {
            get
            {
                return dateTimeValueCleared;
            }
        }

        public DateTimeSelectionForm()
        {
            // Handlers are attached after InitializeComponent because dateTimeGag is created there
            // and is null before it.
            InitializeComponent();
            dateTimeGag.OK += new System.EventHandler(dateTimeGag_OK);
            dateTimeGag.Cancel += new System.EventHandler(dateTimeGag_Cancel);
            dateTimeGag.ResetClick += new System.EventHandler(dateTimeGag_ResetClick);
        }

        private void dateTimeGag_Cancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void dateTimeGag_OK(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Forwards to the hosted control's own Reset and leaves DialogResult and the cleared flag
        /// unchanged, unlike the reset click.
        /// </summary>
        public void Reset()
        { 
            dateTimeGag.Reset();
        }

        private void dateTimeGag_ResetClick(object sender, EventArgs e)
        {
            dateTimeValueCleared = true;
            // A reset closes the dialog with OK, not Cancel; only the flag set above tells it
            // apart from a normal confirmation.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeSelectionForm));
            this.dateTimeGag = new DateTimeGag();
            this.SuspendLayout();
            // 
            // dateTimeGag
            // 
            resources.ApplyResources(this.dateTimeGag, "dateTimeGag");
            this.dateTimeGag.EveryDay = false;
            this.dateTimeGag.Name = "dateTimeGag";
            // 
            // DateTimeSelectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateTimeGag);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateTimeSelectionForm";
            this.ResumeLayout(false);
        }
    }
}
