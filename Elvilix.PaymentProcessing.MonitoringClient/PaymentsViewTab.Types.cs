/*
 * Defines the nested types that PaymentsViewTab works with: display wrappers for two filter enums,
 * enums of column and transaction names, a map from column name to value type, and an importer
 * that turns a spreadsheet registry into pending payment rows. A caller creates XlsRegistryImport
 * with a file path and terminal id, then calls Import with its own DataTable. Import loads the
 * first sheet through readRegistry, fetches the operator reference from
 * RemoteServiceProvider.Bridge, and adds one row per registry line, using columnType names as
 * column keys. Every importer instance shares one static session-number counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using StatusStrip=ComponentFactory.Krypton.Toolkit.KryptonStatusStrip;
using Elvilix.ToolsAndExtensions;
using System.Linq;
using System.Data;


namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        #region инициализация

        static readonly ObjectId tableId = ObjectId.PaymentsView;

        static readonly List<string> importPaymentParams = new List<string>
            { "NUMBER", "ACCOUNT", "CONTACT" };
        /// <summary>
        /// Pairs each payment column name with the CLR type of its values, with keys built from
        /// columnType.ToString() or written as literal names. Every column that
        /// XlsRegistryImport.Import writes is one of these keys, so the table passed to Import
        /// needs columns with these names.
        /// </summary>
        private static readonly Dictionary<string, Type> preprocessingColumnNames
            = new Dictionary<string, Type>{
                { columnType.InitializeDateTime.ToString(), typeof(DateTime) },
                { columnType.PaymentDateTime.ToString(), typeof(DateTime) },
                { columnType.Params.ToString(), typeof(string) },
                { columnType.OperatorName.ToString(), typeof(string) },
                { columnType.TerminalName.ToString(), typeof(string) },
                { "OperatorID", typeof(int) },
                { "NormenoOperatorID", typeof(int) },
                { "GatewayID", typeof(int) },
                { columnType.InitialSessionNumber.ToString(), typeof(string) },
                { columnType.StatusId.ToString(), typeof(int) },
                { "StatusDescription", typeof(string) },
                { columnType.ErrorCode.ToString(), typeof(int) },
                { "ErrorDescription", typeof(string) },
                { columnType.AmountAll.ToString(), typeof(double) },
                { columnType.Amount.ToString(), typeof(double) }, 
                { columnType.OriginalAmount.ToString(), typeof(double) }, 
                { columnType.PaybackAmount.ToString(), typeof(double) }, 
                { columnType.CurrencyName.ToString(), typeof(string) }, 
                { columnType.TerminalId.ToString(), typeof(int) }, 
                { "SubdealerID", typeof(int) }, 
                { columnType.SessionNumber.ToString(), typeof(string) }, 
                { columnType.Comment.ToString(), typeof(string) },
                { columnType.GateKeyId.ToString(), typeof(int) },
                { "Flags", typeof(int) }
                };
        /// <summary>
        /// Wraps a PaymentCriteriaFilter so that ToString yields its localized resource text
        /// instead of the enum name.
        /// </summary>
        private class PaymentCriteriaItem
        {
            public PaymentCriteriaItem(PaymentCriteriaFilter thePaymentCriteriaFilter)
            {
                paymentCriteriaFilter = thePaymentCriteriaFilter;
            }
            PaymentCriteriaFilter paymentCriteriaFilter { get; }
            /// <summary>
            /// Exposes the wrapped filter as its underlying integer value.
            /// </summary>
            public int PaymentCriteriaFilterId => (int)paymentCriteriaFilter;
            public override string ToString()
            {
                // Any value without its own case, such as a filter added to the enum later, falls
                // back to the PaymentsViewTab_Error text.
                switch (paymentCriteriaFilter)
                {
                    case PaymentCriteriaFilter.Newest:
                        return Properties.Resources.PaymentsViewTab_ActualPayments;
                    case PaymentCriteriaFilter.All:
                        return Properties.Resources.PaymentsViewTab_AllPayments;
                    case PaymentCriteriaFilter.Erroneous:
                        return Properties.Resources.PaymentsViewTab_ProblemPayments;
                    case PaymentCriteriaFilter.Successful:
                        return Properties.Resources.PaymentsViewTab_SuccessfulPayments;
                    case PaymentCriteriaFilter.FailedWithConstantError:
                        return Properties.Resources.PaymentsViewTab_ConstantError;
                    case PaymentCriteriaFilter.Processing:
                        return Properties.Resources.PaymentsViewTab_ProcessingPayments;
                    case PaymentCriteriaFilter.ProcessingOrError:
                        return Properties.Resources.PaymentsViewTab_OriginalResurrectedPayments;
                    case PaymentCriteriaFilter.NonRegistering:
                        return Properties.Resources.PaymentsViewTab_NonregisteringPayments;
                    case PaymentCriteriaFilter.Non:
                        return Properties.Resources.PaymentsViewTab_ManuallyMadePayments;
                    case PaymentCriteriaFilter.Authorized:
                        return Properties.Resources.PaymentsViewTab_AuthorizedPayments;
                    case PaymentCriteriaFilter.NonAuthorized:
                        return Properties.Resources.PaymentsViewTab_NonAuthorizedPayments;
                    case PaymentCriteriaFilter.AtReturnConsideration:
                        return Properties.Resources.PaymentsViewTab_RequestToCancel;
                    case PaymentCriteriaFilter.OperatorError:
                        return Properties.Resources.PaymentsViewTab_DelayedPayments;
                    default:
                        return Properties.Resources.PaymentsViewTab_Error;
                }
            }
        }
        /// <summary>
        /// Wraps a PaymentFilter so that ToString yields its localized text, while PaymentFilter
        /// stays public for reading back the selection.
        /// </summary>
        private class PaymentFilterItem
        {
            public PaymentFilterItem(PaymentFilter thePaymentFilter)
            {
                PaymentFilter = thePaymentFilter;
            }
            public PaymentFilter PaymentFilter { get; }
            public override string ToString()
            {
                // Values without a case fall back to PaymentsViewTab_Error, as in
                // PaymentCriteriaItem.
                switch (PaymentFilter)
                {
                    case PaymentFilter.MonitoringPayments:
                        return Properties.Resources.PaymentsViewTab_MonitoringPayments;
                    case PaymentFilter.PreprocessingPayments:
                        return Properties.Resources.PaymentsViewTab_PreprocessingPayments;
                    case PaymentFilter.Paybacks:
                        return Properties.Resources.PaymentsViewTab_Change;
                    case PaymentFilter.MonitoringAndPreproc:
                        return Properties.Resources.PaymentsViewTab_Combined;
                    default:
                        return Properties.Resources.PaymentsViewTab_Error;
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads a spreadsheet registry of payments and appends a pending payment row to a
        /// caller-supplied table for each line, tied to the terminal given at construction.
        /// </summary>
        private class XlsRegistryImport
        {
            #region Consts

            /// <summary>
            /// Status given to rows whose CyberId matches an entry in the operator reference.
            /// </summary>
            private const int initializePaymentStatus = (int)PaymentStatus.DelayedPayment; 
            /// <summary>
            /// Status given, together with operatorNotFoundErrorCode, to rows whose CyberId has no
            /// match in the operator reference.
            /// </summary>
            private const int failedPaymentStatus = 100;
            private const int operatorNotFoundErrorCode = 4;
            private const double paymentDateTimeOffset = 100; // mills

            /// <summary>
            /// The counter is static, so every importer instance and every concurrent import draws
            /// from one sequence, and the lock makes each increment-and-read a single step.
            /// </summary>
            private static readonly object generateSessionNumberLock = new object();
            private static volatile int generateSessionNumberCount = 0;
            #endregion

            #region Ctors

            public XlsRegistryImport(string fileName, int terminalId)
            {
                this.fileName = fileName;
                this.terminalId = terminalId;
            }
            #endregion

            #region Props

            private string fileName { get; }
            private int terminalId { get; }
            public int Skipped { get; private set; }
            /// <summary>
            /// Returns 1 on the first call, counts up to 999, then wraps to 0, because the new
            /// value is taken modulo 1000 before it is returned.
            /// </summary>
            private static int nextSessionNumberCount()
            {
                lock (generateSessionNumberLock)
                {
                    generateSessionNumberCount = (generateSessionNumberCount + 1) % 1000;
                    return generateSessionNumberCount;
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Builds a session number from 14 timestamp digits in ddMMyyHHmmssff form, followed by
            /// the counter padded to 4 digits.
            /// </summary>
            private static string generateSessionNumberWithTimeOffset(double timeOffset)
            {
                var sessionNumberCounter = nextSessionNumberCount().ToString();
                // Pads on the left, so a counter of 7 becomes "0007" and 0 becomes "0000", and the
                // result is always 18 characters.
                while (sessionNumberCounter.Length < 4)
                    sessionNumberCounter = "0" + sessionNumberCounter;

                // Uses the current clock plus the row's offset, not the row's InitializeDateTime,
                // so two rows can share a timestamp part and differ only by the counter.
                var sessionNumberPart = DateTime.Now;
                sessionNumberPart = sessionNumberPart.AddMilliseconds(timeOffset);

                return sessionNumberPart.ToString("ddMMyyHHmmssff") + sessionNumberCounter;
            }

            /// <summary>
            /// Appends one pending payment per registry row to importTableCache. Stops at the first
            /// row whose CyberId is DBNull; rows that throw (for example a CyberId that is not an
            /// integer) are skipped and counted in Skipped.
            /// </summary>
            public void Import(DataTable importTableCache)
            {
                // Read before the operator reference is fetched; if the sheet could not be read,
                // the table has no rows and nothing is added.
                var xlsRegistry = readRegistry();

                //читаем справочник операторов 
                var normenoOperatorsMap =
                    Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetNormenoOperators(RemoteServiceProvider.ClientId));
                // Indexed by NormenoOperatorID; if the reference holds duplicate IDs, the last
                // row wins.
                var normenoOperators = new Dictionary<int, DataRow>();
                // The cast to int throws if a NormenoOperatorID is DBNull or of another type, and
                // that exception is not caught here.
                foreach (DataRow row in normenoOperatorsMap.Rows)
                {
                    normenoOperators[(int)row["NormenoOperatorID"]] = row;
                }

                //определяем постоянные имена колонок в отчете и заполняем таблицу ожидаемых платежей
                var permanentColumnNames = Enum.GetNames(typeof(PermanentColumnNames)).ToList();
                // One base time serves the whole import. Each row pushes it forward by the running
                // offset.
                var currentPaymentDateTime = DateTime.Now;
                var timeOffset = 0.0;

                foreach (DataRow xlsRegistryRow in xlsRegistry.Rows)
                {
                    // предполагаем, что отчет протсирован и в нем в самом конце идет итоговая строчка с CyberId == null
                    if (xlsRegistryRow[PermanentColumnNames.CyberId.ToString()] is DBNull)
                        return;

                    try
                    {
                        // NewRow only creates the row. Nothing changes in importTableCache until
                        // Rows.Add succeeds, so a row that throws leaves no partial entry behind.
                        var newPayment = importTableCache.NewRow();

                        // The offset grows by 100 ms per added row, so times step cumulatively:
                        // row 1 gets base+0, row 2 base+100, row 3 base+300, row 4 base+600. A row
                        // that throws still moves the base time but does not grow the offset.
                        currentPaymentDateTime = currentPaymentDateTime.AddMilliseconds(timeOffset);

                        newPayment[columnType.InitializeDateTime.ToString()] = currentPaymentDateTime;
                        newPayment["Params"] = string.Empty;

                        foreach (DataColumn column in xlsRegistry.Columns)
                        {
                            if (!permanentColumnNames.Contains(column.ColumnName))
                            {
                                // Each column outside PermanentColumnNames becomes "Name=value"
                                // followed by a backslash and the letter n, because the escaped
                                // "\\n" yields those two characters rather than a line break.
                                newPayment["Params"] += $"{column.ColumnName}={xlsRegistryRow[column.ColumnName]}\\n";
                            }
                        }

                        // Parses the text form of the cell. A non-integer value throws here, and
                        // the catch below then counts the row as skipped.
                        var normenoOperatorID = int.Parse(xlsRegistryRow[PermanentColumnNames.CyberId.ToString()].ToString());

                        newPayment[columnType.TerminalId.ToString()] = terminalId;
                        newPayment[columnType.TerminalName.ToString()] = "";
                        // An unknown operator leaves OperatorID as DBNull rather than dropping the
                        // row, and the branch below marks the row as failed.
                        newPayment["OperatorID"] = normenoOperators.ContainsKey(normenoOperatorID)
                            ? normenoOperators[normenoOperatorID]["OperatorID"]
                            : DBNull.Value;
                        // Passes the same offset used for this row's time, so the timestamp part
                        // of the session number moves forward with each row too.
                        newPayment[columnType.InitialSessionNumber.ToString()] = generateSessionNumberWithTimeOffset(timeOffset);
                        newPayment[columnType.AmountAll.ToString()] = xlsRegistryRow[PermanentColumnNames.AmountAll.ToString()].OtoF();
                        newPayment[columnType.Amount.ToString()] = xlsRegistryRow[PermanentColumnNames.Amount.ToString()].OtoF();
                        // OriginalAmount is filled from the Amount cell, so at import time it
                        // equals Amount.
                        newPayment[columnType.OriginalAmount.ToString()] = xlsRegistryRow[PermanentColumnNames.Amount.ToString()].OtoF();
                        newPayment[columnType.PaybackAmount.ToString()] = 0D;
                        newPayment[columnType.CurrencyName.ToString()] = string.Empty;
                        newPayment[columnType.SessionNumber.ToString()] = string.Empty;
                        newPayment[columnType.Comment.ToString()] = string.Empty;
                        newPayment["Flags"] = 0;
                        // This default text stays only when the operator is found; the else branch
                        // overwrites it with an error message.
                        newPayment["StatusDescription"] = Properties.Resources.PaymentsViewTab_DelayedPaymentStatus;

                        if (normenoOperators.ContainsKey(normenoOperatorID))
                        {
                            //найден заданный в отчете оператор
                            newPayment[columnType.OperatorName.ToString()] = normenoOperators[normenoOperatorID]["Name"];
                            newPayment[columnType.ErrorCode.ToString()] = 0;
                            newPayment["ErrorDescription"] = "OK";
                            newPayment[columnType.StatusId.ToString()] = initializePaymentStatus;
                        }
                        else
                        {
                            //в отчете задан неизвестный номер оператора - ставим ошибку
                            newPayment[columnType.OperatorName.ToString()] = string.Empty;
                            newPayment[columnType.ErrorCode.ToString()] = operatorNotFoundErrorCode;
                            // The message holds the parsed CyberId. ErrorDescription is not set on
                            // this path.
                            newPayment["StatusDescription"] = $"Error: operator (cyberID={normenoOperatorID}) is not found.";
                            newPayment[columnType.StatusId.ToString()] = failedPaymentStatus;
                        }

                        importTableCache.Rows.Add(newPayment);
                        // The offset grows only after a successful Add, so skipped rows do not
                        // widen the time spacing.
                        timeOffset += paymentDateTimeOffset;
                    }
                    catch (Exception)
                    {
                        // Skipped is per instance and never reset, so calling Import twice on the
                        // same object adds both counts together.
                        Skipped++;
                    }
                }
            }

            /// <summary>
            /// Loads the first sheet of the workbook into a new DataTable whose columns come from
            /// the sheet's header row.
            /// </summary>
            DataTable readRegistry()
            {
                // HDR=YES makes the provider treat the first sheet row as column names, which is
                // what lets Import find CyberId, Amount and AmountAll by name.
                var connectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;
                    Data Source={0};Extended Properties='Excel 8.0;HDR=YES;FirstRowHasNames=1'",
                    fileName);

                var xlsRegistry = new DataTable();

                using (var conn = new System.Data.OleDb.OleDbConnection(connectionString))
                {
                    try
                    {
                        conn.Open();
                        // Takes the first entry of the TABLE schema as the sheet to read; a
                        // workbook with no tables makes Rows[0] throw.
                        var sheetName = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, 
                            new object[]{ null, null, null, "TABLE" }).Rows[0]["TABLE_NAME"] as string;

                        // Creates the columns by name from the column schema before loading, so
                        // Load fills these columns.
                        foreach (DataRow row in conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, sheetName, null }).Rows)
                        {
                            xlsRegistry.Columns.Add(row["COLUMN_NAME"].ToString());
                        }

                        using (var commandExcel = conn.CreateCommand())
                        {
                            commandExcel.CommandText = $"SELECT * FROM [{sheetName}]";
                            // Load reads every row of the sheet; no sorting or filtering happens
                            // here.
                            xlsRegistry.Load(commandExcel.ExecuteReader());
                        }
                    }
                    catch
                    {
                    }
                }
                // Any exception while opening or reading is swallowed, so the returned table can
                // be empty or only partly filled, and Import then adds rows only for what was
                // loaded.
                return xlsRegistry;
            }

            #endregion

            /// <summary>
            /// Sheet columns with these exact names are read into dedicated fields and kept out of
            /// Params; every other sheet column goes into Params.
            /// </summary>
            private enum PermanentColumnNames
            {
                CyberId,
                Amount,
                AmountAll,
            }
        }
        #region управление имении файла и его номер
        /// <summary>
        /// An immutable pair of a payment number and an operator id.
        /// </summary>
        struct PaymentStruct
        {
            public PaymentStruct(string number, int operatorId)
            {
                Number = number;
                OperatorId = operatorId;
            }

            public string Number { get; }
            public int OperatorId { get; }
        }

        #endregion

        #region работа с колонками
        /// <summary>
        /// Member names double as DataTable column names through ToString(), so renaming a member
        /// changes the column key it reads and writes.
        /// </summary>
        enum columnType
        {
            Number, SubdealerName, TerminalName, TerminalId, EuroId,
            InitializeDateTime, PaymentDateTime, Params, OperatorName, 
            AmountAll, OriginalAmount, Amount, AmountFromSubdealer,
            PaybackAmount, CurrencyName, MonitoringSessionNumber, InitialSessionNumber, 
            SessionNumber, PaySystem, 
            StatusId, ErrorCode, GateKeyId, 
            Module, Fiscal, Card, Comment, SenderCardNumber, 
            Cheated, CashBack, ValidatorErrors,
            CheckNumberTime, PaymentNotes, RejectedNotes, Last
        }
        #endregion


        enum transactionType { TableUpdate, CancelPayment, CancelPaymentPs, MassResurrectPayments,
            Handbill, PaymentConfirmation, Refund, AddComment, ImportPayments, 
            ConfirmImportedPayments, ImportXlsRegistry, ClaimsPayments, 
            UpdateValidatorErrors, Return }
    }
}
