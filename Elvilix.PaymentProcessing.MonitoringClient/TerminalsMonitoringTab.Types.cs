/*
 * Sort comparers for the terminals monitoring table, plus the private enums naming its columns and
 * transaction kinds. Each comparer passes the table model, column and sort order to its XPTable
 * base constructor, and each Compare casts both arguments to Cell. Cells are ordered by tooltip
 * text, tooltip integer, display text with a tie-break on column 3, or traffic text scaled by its
 * unit.
 */
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System.Windows.Forms;
using XPTable.Models;
using XPDataTable;
using System;
using ScintillaNET;
using XPTable.Events;
using XPTable.Sorting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {

        public class ToolTipComparer : TextComparer
        {
            public ToolTipComparer(XPTable.Models.TableModel tableModel, int column, System.Windows.Forms.SortOrder sortOrder)
                : base(tableModel, column, sortOrder)
            {
            }
            /// <summary>
            /// Orders by the cells' tooltip text instead of their display text, using an ordinal,
            /// case-insensitive comparison; a null tooltip sorts before any string.
            /// </summary>
            public override int Compare(object a, object b)
            {
                var textA = ((Cell)a).ToolTipText;
                var textB = ((Cell)b).ToolTipText;
                return string.Compare(textA, textB, StringComparison.OrdinalIgnoreCase);
            }
        }
        public class ToolTipIntComparer : TextComparer
        {
            public ToolTipIntComparer(XPTable.Models.TableModel tableModel, int column, System.Windows.Forms.SortOrder sortOrder)
                : base(tableModel, column, sortOrder)
            {
            }
            public override int Compare(object a, object b)
            {
                var textA = ((Cell)a).ToolTipText;
                var textB = ((Cell)b).ToolTipText;
                int intA;
                int intB;
                // The TryParse results are ignored, so an empty or non-numeric tooltip counts as 0
                // and sorts together with real zeros: "abc" against "5" gives 0 < 5, so -1.
                int.TryParse(textA, out intA);
                int.TryParse(textB, out intB);
                if (intA < intB)
                {
                    return -1;
                }
                else
                {
                    if (intA == intB)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
        }
        public class TextAndIntComparer : TextComparer
        {
            public TextAndIntComparer(XPTable.Models.TableModel tableModel, int column, System.Windows.Forms.SortOrder sortOrder)
                : base(tableModel, column, sortOrder)
            {
            }
            public override int Compare(object a, object b)
            {
                // The base text comparison decides first; column 3 is consulted only when the
                // texts are equal.
                var compare = base.Compare(a, b);
                if (compare != 0)
                    return compare;

                // Always reads column 3 of each cell's row, whatever column this comparer was
                // built for, and the NumberComparer is given SortOrder.None.
                var order = new NumberComparer(TableModel, 3, System.Windows.Forms.SortOrder.None);
                var cellA = (Cell)a;
                var cellB = (Cell)b;
                cellA = cellA.Row.Cells[3];
                cellB = cellB.Row.Cells[3];

                return order.Compare(cellA, cellB);
            }
        }
        public class CombinedTextAndDoubleComparer : DoubleComparer
        {
            public CombinedTextAndDoubleComparer(XPTable.Models.TableModel tableModel, int column, System.Windows.Forms.SortOrder sortOrder)
                : base(tableModel, column, sortOrder)
            {
            }
            public override int Compare(object a, object b)
            {
                // Both cells' display text is turned into one scale before comparing, so a value
                // in the Gbyte unit outranks a larger number in the Mbyte unit.
                var trafficAsDoubleA = GetBytesFromString(((Cell)a).Text);
                var trafficAsDoubleB = GetBytesFromString(((Cell)b).Text);

                if (trafficAsDoubleA < trafficAsDoubleB)
                    return -1;
                if (trafficAsDoubleA > trafficAsDoubleB)
                    return 1;
                return 0;
            }
            public double GetBytesFromString(string str)
            {
                if (string.IsNullOrEmpty(str))
                    return 0;

                // Splits only at the first space, giving the number and, if present, the unit
                // text.
                var strParts = str.Split(new char[] { ' ' }, 2);
                // double.Parse uses the current culture and throws if the part before the space is
                // not a number; null or empty text has already returned 0.
                double intPart = double.Parse(strParts[0]);
                if (strParts.Length != 2)
                    return intPart;

                double mult = 1;
                string x = strParts[1];
                // The trimmed resource text is compared ordinally and case-sensitively with the
                // unit text. Gbyte multiplies by 1048576 and Mbyte by 1024, so "1.5" with the
                // Gbyte unit gives 1572864. Any other unit leaves the multiplier at 1.
                if (x == Properties.Resources.TerminalsMonitoringTab_TrafficUnitGbyte.Trim())
                {
                    mult = 1024 * 1024;
                }
                else
                    if (x == Properties.Resources.TerminalsMonitoringTab_TrafficUnitMbyte.Trim())
                    {
                        mult = 1024;
                    }
                intPart *= mult;

                return intPart;
            }
        }

        /// <summary>
        /// Static, so one lock object is shared by every TerminalsMonitoringTab instance.
        /// </summary>
        private static readonly object htmlLock = new object();

        /// <summary>
        /// Members are numbered from 0 in declaration order. LAST is not the final member; the
        /// values after it continue numbering past it.
        /// </summary>
        private enum columnType { Number, SubdealerName, Name, TerminalID, EuroID, Blocked, Model, TerminalType, LastConnectTime, LastPaymentTime, LastPaymentCompleteTime, TerminalNotes, TerminalAmount, CoinsCount, CoinsAmount, TotalAmount, PayAllAmount, PayCompleteAmount, Fiscal, LastIncassTime, Error0Image, Error0, Error1Image, Error1, TrafficIn, TrafficOut, SimBalance, SimNumber, SignalLevel, SimOperator, BlockCheated, CheatedCounter, Address, Memo, Command, Flags, Config, Operators, Receipts, Info, SoftVersion, Version, ValidatorFirmware, TerminalIP, TechnicianTime, RebootCounter, TcpErrors, HttpErrors, HeartbeatReplyDelay, LastCardTransactionTime, CheckLimitID, CasseteID, ICCID, BillRejectCount, SyncFolder,CheatedPaused, LAST, VPNStatus, VPNStarted, TransactionID, PaymentTypeVersion, OfflineMenuName, OfflineTypeDescription, ModuleType, PrinterDotsWidth, PrintingWidth, PageWidth, Debit, NT, Environment, Instance, TransactionsFailed_LastDay, TransactionsCompleted_LastDay, TransactionsFailed_LastMonth, TransactionsCompleted_LastMonth, LatestPaymentsErrors, Location, INN, SkinName, BackgroundImage, Language, GMStatus, ProcessName, ProcessSynonym, ExchangeWithBank };

        /// <summary>
        /// None is assigned TableUpdate's value, 0, so the two compare equal and 0 can print as
        /// either name.
        /// </summary>
        private enum transType { TableUpdate, Reboot, RebootSW, CommandsCancel, RefreshConfig, GetLogsFromServer, UploadUpdate, UploadUpdate2, UploadUpdateLater, RefreshFiles, DownloadFiles, UploadFiles, SendMessage, RestoreTerminal, DeleteTerminal, DownloadConfig, DownloadValidator, UploadConfig, SendProfile, ShutDown, Block, Unblock, RebootServer, DeleteDevice, RequestTermInfo, RetryAllPayments, PreprocessingBlockUnblock, ResignFiles, SendAdvert, WhiteList, ResetCaptureCardCounter, GenerateAndSendKeys, ResetEKLZCounter, RequestScreenshot, EnableValidatorHighSecurity, DisableValidatorHighSecurity, SendProfileAndAdvert, ResetCheatedCounter, BlockUnblockCheatedPayments, UploadDisabledOn, UploadDisabledOff,RequestValidatorFile,DownloadPriorities, None = TableUpdate };
    }
}
