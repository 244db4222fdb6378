using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer viewModeSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup viewModeHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel viewModePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton terminalMonitoringButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewPaymentsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewIncassationsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewLogsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewProfilesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet viewModeCheckSet;
        private System.Windows.Forms.Timer wakeUpTimer;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageAccountsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton preferencesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageSubdealersButton;
        private System.Windows.Forms.Timer normenoInformationTimer;
        private System.Windows.Forms.Timer updateAllTablesTimer;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton reklamReportsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewCommandsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewImportExportButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewReportsConstractorButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewReportsQueriesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewNewsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewApplyLaterCommandsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewSchedulerTasksButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewFiscalDataButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewPrivateCabinetButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewDeviceErrorsButton;
        private System.Windows.Forms.FlowLayoutPanel viewFlowLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewBlackListButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewTerminalsWorkTimeButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton exitButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton aboutButton;
        private System.Windows.Forms.ContextMenuStrip ProfilesListContextMenuStrip;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton phoneWhiteListButton;

        public static ManualResetEvent SubTreeBuildingEvent = new ManualResetEvent(false);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
