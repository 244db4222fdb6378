/*
 * Shows a commission schedule as an editable table and converts it to and from a flat DataTable
 * with Day, Time, Nominal and Comission columns. SetComissions builds display rows through
 * buildComissionTable and records each row's description as a previous value. Editing a cell
 * disables saving and the check panel. The commit button rebuilds the table from
 * GetComissionDataTable, which also refills the change list. comissionCheck looks up the
 * commission for the day, time and amount typed into the check panel. Negative Comission values
 * mean a percentage and non-negative values a fixed amount, both in the flat table and in the
 * display rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using XPTable.Models;
using XPTable.Editors;
using XPTable.Events;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Comission control
    /// </summary>
    public partial class ComissionControl : UserControl
    {
        #region Private fields

        /// <summary>
        /// Holds the PreviousValues recorded by SetComissions and the Changes list that
        /// GetComissionDataTable rebuilds on every call.
        /// </summary>
        readonly ChangesProcessing changesProcessing;

        #endregion Private fields

        #region Public events

        /// <summary>
        /// Raised when the save button is clicked
        /// </summary>
        public event EventHandler OnSave;

        #endregion Public events

        #region Public properties

        /// <summary>
        /// Changes property
        /// </summary>
        public List<MonitoringClientRemoting.Changes> NewChanges
        {
            // Returns the list current at the moment of the call. SetComissions and each
            // GetComissionDataTable call, including the one inside comissionCheck, assign a new
            // list, so a reference kept earlier does not see later changes.
            get { return changesProcessing.Changes; }
        }

        /// <summary>
        /// Save button
        /// </summary>
        public KryptonButton comissionSaveButton
        {
            get
            {
                // Exposes the save button whose Enabled state this control switches off in
                // comissionTable_BeginEditing and back on after a successful commit.
                return saveComissionButton;
            }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Applies InterfaceSettings.PaintXpTable to the commission table. buildComissionTable
        /// derives its shaded cell colour from the table's BackColor.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.PaintXpTable(comissionTable);
        }

        #endregion Public methods

        #region Constructor

        /// <summary>
        /// Index 0 is Monday. A day number d from the flat table maps to dayNames[d - 1], and
        /// GetComissionDataTable maps the text back to a number.
        /// </summary>
        readonly string[] dayNames =
		{
			Resources.ComissionControl_Monday,
			Resources.ComissionControl_Tuesday,
			Resources.ComissionControl_Wednesday,
			Resources.ComissionControl_Thursday,
			Resources.ComissionControl_Friday,
			Resources.ComissionControl_Saturday,
			Resources.ComissionControl_Sunday
		};

        /// <summary>
        /// Index 0 marks a fixed commission and index 1 a percentage. buildComissionTable picks the
        /// index from the sign of the stored value.
        /// </summary>
        readonly string[] comissionTypeNames =
		{
			Resources.ComissionControl_MonetaryUnit,
			"%"
		};

        /// <summary>
        /// Serves as the upper amount bound of the highest amount range and as the first,
        /// decreasing row number in buildComissionTable.
        /// </summary>
        int maxNominal = 1000000000;

        /// <summary>
        /// The values are the column indices of the designer's column model, in the same order, and
        /// they are used to index row.Cells. Reordering columns requires the same change here.
        /// </summary>
        enum ComissionsColumnType
        {
            Number,

            StartDay,
            EndDay,
            StartTime,
            EndTime,
            MinAmount,
            MaxAmount,
            Comission,
            ComissionType,
            MinComission,
            MaxComission
        }

        public ComissionControl()
        {
            InitializeComponent();

            RefreshColors();

            // init columns name map
            comissionTable.ColumnsNameMap = new Dictionary<int, string>();
            // These names become the column names of the DataTable that buildComissionTable binds
            // to the table.
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.Number] = "Number";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.StartDay] = "StartDay";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.EndDay] = "EndDay";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.StartTime] = "StartTime";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.EndTime] = "EndTime";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MinAmount] = "MinAmount";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MaxAmount] = "MaxAmount";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.Comission] = "Comission";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.ComissionType] = "ComissionType";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MinComission] = "MinComission";
            comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MaxComission] = "MaxComission";

            comissionCheckDayComboBox.Items.AddRange(dayNames);
            // Moving from no selection to index 0 raises SelectedIndexChanged, so comissionCheck
            // runs before changesProcessing is created. Anything it throws is caught there, and
            // the result box shows ---.
            comissionCheckDayComboBox.SelectedIndex = 0;

            changesProcessing = new ChangesProcessing();
        }

        /// <summary>
        /// Changing comission table
        /// </summary>
        /// <param name="tableCache">Comission table</param>
        public void SetComissions(DataTable tableCache)
        {
            // Both collections are replaced before the rebuild, so a new schedule starts with no
            // recorded changes.
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            changesProcessing.Changes = new List<MonitoringClientRemoting.Changes>();

            buildComissionTable(tableCache);

            // The key is "StartDay - EndDay, StartTime - EndTime, MinAmount - MaxAmount" (cells 1
            // to 6) and the value is "Comission Type" (cells 7 and 8). Each day, time and amount
            // range occurs once, which keeps Add from meeting a duplicate key.
            foreach (Row row in comissionTable.TableModel.Rows)
            {
                changesProcessing.PreviousValues.Add(row.Cells[1].Text + " - " + row.Cells[2].Text + ", " +
                    row.Cells[3].Text + " - " + row.Cells[4].Text + ", " + row.Cells[5].Text + " - " + row.Cells[6].Text,
                    row.Cells[7].Text + " " + row.Cells[8].Text);
            }
        }

        #endregion Constructor

        #region String.format() functions

        /// <summary>
        /// Hours are not padded and minutes are padded to two digits. For example, 605 gives
        /// "10:05", 0 gives "0:00" and 1440 gives "24:00".
        /// </summary>
        private string formatTime(int minutes)
        {
            return (minutes / 60).ToString() + ":" + (minutes % 60 > 9 ? "" : "0") + (minutes % 60).ToString();
        }

        #endregion String.format() functions

        #region Build comission table

        /// <summary>
        /// Build comission table
        /// </summary>
        /// <param name="inputTable">Input comission table</param>
        private void buildComissionTable(DataTable inputTable)
        {
            DataTable table = new DataTable();
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.Number], typeof(int));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.StartDay], typeof(string));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.EndDay], typeof(string));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.StartTime], typeof(string));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.EndTime], typeof(string));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MinAmount], typeof(int));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MaxAmount], typeof(double));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.Comission], typeof(string));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.ComissionType], typeof(string));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MinComission], typeof(double));
            table.Columns.Add(comissionTable.ColumnsNameMap[(int)ComissionsColumnType.MaxComission], typeof(double));

            // Rows are added from Sunday's highest range downward with decreasing numbers, so
            // sorting ascending on Number at the end puts them in ascending day, time and amount
            // order.
            int rowNumber = maxNominal;
            // Builds a three-level map: day number to start time in minutes, to amount threshold,
            // to commission value.
            Dictionary<int, DayNode> map = new Dictionary<int, DayNode>();

            foreach (DataRow row in inputTable.Rows)
            {
                // These unboxing casts need the column values to be boxed int (and double for
                // Comission), or they throw InvalidCastException.
                int day = (int)row["Day"];

                // Rows with a day outside 1 to 7 are skipped. A valid day gets a node even when
                // its time or nominal is later rejected.
                if (day >= 1 && day <= 7)
                {
                    DayNode dayNode;

                    if (map.ContainsKey(day))
                    {
                        dayNode = map[day];
                    }
                    else
                    {
                        // DayNode is a struct, so map[day] stores a copy. The copy shares the same
                        // Dictionary reference, so entries added later through dayNode still reach
                        // the stored node. TimeNode works the same way.
                        dayNode.TimeMap = new Dictionary<int, TimeNode>();	// initializing map
                        map[day] = dayNode;
                    }

                    int time = (int)row["Time"];

                    // Time is in minutes from midnight. 1440 is accepted even though the display
                    // loop treats it as the end of the day.
                    if (time >= 0 && time <= 1440)
                    {
                        TimeNode timeNode;

                        if (dayNode.TimeMap.ContainsKey(time))
                        {
                            timeNode = dayNode.TimeMap[time];
                        }
                        else
                        {
                            timeNode.AmountMap = new Dictionary<int, double>();	// initializing map
                            dayNode.TimeMap[time] = timeNode;
                        }

                        int nominal = (int)row["Nominal"];

                        // A negative nominal is dropped, but the time node created for it stays.
                        if (nominal >= 0)
                        {
                            double comission = (double)row["Comission"];

                            // A repeated day, time and nominal combination keeps the commission
                            // from the last input row.
                            timeNode.AmountMap[nominal] = comission;
                        }
                    }
                }
            }

            // Monday is always present, so the ranges built below start from day 1 and cover the
            // whole week.
            if (!map.ContainsKey(1))
            {
                DayNode value = new DayNode();
                value.TimeMap = new Dictionary<int, TimeNode>();
                map[1] = value;
            }

            // fill rows with absend days
            foreach (DayNode comissionDayInput in map.Values)
            {
                // Every day gets a 0:00 entry and every time an amount-0 entry with zero
                // commission. As a result, every day, time and amount falls into some row, which
                // comissionCheck depends on.
                if (!comissionDayInput.TimeMap.ContainsKey(0))
                {
                    TimeNode value = new TimeNode();
                    value.AmountMap = new Dictionary<int, double>();
                    comissionDayInput.TimeMap[0] = value;
                }

                foreach (TimeNode timeNode in comissionDayInput.TimeMap.Values)
                {
                    if (!timeNode.AmountMap.ContainsKey(0))
                    {
                        timeNode.AmountMap[0] = 0;
                    }
                }
            }

            // fill comission table
            int previousDay = 7;

            // Days are walked from 7 down. Each present day i spans up to the day before the next
            // present day. For example, with days {1, 5} the ranges are Friday to Sunday, then
            // Monday to Thursday.
            for (int i = previousDay; i >= 1; i--)
            {
                if (map.ContainsKey(i))
                {
                    Dictionary<int, TimeNode> timeMap = map[i].TimeMap;

                    // получаем список времяН
                    List<int> timeList = new List<int>();
                    foreach (int time in timeMap.Keys) { timeList.Add(time); }
                    timeList.Sort();

                    // Time ranges work the same way, but the end equals the next start. With times
                    // {0, 600} the ranges are 10:00 to 24:00, then 0:00 to 10:00.
                    int previousTime = 1440;

                    for (int j = timeList.Count - 1; j >= 0; j--)
                    {
                        int time = timeList[j];
                        Dictionary<int, double> amountMap = timeMap[time].AmountMap;

                        // записываем куски до максимума
                        List<int> amountList = new List<int>();
                        foreach (int amountValue in amountMap.Keys) { amountList.Add(amountValue); }
                        amountList.Sort();

                        // The highest amount range ends at maxNominal, and each lower range ends
                        // 0.01 below the next threshold.
                        double previousAmount = maxNominal;

                        for (int k = amountList.Count - 1; k >= 0; k--)
                        {
                            int amount = amountList[k];
                            double comission = amountMap[amount];

                            // For a percentage, the stored value is negative. With -2 on the range
                            // 1000 to 1000000000, min is 1000 × 2 / 100 = 20 and max is 1000000000
                            // × 2 / 100 = 20000000. For a fixed value, both equal the value.
                            double minComission = comission >= 0 ? comission : -((amount * comission) / 100);
                            double maxComission = comission >= 0 ? comission : -((previousAmount * comission) / 100);

                            // The commission is shown without its sign, and the sign is carried
                            // into the type column instead, fixed for values of 0 or more and %
                            // for negative ones.
                            table.Rows.Add(rowNumber--, dayNames[i - 1], dayNames[previousDay - 1], formatTime(time),
                                formatTime(previousTime), amount, previousAmount, (comission >= 0 ? comission : -comission),
                                comissionTypeNames[(comission >= 0 ? 0 : 1)], minComission, maxComission);

                            // With thresholds {0, 1000}, after the 1000 row is added, the 0 row
                            // ends at 999.99.
                            previousAmount = amount - 0.01;	// -0,01
                        }

                        previousTime = time;
                    }

                    // Days that are absent from the map are not visited, so previousDay jumps over
                    // them.
                    previousDay = i - 1;
                }
            }

            comissionTable.DataTable = table;

            // Each BackColor channel must be at least 15 for FromArgb to accept the result.
            Color oddRowBackGround = Color.FromArgb(comissionTable.BackColor.R - 15,
                comissionTable.BackColor.G - 15, comissionTable.BackColor.B - 15);

            // The shaded columns are Number, EndDay, EndTime and MaxAmount, the ones the designer
            // marks as not editable because they are derived from neighbouring rows. The local
            // variable names do not match the columns they hold.
            foreach (Row row in comissionTable.TableModel.Rows)
            {
                Cell amountCell = row.Cells[(int)ComissionsColumnType.Number];
                Cell commonCell = row.Cells[(int)ComissionsColumnType.EndDay];
                Cell nominalCell = row.Cells[(int)ComissionsColumnType.EndTime];
                Cell comissionCell = row.Cells[(int)ComissionsColumnType.MaxAmount];
                amountCell.BackColor = oddRowBackGround;
                commonCell.BackColor = oddRowBackGround;
                nominalCell.BackColor = oddRowBackGround;
                comissionCell.BackColor = oddRowBackGround;
            }

            // first sort
            numberColumn.Sortable = true;
            // Number is made sortable only for this call and then switched back, leaving the
            // column as the designer set it.
            comissionTable.Sort((int)ComissionsColumnType.Number, SortOrder.Ascending);
            numberColumn.Sortable = false;
        }

        /// <summary>
        /// Replaces the Number values with 1 to n in the current row order, so row numbers follow
        /// whatever order the sort produced.
        /// </summary>
        private void comissionTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            int number = 0;   //как только пользователь сортанул, мы должны массово переназначить все значения
                              //чтоб верные порядковые номера

            foreach (Row row in comissionTable.TableModel.Rows)
            {
                row.Cells[(int)ComissionsColumnType.Number].Data = ++number;
            }
        }

        /// <summary>
        /// Возвращает дататейбл на основе поля comissionTable и заполняет список changes, если он не null
        /// </summary>
        public DataTable GetComissionDataTable()
        {
            DataTable inputTable = new DataTable();
            // Changes is refilled from scratch, so it only ever describes the table as it stands
            // at this call.
            changesProcessing.Changes = new List<MonitoringClientRemoting.Changes>();

            inputTable.Columns.Add("Day", typeof(int));
            inputTable.Columns.Add("Time", typeof(int));
            inputTable.Columns.Add("Nominal", typeof(int));
            inputTable.Columns.Add("Comission", typeof(double));

            foreach (Row row in comissionTable.TableModel.Rows)
            {
                // If StartDay text matches no day name, day ends at 8.
                int day = 1;
                for (; day <= 7; day++)
                {
                    if (dayNames[day - 1] == (string)row.Cells[(int)ComissionsColumnType.StartDay].Text)
                    {
                        break;
                    }
                }

                int time = 0;
                int nominal = 0;
                double min = 0;
                double max = 0;
                double minComission = 0;
                double maxComission = 0;
                bool fixedComission;

                // A parse failure is passed on to the caller.
                string hourString = row.Cells[(int)ComissionsColumnType.StartTime].Text;	// время
                // Start time text must be "H:MM". Without a colon, Substring receives a length of
                // -1 and throws.
                time = (int.Parse(hourString.Substring(0, hourString.IndexOf(':'))) * 60) + int.Parse(hourString.Substring(hourString.IndexOf(':') + 1));

                nominal = int.Parse(row.Cells[(int)ComissionsColumnType.MinAmount].Data.ToString());	// номинал
                // Despite their names, min holds the row's upper amount bound (MaxAmount) and max
                // holds its commission value (Comission).
                min = Elvilix.ToolsAndExtensions.Tools.OtoF(row.Cells[(int)ComissionsColumnType.MaxAmount].Text);
                max = Elvilix.ToolsAndExtensions.Tools.OtoF(row.Cells[(int)ComissionsColumnType.Comission].Text);
                minComission = Elvilix.ToolsAndExtensions.Tools.OtoF(row.Cells[(int)ComissionsColumnType.MinComission].Text);
                maxComission = Elvilix.ToolsAndExtensions.Tools.OtoF(row.Cells[(int)ComissionsColumnType.MaxComission].Text);

                // Any type text other than the fixed-amount name is treated as a percentage.
                fixedComission = (row.Cells[(int)ComissionsColumnType.ComissionType].Text == comissionTypeNames[0]);

                // When the percentage at the range start falls below the minimum commission, a
                // fixed row is written at the start. The percentage row then moves to the amount
                // where it reaches that minimum. For example, 2 % with minimum 50 from 0 gives
                // rows (0, 50) and (2500, -2). Adding 0.9999 rounds a fraction upward, so 1666.67
                // becomes 1667.
                if (!fixedComission && nominal * max / 100 < minComission)
                {
                    int newNominal = (int)(100 * minComission / max + 0.9999);

                    if (newNominal != nominal)
                    {
                        // записываем минимальную комиссию
                        inputTable.Rows.Add(new object[] { day, time, nominal, minComission });

                        nominal = newNominal;
                    }
                }

                // A percentage is written back as a negative value, matching the convention
                // buildComissionTable reads.
                inputTable.Rows.Add(new object[] { day, time, nominal, (fixedComission ? 1 : -1) * max });

                // When the percentage at the range end exceeds the maximum commission, a fixed row
                // is added where the cap is reached. For example, 2 % up to 1000000000 with
                // maximum 1000 adds a row at 50000 with value 1000. Differences of 1 or less are
                // ignored.
                if (!fixedComission && min * max / 100 > maxComission)
                {
                    double newNominal = 100 * maxComission / max;

                    if (Math.Abs((newNominal - min)) > 1)
                    {
                        // записываем макс комиссию
                        inputTable.Rows.Add(new object[] { day, time, newNominal, maxComission });
                    }
                }

                if (changesProcessing.Changes != null)
                {
                    // Built in the same key and value shape as the PreviousValues recorded in
                    // SetComissions.
                    changesProcessing.ConstructChanges(row.Cells[(int)ComissionsColumnType.StartDay].Text + " - " +
                        row.Cells[(int)ComissionsColumnType.EndDay].Text + ", " + row.Cells[(int)ComissionsColumnType.StartTime].Text + " - " +
                        row.Cells[(int)ComissionsColumnType.EndTime].Text + ", " + row.Cells[(int)ComissionsColumnType.MinAmount].Text + " - " +
                        row.Cells[(int)ComissionsColumnType.MaxAmount].Text, row.Cells[(int)ComissionsColumnType.Comission].Text + " " +
                        row.Cells[(int)ComissionsColumnType.ComissionType].Text);
                }
            }

            return inputTable;
        }

        #endregion Build comission table

        private struct DayNode
        {
            public Dictionary<int, TimeNode> TimeMap;
        }

        private struct TimeNode
        {
            public Dictionary<int, double> AmountMap;
        }

        #region Events handling

        #region Delete button

        /// <summary>
        /// Keeps removing the first selected row, so the loop ends only once removal has emptied
        /// SelectedItems. Row numbers are not reassigned afterward.
        /// </summary>
        private void deleteComissionStringsButton_Click(object sender, EventArgs e)
        {
            while (comissionTable.SelectedItems.Length != 0)
            {
                comissionTable.TableModel.Rows.Remove(comissionTable.SelectedItems[0]);
            }
        }

        #endregion Delete button

        #region Save button

        /// <summary>
        /// Forwards the click, with the button as sender, to any OnSave subscribers.
        /// </summary>
        private void saveComissionButton_Click(object sender, EventArgs e)
        {
            if (this.OnSave != null)
            {
                this.OnSave(sender, e);
            }
        }

        #endregion Save button

        #region Commit button

        private void commitComissionButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The round trip turns edits, including the minimum and maximum commission cells,
                // into flat rows, then rebuilds normalized ranges and ordering. PreviousValues is
                // not reset, so changes are still measured against SetComissions.
                buildComissionTable(GetComissionDataTable());
            }
            catch (Exception exception)
            {
                // A cell that does not parse keeps saving disabled until it is corrected.
                MessageBox.Show(exception.Message);
                return;
            }
            comissionCheck();

            // Saving and checking are re-enabled only after a successful rebuild. A failure leaves
            // them disabled from BeginEditing.
            saveComissionButton.Enabled = true;
            comissionCheckPanel.Enabled = true;
        }

        #endregion Commit button

        #region Begin editing

        private void comissionTable_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            // Any edit makes the derived columns and the check stale until the next commit.
            saveComissionButton.Enabled = false;
            comissionCheckPanel.Enabled = false;

            ComboBoxCellEditor editor = e.Editor as ComboBoxCellEditor;

            if (editor == null)
            {
                return;
            }

            // Items are cleared and refilled for the column being edited, so the drop-down list
            // matches that column.
            switch (e.Column)
            {
                case (int)ComissionsColumnType.StartDay:
                    editor.Items.Clear();
                    editor.Items.AddRange(dayNames);

                    break;

                case (int)ComissionsColumnType.ComissionType:
                    editor.Items.Clear();
                    editor.Items.AddRange(comissionTypeNames);

                    break;
            }
        }

        #endregion Begin editing

        #region Comission check

        private void comissionCheckAmountTextBox_TextChanged(object sender, EventArgs e)
        {
            comissionCheck();
        }

        private void comissionCheckTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            comissionCheck();
        }

        private void comissionCheckDayComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            comissionCheck();
        }

        /// <summary>
        /// Reads the amount, the "H:MM" time and the selected day, flattens the current table, and
        /// shows the commission of the matching flat row.
        /// </summary>
        private void comissionCheck()
        {
            try
            {
                int amount = int.Parse(comissionCheckAmountTextBox.Text);
                string timeText = comissionCheckTimeTextBox.Text;
                int time = (int.Parse(timeText.Substring(0, timeText.IndexOf(':'))) * 60) + int.Parse(timeText.Substring(timeText.IndexOf(':') + 1));

                int day = 1;
                // This loop stops at 7 without comparing, so Sunday and any unmatched text both
                // give 7.
                for (; day < 7; day++)
                {
                    if (dayNames[day - 1] == comissionCheckDayComboBox.Text)
                    {
                        break;
                    }
                }

                // As a side effect, this call rebuilds changesProcessing.Changes.
                DataTable comissionTable = GetComissionDataTable();

                // Scanning from the end finds the last row whose day, time and nominal are all at
                // or below the inputs. This relies on the ascending order that buildComissionTable
                // leaves. For example, rows (0, 50) and (2500, -2) give 50 for an amount of 1000.
                for (int i = comissionTable.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = comissionTable.Rows[i];

                    if ((day >= (int)row["Day"]) && (time >= (int)row["Time"]) && (amount >= (int)row["Nominal"]))
                    {
                        double result = (double)row["Comission"];

                        if (result >= 0)
                        {
                            comissionCheckResultTextBox.Text = result.ToString(CultureInfo.InvariantCulture) + Resources.ComissionControl_CheckResultTextBox;
                        }
                        else
                        {
                            // For a result of -2 and an amount of 5000, the box shows "2 % (100"
                            // followed by the resource suffix and ")".
                            double comission = amount * (-result) / 100;
                            comissionCheckResultTextBox.Text = string.Format("{0} % ({1}{2})",
                                (-result).ToString(CultureInfo.InvariantCulture),
                                comission.ToString(CultureInfo.InvariantCulture), Resources.ComissionControl_CheckResultTextBox);
                        }

                        break;
                    }
                }
            }
            catch
            {
                // Empty or badly formatted input, or any other failure, shows --- instead of a
                // stale result. If no row matches, the previous text stays.
                comissionCheckResultTextBox.Text = "---";
            }
        }

        #endregion Comission check

        #region End editing

        private void comissionTable_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
        {
            // Only these three columns affect the minimum and maximum commission cells, so other
            // edits return early.
            if (e.Column != (int)ComissionsColumnType.MinAmount && e.Column != (int)ComissionsColumnType.Comission
                && e.Column != (int)ComissionsColumnType.ComissionType)
            {
                return;
            }

            try
            {
                if (e.Column == (int)ComissionsColumnType.MinAmount)
                {
                    try
                    {
                        // An amount that does not parse leaves the cell's previous Data unchanged,
                        // and no message is shown.
                        e.Cell.Data = int.Parse(((TextCellEditor)e.Editor).TextBox.Text);
                    }
                    catch
                    {
                    }
                }
                else if (e.Column == (int)ComissionsColumnType.ComissionType)
                {
                    e.Cell.Text = ((ComboBoxCellEditor)e.Editor).SelectedItem as string;
                }
                else
                {
                    e.Cell.Text = ((TextCellEditor)e.Editor).TextBox.Text;
                }

                // The minimum and maximum commission cells are recalculated from the row. For a
                // fixed commission, both equal the value.
                bool fixedComission = (e.Cell.Row.Cells[(int)ComissionsColumnType.ComissionType].Text == comissionTypeNames[0]);

                double min = Elvilix.ToolsAndExtensions.Tools.OtoF(e.Cell.Row.Cells[(int)ComissionsColumnType.Comission].Text);

                if (fixedComission)
                {
                    e.Cell.Row.Cells[(int)ComissionsColumnType.MinComission].Text = min.ToString(CultureInfo.InvariantCulture);
                    e.Cell.Row.Cells[(int)ComissionsColumnType.MaxComission].Text = min.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    double amount = Elvilix.ToolsAndExtensions.Tools.OtoF(e.Cell.Row.Cells[(int)ComissionsColumnType.MinAmount].Data.ToString());
                    double max = Elvilix.ToolsAndExtensions.Tools.OtoF(e.Cell.Row.Cells[(int)ComissionsColumnType.MaxAmount].Text);

                    // For a percentage, the row's start and end amounts are multiplied by it. For
                    // example, 2 % on 1000 to 4999.99 gives 20 and 99.9998. EndDay, EndTime and
                    // MaxAmount are not updated until the next commit.
                    e.Cell.Row.Cells[(int)ComissionsColumnType.MinComission].Text = ((min * amount) / 100).ToString(CultureInfo.InvariantCulture);
                    e.Cell.Row.Cells[(int)ComissionsColumnType.MaxComission].Text = ((min * max) / 100).ToString(CultureInfo.InvariantCulture);
                }
            }
            catch
            {
            }
        }

        #endregion End editing

        #endregion Events handling
    }
}
