/*
 * Polls for a report query result on a five-second timer and reports the outcome through events.
 * Start enables the timer. Each tick, unless a run is still pending, sets timerLock and calls the
 * base RunTransaction. DoTransaction fetches a DataSet for reportId through
 * ReportQueriesManagementTab.SaveReportQuery. CompleteTransaction then reads that shared report
 * field to decide whether to keep polling, raise Report, or stop and raise Go. The Go button stops
 * polling and raises Go directly.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class ReportQueryUpdateControl : AsyncTransactionControl
	{
		/// <summary>
		/// Sent with every poll; it stays 0 unless ReportId is set first.
		/// </summary>
		private int reportId = 0;
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label;
        private Button goButton;
        private Timer timer;
        /// <summary>
        /// Set on a tick and cleared only in CompleteTransaction's finally block, so ticks that
        /// arrive while a run is pending are skipped rather than stacked.
        /// </summary>
        private volatile bool timerLock;

        public event EventHandler Go;
        public event EventHandler<DataSetEventArgs> Report;

        public int ReportId 
        { 
            set { reportId = value; }
        }

        private DataSet report = new DataSet();

		public ReportQueryUpdateControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        public void Start()
        {
            timer.Enabled = true;
        }

        private void stop()
        {
            timer.Enabled = false;
        }

        private void
          timer_Tick( object sender, EventArgs e )
        {
          if ( timerLock ) return;

          timerLock = true;
          RunTransaction();
        }

        #region Implementation of AsyncTransactionControl

        protected override Control GagParent
        {
            get { return this; }
        }

        protected override void DoTransaction()
        {
            base.DoTransaction();

            report = ReportQueriesManagementTab.SaveReportQuery( reportId );
        }

        protected override void CompleteTransaction( bool successFlag )
        {
            try
            {
              base.CompleteTransaction( successFlag );

              // A null result stops polling, raises Go and switches the main form to the report
              // queries view.
              if ( report == null )
              {
                stop();
                Go?.Invoke( this, new EventArgs() );
                Program.MainForm.SwitchToReportQueries();
              }
              else if ( report.Tables.Count == 0 )
              {
                // An empty DataSet means there is no result yet. The timer stays on, and finally
                // still clears timerLock, so the next tick five seconds later polls again.
                return;
              }
              else
              {
                stop();
                Report?.Invoke( this, new DataSetEventArgs( report ) );
              }
          
            }
            catch
            {
              // Выдача сообщения об ошибке - забота базовых классов.
            }
            finally
            {
              timerLock = false;
            }
        }

        #endregion

        private void goButton_Click(object sender, EventArgs e)
        {
          stop();
          Go?.Invoke( this, new EventArgs() );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
                {
                    components.Dispose();
                }
			}
            base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ReportQueryUpdateControl ) );
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel = new System.Windows.Forms.Panel();
			this.goButton = new System.Windows.Forms.Button();
			this.label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.timer = new System.Windows.Forms.Timer( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.bottomMostPanel ) ).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// DownloadingGag
			// 
			resources.ApplyResources( this.DownloadingGag, "DownloadingGag" );
			// 
			// ServerSideErrorGag
			// 
			resources.ApplyResources( this.ServerSideErrorGag, "ServerSideErrorGag" );
			// 
			// bottomMostPanel
			// 
			resources.ApplyResources( this.bottomMostPanel, "bottomMostPanel" );
			this.bottomMostPanel.Controls.Add( this.tableLayoutPanel );
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources( this.tableLayoutPanel, "tableLayoutPanel" );
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.Controls.Add( this.panel, 1, 1 );
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// panel
			// 
			resources.ApplyResources( this.panel, "panel" );
			this.panel.Controls.Add( this.goButton );
			this.panel.Controls.Add( this.label );
			this.panel.Name = "panel";
			// 
			// goButton
			// 
			resources.ApplyResources( this.goButton, "goButton" );
			this.goButton.Name = "goButton";
			this.goButton.UseVisualStyleBackColor = true;
			this.goButton.Click += new System.EventHandler( this.goButton_Click );
			// 
			// label
			// 
			resources.ApplyResources( this.label, "label" );
			this.label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			this.label.Name = "label";
			this.label.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
			this.label.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.label.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.label.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.label.Values.ExtraText = resources.GetString( "label.Values.ExtraText" );
			this.label.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Download;
			this.label.Values.ImageTransparentColor = ((System.Drawing.Color)( resources.GetObject( "label.Values.ImageTransparentColor" ) ));
			this.label.Values.Text = resources.GetString( "label.Values.Text" );
			// 
			// timer
			// 
			this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// ReportQueryUpdateControl
			// 
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.bottomMostPanel );
			this.Name = "ReportQueryUpdateControl";
			( (System.ComponentModel.ISupportInitialize)( this.bottomMostPanel ) ).EndInit();
			this.bottomMostPanel.ResumeLayout( false );
			this.tableLayoutPanel.ResumeLayout( false );
			this.panel.ResumeLayout( false );
			this.ResumeLayout(false);

		}
		#endregion
	}

    public class DataSetEventArgs : EventArgs
    {
        public DataSet DataSet;

        public DataSetEventArgs( DataSet set )
        {
            DataSet = set;
        }
    }
}
