/*
 * Shows payments in an XPTable grid and runs actions on them from a side bar of filters and a
 * drop-down action menu. The constructor loads the search criteria, column names, renderers and
 * sort comparers, and creates the overlay gags and wires their buttons. Most handlers record the
 * requested operation in transType and then call RunTransaction from the base class. Handlers that
 * need user input first store it in a field, such as commentText or importFileName. Warning-driven
 * actions reuse one WarningGag: its OK callback is reassigned for each action, and the Yes handler
 * removes the gag from the side-bar panel before running the transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using XPDataTable;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        #region Fields

        /// <summary>
        /// Overlay gags are created once in the constructor. Apart from the filter and payment-info
        /// gags, each is only placed on a panel when its action needs it.
        /// </summary>
        private readonly MessageGag importResultMessageGag;
        private readonly PaymentExistenceGag paymentExistenceGag;
        private readonly SimpleGag paymentInfoGag;
        private readonly QuestionGag proceedMassResurrectionGag;
        private readonly QuestionGag proceedResurrectionGag;
        private readonly ResurrectPaymentControl resurrectPaymentControl;
        private readonly SetupFilterGag setupFilterGag;
        private readonly WarningGag warningGag;

        private CellMouseEventArgs cellMouseEventArgs;
        /// <summary>
        /// Comment state read by the AddComment transaction; addComment_OK sets commentText just
        /// before RunTransaction.
        /// </summary>
        private DataRow commentRow;
        private string commentText;
        private Dictionary<DataRow, DataRow> crossRowMap;
        private string currentInitialSessionNumber = "";
        /// <summary>
        /// Terminal actually selected by the user in the last filter setup.
        /// </summary>
        private int currentTerminalId;
        /// <summary>
        /// Session actually selected by the user in the last filter setup.
        /// </summary>
        private string currentSessionNumber = "";
        /// <summary>
        /// Extended filter data.
        /// </summary>
        private List<ExtendedFilterNode> extendedFilter;
        /// <summary>
        /// Terminals selected for filtering.
        /// </summary>
        private int[] filteredTerminals;

        /// <summary>
        /// Gateway names keyed by integer id. It is created here so the dictionary is never null,
        /// even before anything fills it.
        /// </summary>
        private readonly Dictionary<int, string> gatewayList = new Dictionary<int, string>();

        /// <summary>
        /// Path chosen in the import dialogs. It is kept after the dialog is disposed so the
        /// ImportPayments or ImportXlsRegistry transaction can read it.
        /// </summary>
        private string importFileName;
        /// <summary>
        /// Imported table cache.
        /// </summary>
        private DataTable importTableCache;

        /// <summary>
        /// Cell whose Index selects the column copied by columnToolStripMenuItem_Click.
        /// </summary>
        private Cell lastFocusCell;
        private List<DataRow> monitoringRowList;
        public PaymentFilter PaymentFilter;
        private bool predefinedChanged;
        private DataTable tableCache;

        /// <summary>
        /// Cached table.
        /// </summary>
        private DataTable tableCache2;

        private DataTable dtNotes = new DataTable();
        private DataTable dtNotesAllPayment = new DataTable();
        private bool firstTimeSorting = true;
        private DataTable tableValErrorsDetail = new DataTable();
        /// <summary>
        /// Chooses which operation the next RunTransaction performs. Every handler here assigns it
        /// immediately before calling RunTransaction, so it always holds the most recently
        /// requested action.
        /// </summary>
        private transactionType transType;

        #endregion // Fields

        #region Controls

        private IContainer components;
        private KryptonSplitContainer sideBarSplitContainer;
        private KryptonHeaderGroup filterHeaderGroup;
        private KryptonHeaderGroup summaryHeaderGroup;
        private TextBox enrolledAmountSummaryTextBox;
        private TextBox acceptedAmountSummaryTextBox;
        private TextBox paymentsTotalSummaryTextBox;
        private KryptonHeaderGroup paymentInfoHeaderGroup;
        private XPDataTable.XPDataTable dataTable;
        private ColumnModel dataColumnModel;
        private TextColumn accountColumn;
        private TextColumn amountAllColumn;
        private TextColumn origAmountColumn;
        private TextColumn amountColumn;
        private TextColumn statusColumn;
        private TextColumn errorColumn;
        private TextColumn gateKeyIDColumn;
        private KryptonButton selectTerminalsFilterButton;
        private TextBox terminalFilterTextBox;
        public DateTimePicker dateToFilterBox;
        public DateTimePicker dateFromFilterBox;
        private ButtonSpecHeaderGroup goFilterButton;
        private DateTimeColumn paymentDateTimeColumn;
        private TextBox accountSearchTextBox;
        private ColumnModel notesColumnModel;
        private TextColumn operatorColumn;
        private TextBox errorDescriptionTextBox;
        private TextColumn nameColumn;
        private KryptonHeaderGroup actionsHeaderGroup;
        private TextColumn nominalColumn;
        private TextColumn noteNumberColumn;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem copyCellToolStripMenuItem;
        private DateTimeColumn paymentDateTimeColumn2;
        private TextColumn numberColumn;
        private TextColumn paybackAmountColumn;
        private TextColumn currencyColumn;
        private TextBox comissionAmountTextBox;
        private TextBox paybackTextBox;
        private KryptonPanel bottomMostPanel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exportAllToolStripMenuItem;
        private ToolStripMenuItem copyAllToolStripMenuItem;
        private TextColumn sessionColumn;
        private TextColumn sessionFinalColumn;
        private TextColumn sessionMonitoringColumn;
        private TextColumn processingTypeColumn;
        private ImageColumn commentColumn;
        private ImageColumn fiscalColumn;
        private ImageColumn cardColumn;
        private TextColumn moduleColumn;
        private Panel confirmPaymentPanel;
        private TextColumn subdealerNameColumn;
        private NumberColumn terminalIDColumn;
        private TextColumn euroIDColumn;
        private ComboBox paymentCriteriaBox;
        private ComboBox paymentFilterBox;
        private DataGridView dataGridView;
        private KryptonLabel paybackAmountLabel;
        private KryptonLabel terminalFilterLabel;
        private KryptonCheckButton extendedFilterButton;
        private ComboBox datePredefinedFilterBox;
        private ComboBox paymentSearchComboBox;
        private ComboBox timeTypeComboBox;
        private KryptonButton actionButton;
        private ContextMenuStrip actionMenuStrip;
        private ToolStripMenuItem btnResurrectPayment;
        private ToolStripMenuItem btnMassResurrect;
        private ToolStripMenuItem btnDeletePayments;
        private ToolStripMenuItem btnNewPayment;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem btnHandBilling;
        private ToolStripMenuItem btnRefund;
        private ToolStripMenuItem btnDeletePaymentsPS;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem btnExportAll;
        private ToolStripMenuItem columnToolStripMenuItem;
        private ToolStripMenuItem btnImportPayments;
        private ToolStripSeparator importPaymentsSeparator;
        private ToolStripMenuItem btnConfirmImportedPayments;
        private TextColumn senderCardColumn;
        private ImageColumn cheatedColumn;
        private ToolStripMenuItem btnImportRegistry;
        private ToolStripMenuItem btnClaims;
        private ImageColumn cashBackColumn;
        private TextColumn validatorErrorsCollumn;
        private TextColumn checkNumberTimeColumn;
        private TextBox noteDataTextBox;
        private TextColumn paymentNotesColumn;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup4;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ToolStripMenuItem actionsStrip;
        private TextColumn amountFromSubdealer;
        private TextColumn rejectedNotes;
        private ToolStripMenuItem btnReturn;

        #endregion // Controls

        public PaymentsViewTab()
        {
            // Assigned before InitializeComponent so the terminal filter is an empty array rather
            // than null even if designer-raised events read it.
            filteredTerminals = new int[0];
            InitializeComponent();
            // Item order fixes the combo index of each criterion. SelectedIndex 0 below therefore
            // preselects PaymentNumber.
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.PaymentNumber));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.QueryId));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.TransNumber1));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.TransNumber2));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.LineNumber));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.NoteNumber));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.TransactionId));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.IdTerminalEuro));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.IdTerminalGame1));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.IdTerminalGame2));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.PsReferenceNumber));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.PaymentId));
            paymentCriteriaBox.Items.Add(new PaymentCriteriaItem(PaymentCriteriaFilter.PartnerTransactionNumber));
            paymentCriteriaBox.SelectedIndex = 0;
            RefreshColors();

            // Initializes headers colors alternate with payment list
            dataTable.HeaderRenderer = new GradientHeaderRenderer();

            // Initializes payment list column names
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            // Maps column indices 0 to 32 to columnType names. For example, index 0 gets the name
            // of the columnType member with value 0; an index with no defined member would get its
            // number as text, as enum ToString does.
            for(int ix = 0; ix < 33; ix++)
                dataTable.ColumnsNameMap.Add(ix, ((columnType)ix).ToString());

            // Initializes custom renderers
            paymentDateTimeColumn.Renderer = new DateTimeCellRenderer();
            // Both date columns share the same kind of renderer and, below, the same DateComparer,
            // so they display and sort alike.
            paymentDateTimeColumn2.Renderer = new DateTimeCellRenderer();

            // Initializes sorting comparers to use
            amountAllColumn.Comparer = typeof(DoubleComparer);
            // Amount and numeric-text columns sort with DoubleComparer, and date columns with
            // DateComparer, instead of by the table's default comparison.
            origAmountColumn.Comparer = typeof(DoubleComparer);
            amountColumn.Comparer = typeof(DoubleComparer);
            paybackAmountColumn.Comparer = typeof(DoubleComparer);
            paymentDateTimeColumn.Comparer = typeof(DateComparer);
            paymentDateTimeColumn2.Comparer = typeof(DateComparer);

            // Image columns sort with ToolTipComparer, since they have no ordinary text to
            // compare.
            fiscalColumn.Comparer = typeof(ToolTipComparer);
            cardColumn.Comparer = typeof(ToolTipComparer);
            cheatedColumn.Comparer = typeof(ToolTipComparer);
            moduleColumn.Comparer = typeof(ToolTipComparer);
            euroIDColumn.Comparer = typeof(DoubleComparer);
            cashBackColumn.Comparer = typeof(ToolTipComparer);
            validatorErrorsCollumn.Comparer = typeof(DoubleComparer);
            checkNumberTimeColumn.Comparer = typeof(DoubleComparer);

            // Setup "filter" gag
            setupFilterGag = new SetupFilterGag {Dock = DockStyle.Fill};
            // Unlike the other gags, the filter gag goes into GagParent at once and is brought to
            // the front, so it covers the side bar from the start.
            GagParent.Controls.Add(setupFilterGag);
            setupFilterGag.BringToFront();

            // Setup "proceed massive resurrection" gag
            proceedMassResurrectionGag = new QuestionGag {Dock = DockStyle.Fill};
            // Yes and No of the mass-resurrection question go to separate handlers; the
            // single-payment question below is wired the same way to its own pair.
            proceedMassResurrectionGag.YesButtonClick += massResurrection_Yes;
            proceedMassResurrectionGag.NoButtonClick += massResurrection_No;

            // Setup "proceed resurrection" gag
            proceedResurrectionGag = new QuestionGag {Dock = DockStyle.Fill};
            proceedResurrectionGag.YesButtonClick += Resurrection_Yes;
            proceedResurrectionGag.NoButtonClick += Resurrection_No;

            // Setup "warning" gag
            warningGag = new WarningGag {Dock = DockStyle.Fill};
            // Only Cancel is wired here. OK is assigned per action, as btnClaims_Click shows, so
            // the same gag can confirm different operations.
            warningGag.Cancel += warningGag_No;

            // Setup "payment info" gag
            paymentInfoGag = new SimpleGag {Dock = DockStyle.Fill};
            // This gag lives in the payment-info header group, not the side bar, and stays in
            // front of that panel's other content.
            paymentInfoHeaderGroup.Panel.Controls.Add(paymentInfoGag);
            // The resource holds literal backslash-r-backslash-n sequences. Replace turns them
            // into real CR LF line breaks, and the other resource messages in this class use the
            // same conversion.
            paymentInfoGag.Text = Resources.PaymentInfoGagText.Replace("\\r\\n", "\r\n");
            paymentInfoGag.BringToFront();

            // Setup "import result" gag
            importResultMessageGag = new MessageGag { Dock = DockStyle.Fill };
            // The import-result gag only needs an OK handler because it only reports a message.
            importResultMessageGag.OK += importResultMessageGag_OK;

            // Setup "resurrect payment" form
            resurrectPaymentControl = new ResurrectPaymentControl {Dock = DockStyle.Fill};
            // The resurrect form raises OK, Cancel and a confirmation request, and each has its
            // own handler.
            resurrectPaymentControl.ResurrectPaymentOK += resurrectPaymentControl_OK;
            resurrectPaymentControl.ResurrectPaymentCancel += resurrectPaymentControl_Cancel;
            resurrectPaymentControl.ResurrectPaymentConfirmation += resurrectPaymentControl_NeedConfirmation;

            // Setup "payment existence" gag
            paymentExistenceGag = new PaymentExistenceGag {Dock = DockStyle.Fill};
            // The payment-existence gag asks a yes/no question, wired like the question gags
            // above.
            paymentExistenceGag.YesButtonClick += paymentExistenceGag_Yes;
            paymentExistenceGag.NoButtonClick += paymentExistenceGag_No;

            // Write the entire filter settings to the form
            terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
            // Default range is all of today: midnight today to 23:59:59.999. The end is midnight
            // tomorrow minus 1 ms, so the next day is excluded.
            dateFromFilterBox.Value = DateTime.Now.Date;
            dateToFilterBox.Value = DateTime.Now.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);

            // The header's first button spec and the filter gag's Go button share one handler, so
            // both apply the filter the same way.
            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;
            setupFilterGag.GoButtonClick += goFilterButton_Click;

            // Index 2 puts Enter in the search box on the TableUpdate path of
            // accountSearchTextBox_KeyUp rather than CompleteTransaction.
            paymentSearchComboBox.SelectedIndex = 2;
            timeTypeComboBox.SelectedIndex = 0;
            // Import, confirm-import and registry-import items start disabled and are not enabled
            // anywhere in this class.
            btnImportPayments.Enabled = false;
            btnConfirmImportedPayments.Enabled = false;
            btnImportRegistry.Enabled = false;
        }



        /// <summary>
        /// Overrides the base class' property that defines the parent control for the gag.
        /// </summary>
        protected override Control GagParent
        {
            get
            {
                // Gags placed through GagParent land on the same side-bar panel that
                // btnClaims_Click and the warning Yes handlers use directly.
                return sideBarSplitContainer.Panel1;
            }
        }



        public int PaymentSearchComboBoxIndex
        { 
            set
            {
                // Assigning the same index again raises no SelectedIndexChanged. Calling the
                // handler directly with null arguments makes its work run on every assignment, so
                // the handler must accept a null sender.
                paymentSearchComboBox.SelectedIndex = value;
                paymentSearchComboBox_SelectedIndexChanged(null,null);
            }
        }

        public string SearchTextBox
        {
            set
            {
                // Write-only, like PaymentSearchComboBoxIndex: callers can preset the search text
                // but not read it through these properties.
                accountSearchTextBox.Text = value;
            }
        }

        private void accountSearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a search. Search modes 0 and 1 call CompleteTransaction(true)
            // instead of starting a transaction, and every higher index runs a TableUpdate.
            if(e.KeyCode == Keys.Return)
            {
                if(paymentSearchComboBox.SelectedIndex <= 1)
                    CompleteTransaction(true);
                else
                {
                    transType = transactionType.TableUpdate;
                    RunTransaction();
                }
            }
        }

        #region "Tool strip button click handlers"

        private void actionButton_Click(object sender, EventArgs e)
        {
            // The negative x offset opens the action menu 200 pixels to the left of the button's
            // origin.
            actionMenuStrip.Show(actionButton, new Point(-200, 0));
        }


        private void addComment_OK(object sender, EventArgs e)
        {
            // The comment text arrives as the event sender. An empty string skips the AddComment
            // transaction entirely.
            commentText = sender as string;
            if(commentText != "")
            {
                // Insert it
                transType = transactionType.AddComment;
                RunTransaction();
            }
        }


        private void btnClaims_Click(object sender, EventArgs e)
        {
            // Reassigning OK rather than adding a handler means only the claims handler runs on
            // Yes. The numeric third argument is passed to Reset unchanged.
            warningGag.OK = claimsPaymentsWarning_Yes;
            warningGag.Reset(Resources.PaymentsViewTab_ClaimsPaymentsStatusTitle.Replace("\\r\\n", "\r\n"), Resources.PaymentsViewTab_ClaimsPaymentsStatusMessage.Replace("\\r\\n", "\r\n"), 3);
            // The warning gag is added directly to the side-bar panel and brought to the front so
            // it covers the filter controls until removed.
            sideBarSplitContainer.Panel1.Controls.Add(warningGag);
            warningGag.BringToFront();
        }

        /// <summary>
        /// Confirms imported payments.
        /// </summary>
        private void btnConfirmImportedPayments_Click(object sender, EventArgs e)
        {
            // No confirmation step; the transaction starts at once.
            transType = transactionType.ConfirmImportedPayments;
            RunTransaction();
        }


        private void btnImportPayments_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed when the using block ends, before RunTransaction, so only
                // importFileName carries its result forward.
                using(var importDlg = new OpenFileDialog())
                {
                    importDlg.Filter = Resources.PaymentsViewTab_ImportDlg_Filter;
                    importDlg.Multiselect = false;
                    importDlg.Title = Resources.PaymentsViewTab_ImportDlg_Title;
                    // Cancelling returns before transType or importFileName change, so no
                    // transaction starts and the previous state is untouched.
                    if(importDlg.ShowDialog() != DialogResult.OK)
                        return;

                    importFileName = importDlg.FileName;
                }
                transType = transactionType.ImportPayments;
                RunTransaction();
            }
            catch(Exception ex)
            {
                // The try covers the dialog and any exception RunTransaction throws synchronously.
                // The exception object is formatted into the message, so its full text is shown.
                MessageBox.Show(string.Format(Resources.PaymentsViewTab_ImportError.Replace("\\r\\n", "\r\n"), ex), Resources.PaymentsViewTab_ImportErrorTitle);
            }
        }

        private void btnImportRegistry_Click(object sender, EventArgs e)
        {
            try
            {
                using(var importDlg = new OpenFileDialog())
                {
                    importDlg.Filter = Resources.PaymentsViewTab_ImportRegistryDlg_Filter;
                    importDlg.Multiselect = false;
                    importDlg.Title = Resources.PaymentsViewTab_ImportDlg_Title;
                    if(importDlg.ShowDialog() != DialogResult.OK)
                        return;

                    importFileName = importDlg.FileName;
                }
                // Same flow as payment import but with the registry file filter and the
                // ImportXlsRegistry operation. The dialog title resource is shared with payment
                // import.
                transType = transactionType.ImportXlsRegistry;
                RunTransaction();
            }
            catch(Exception ex)
            {
                MessageBox.Show(string.Format(Resources.PaymentsViewTab_ImportError.Replace("\\r\\n", "\r\n"), ex), Resources.PaymentsViewTab_ImportErrorTitle);
            }
        }

        private void cancelpaymentWarningGag_Yes(object sender, EventArgs e)
        {
            // The gag is removed before the transaction starts so the side bar is uncovered while
            // it runs.
            sideBarSplitContainer.Panel1.Controls.Remove(warningGag);
            transType = transactionType.CancelPaymentPs;
            RunTransaction();
        }

        private void claimsPaymentsWarning_Yes(object sender, EventArgs e)
        {
            // Same pattern as the cancel-payment handler: remove the shared warning gag, then run
            // ClaimsPayments.
            sideBarSplitContainer.Panel1.Controls.Remove(warningGag);
            transType = transactionType.ClaimsPayments;
            RunTransaction();
        }

        /// <summary>
        /// Handles click in menu to copy payment list column content.
        /// </summary>
        /// <remarks>
        /// Columns are now reorderable, no need of specify one particular column like in filter check menu.
        /// </remarks>
        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds one line per selected row, each ending in CR LF. For example, two
                // selected rows with "A" and "B" in that column give "A\r\nB\r\n".
                string tempResult = string.Empty;
                // The column comes from the last focused cell's index rather than a fixed column,
                // so the copy follows whichever column the user clicked even after reordering.
                int index = lastFocusCell.Index;
                foreach(Row row in dataTable.SelectedItems)
                {
                    tempResult += row.Cells[index].Text + "\r\n";
                }
                // Clipboard.SetText throws on an empty string. With no rows selected, the empty
                // catch swallows that, and the clipboard is left as it was.
                Clipboard.SetText(tempResult);
            } catch{}
        }

        #endregion
    }
}
