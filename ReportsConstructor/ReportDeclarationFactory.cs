/*
 * Builds the report templates of the constructor as DataSets, along with the pick-lists their
 * filters offer. CreateTemplate defines nine empty tables that are looked up by name. Each report
 * builder starts from a fresh copy of that schema and adds one Section row. It then fills the row
 * groupings and their captions, copies the groupings into Col and the non-flat captions into
 * ColCaption, and adds filters and totals where the report has them. CreateReport turns a
 * localized report name into a ReportType through the Sections table and calls the matching
 * builder. The pick-list helpers return Name/Value/Checked tables for a filter code, and
 * AppendParam and AppendSort add rows to a template once it is built.
 */
namespace ReportsConstructor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data;
    using ReportsConstructor.Properties;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using Elvilix.PaymentProcessing.MyTools;
    using Elvilix.PaymentProcessing.MonitoringClientRemoting;

    /// <summary>
    /// Builds the report templates, as DataSets, that the constructor offers. Each template pairs
    /// grouping options ("Row"/"Col") with the captions those groupings show
    /// ("RowCaption"/"ColCaption"), plus filters, totals, parameters and sort order.
    /// </summary>
    public class ReportDeclarationFactory
    {
        /// <summary>
        /// Returns the empty schema every template starts from. All Create* methods and
        /// AppendParam/AppendSort look tables up by these names, so renaming a table breaks them at
        /// run time, not at compile time.
        /// </summary>
        public static DataSet CreateTemplate()
        {
            // Templates fill only Id and Name in this table, so Emails, DayByDay and DayDevider
            // stay DBNull until something else sets them.
            var secTable = new DataTable("Section");
            // Id holds the ReportType value that each builder passes in. Rows.Add converts the
            // enum into this int column, which is the same form the Id column of Sections() uses.
            secTable.Columns.Add("Id", typeof(int));
            secTable.Columns.Add("Name", typeof(string));
            secTable.Columns.Add("Emails", typeof(string));
            secTable.Columns.Add("DayByDay", typeof(bool));
            secTable.Columns.Add("DayDevider", typeof(int));
            // Row lists the grouping choices. Id is the key that RowCaption.ParentId points at,
            // Code names the data column that is grouped on, and KeyMask formats that value. Most
            // non-date groupings in the builders pass an empty KeyMask.
            var rowTable = new DataTable("Row");
            rowTable.Columns.Add("Id", typeof(int));
            rowTable.Columns.Add("Name", typeof(string));
            rowTable.Columns.Add("Code", typeof(string));
            rowTable.Columns.Add("KeyMask", typeof(string));
            // Clone copies the schema without the rows, so "Col" always has the same columns as
            // "Row". That lets ImportRow copy grouping rows across unchanged.
            var colTable = rowTable.Clone();
            colTable.TableName = "Col";
            // RowCaption holds the columns a grouping can show. ParentId ties each caption to
            // exactly one Row Id, so a caption offered by several groupings is written once per
            // grouping. Mask and Type travel with the caption and are empty strings where they are
            // not needed.
            var rowCaption = new DataTable("RowCaption");
            rowCaption.Columns.Add("ParentId", typeof(int));
            rowCaption.Columns.Add("Name", typeof(string));
            rowCaption.Columns.Add("Code", typeof(string));
            // Checked is the initial selection. Every caption row in this class sets it to a
            // literal true or false, so it is never DBNull.
            rowCaption.Columns.Add("Checked", typeof(bool));
            rowCaption.Columns.Add("Mask", typeof(string));
            rowCaption.Columns.Add("Type", typeof(string));
            // Same trick for captions: "ColCaption" shares the "RowCaption" schema so caption rows
            // can be imported as they are.
            var colCaption = rowCaption.Clone();
            colCaption.TableName = "ColCaption";
            // The variable names are crossed. This table is named "Condition" and holds filters
            // (Name, Code, VisibleValue, Value, Type). The one below is named "Field" and holds
            // totals. Code reaches both by table name, so go by the string, not the variable.
            var fieldTable = new DataTable("Condition");
            fieldTable.Columns.Add("Name", typeof(string));
            fieldTable.Columns.Add("Code", typeof(string));
            fieldTable.Columns.Add("VisibleValue", typeof(string));
            fieldTable.Columns.Add("Value", typeof(string));
            fieldTable.Columns.Add("Type", typeof(string));
            // Table "Field": total columns. Checked is the initial selection, Mask is the number
            // format, and Virtual marks codes such as v1/v2 that the templates flag apart from
            // named data columns.
            var condTable = new DataTable("Field");
            condTable.Columns.Add("Name", typeof(string));
            condTable.Columns.Add("Code", typeof(string));
            condTable.Columns.Add("Checked", typeof(bool));
            condTable.Columns.Add("Mask", typeof(string));
            condTable.Columns.Add("Virtual", typeof(bool));
            // Param stays empty in every builder. Only AppendParam writes Name/Value pairs into
            // it, and both are strings.
            var paramTable = new DataTable("Param");
            paramTable.Columns.Add("Name", typeof(string));
            paramTable.Columns.Add("Value", typeof(string));
            // Direction and ParentId are filled only through AppendSort.
            var sortTable = new DataTable("Sort");
            sortTable.Columns.Add("Code", typeof(string));
            sortTable.Columns.Add("Direction", typeof(int));
            sortTable.Columns.Add("ParentId", typeof(int));
            // The collection initializer calls Tables.Add once per table, so all nine tables
            // belong to this DataSet and ds.Tables["..."] can find them by name. The DataSet name
            // is the root element name WriteXml uses.
            return new DataSet("DynReportTemplate") { 
                Tables = { 
                    secTable, 
                    rowTable, 
                    colTable, 
                    rowCaption, 
                    colCaption, 
                    fieldTable, 
                    condTable, 
                    paramTable, 
                    sortTable
                } 
            };
        }

        /// <summary>
        /// Preprocessing template. The Id of each "Row" entry is the ParentId of its captions, so
        /// the two lists must be kept in step. Ids need not be contiguous; 15 follows 10 here.
        /// </summary>
        public static DataSet CreatePredproc()
        {
            // Each call builds a fresh schema, so templates share no rows. Changing one returned
            // DataSet never touches another, even when both come from the same builder.
            var template = CreateTemplate();
            // Only Id and Name are given. Object arrays fill columns left to right, so the
            // remaining Section columns stay DBNull.
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Preprocessing, "Процессинг" });

            // rt is the Row table of this template. Its Ids run 1 to 10 and then 15, and the
            // captions below are keyed on these same Ids through ParentId.
            var rt = template.Tables["Row"];
            // Id 1, with empty Code and KeyMask, is the flat view. Every builder that fills Row
            // adds it first, and each ColCaption loop uses Id 1 to recognise that view.
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            rt.Rows.Add(new object[] { 3, "Статус", "MStatus", "" });
            // Operator grouping uses NormenoOperatorID here. The payments template groups
            // operators on OperatorID instead, so the two reports key on different columns for the
            // same choice.
            rt.Rows.Add(new object[] { 4, "Операторы", "NormenoOperatorID", "" });
            // KeyMask is a DateTime format that sets the bucket size. With "HH, dd.MM", 14:05 and
            // 14:55 on 5 March both become "14, 05.03" and group together. "dd.MM.yy" buckets by
            // day and "MM.yy" by month.
            rt.Rows.Add(new object[] { 5, "Часы", "PaymentDateTime", "HH, dd.MM" });
            rt.Rows.Add(new object[] { 6, "Дни", "PaymentDateTime", "dd.MM.yy" });
            rt.Rows.Add(new object[] { 7, "Месяцы", "PaymentDateTime", "MM.yy" });
            // The Code here is spelled SubdealerID. The captions under ParentId 8 spell the column
            // SubdealerId, and each row keeps its own spelling.
            rt.Rows.Add(new object[] { 8, "Субдилер", "SubdealerID", "" });
            rt.Rows.Add(new object[] { 9, "Платежная система", "PaySystem", "" });
            rt.Rows.Add(new object[] { 10, "Комиссия", "ComissionType", "" });
            // Id 15 is the error-code grouping. Because 15 is not 1, the ColCaption loop later
            // copies its single caption.
            rt.Rows.Add(new object[] { 15, "Ошибка", "ErrorCode", "" });

            // ct is the Col table. It was cloned from Row in CreateTemplate, so every value of an
            // imported row lands in a column of the same name and type.
            var ct = template.Tables["Col"];
            // Column grouping offers exactly the same choices as row grouping, including "(без
            // группировки)".
            foreach (DataRow row in rt.Rows)
            {
                // ImportRow copies the values and keeps the row state. Each copied grouping is
                // therefore an Added row in Col and does not depend on the Row entry it came from.
                ct.ImportRow(row);
            }

            // rct gathers the captions for every grouping in this template, written out grouping
            // by grouping in ParentId order.
            var rct = template.Tables["RowCaption"];
            // ParentId 1 is the ungrouped (flat) view, so it carries the full detail caption set.
            // The Checked flag decides which captions show by default.
            rct.Rows.Add(new object[] { 1, "Наименование терминала", "TerminalName", true, "", "" });
            // The whole address is offered but unchecked. The five ExtraInfo captions that follow
            // split the address into parts and are unchecked too.
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            // Several captions share Code "ExtraInfo" and differ only in Mask (customXml.city,
            // .region, ...). Code alone is therefore not unique within a parent; Code plus Mask
            // is.
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            // Type "Num" marks captions treated as numeric, unlike the empty-type text captions.
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            // EuroID has no Type, so unlike TerminalID just above it, it is not marked numeric.
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            // The start and completion times are shown raw, with an empty Mask. The date groupings
            // further down carry a format in Mask instead.
            rct.Rows.Add(new object[] { 1, "Время начала", "InitializeDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Время проведения", "PaymentDateTimeReal", true, "", "" });
            // Both session numbers are offered but start unchecked in the flat view.
            rct.Rows.Add(new object[] { 1, "Сессия 1", "InitialSessionNumber", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сессия 2", "SessionNumber", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Платежная система", "PaySystem", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Имя оператора", "NormenoOperatorName", true, "", "" });
            // The operator number is numeric but unchecked, while the operator name just above is
            // checked by default.
            rct.Rows.Add(new object[] { 1, "Номер оператора", "NormenoOperatorID", false, "", "Num" });
            // Params is rendered through the "customPreprocParams" mask; the payments template
            // uses "customMonitoringParams" for the same code.
            rct.Rows.Add(new object[] { 1, "Номер/Счет", "Params", true, "customPreprocParams", "" });
            rct.Rows.Add(new object[] { 1, "Статус", "MStatus", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Код ошибки", "ErrorCode", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Текст ошибки", "ErrorMessage", false, "", "" });
            // Subdealer number and name both start unchecked in the flat view. Grouping 8 below
            // checks the name.
            rct.Rows.Add(new object[] { 1, "Номер субдилера", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Субдилер", "SubdealerName", false, "", "" });

            // Grouping 2 (Точки) repeats the terminal identity captions of the flat view with the
            // same Checked defaults, and stops after EuroID.
            rct.Rows.Add(new object[] { 2, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });

            // Grouping 3 offers only the status column it groups on.
            rct.Rows.Add(new object[] { 3, "Статус", "MStatus", true, "", "" });

            // The operator grouping adds GateID, which the flat view of this template does not
            // offer.
            rct.Rows.Add(new object[] { 4, "Имя оператора", "NormenoOperatorName", true, "", "" });
            rct.Rows.Add(new object[] { 4, "Номер оператора", "NormenoOperatorID", false, "", "Num" });
            rct.Rows.Add(new object[] { 4, "Платежная система", "PaySystem", true, "", "" });
            rct.Rows.Add(new object[] { 4, "Номер шлюза", "GateID", false, "", "" });

            // Each date grouping has one caption whose Mask equals the KeyMask of its Row entry.
            // For example, grouping 6 uses dd.MM.yy in both places.
            rct.Rows.Add(new object[] { 5, "Часы", "PaymentDateTime", true, "HH, dd.MM", "" });
            rct.Rows.Add(new object[] { 6, "Дни", "PaymentDateTime", true, "dd.MM.yy", "" });
            rct.Rows.Add(new object[] { 7, "Месяцы", "PaymentDateTime", true, "MM.yy", "" });

            // Under grouping 8 the number stays unchecked and the name is checked, unlike the flat
            // view, where both start unchecked.
            rct.Rows.Add(new object[] { 8, "Номер субдилера", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 8, "Субдилер", "SubdealerName", true, "", "" });

            rct.Rows.Add(new object[] { 9, "Платежная система", "PaySystem", true, "", "" });

            rct.Rows.Add(new object[] { 10, "Комиссия", "ComissionType", true, "", "" });

            // The caption Code, ErrorCode, matches the Code of grouping 15 exactly.
            rct.Rows.Add(new object[] { 15, "Ошибка", "ErrorCode", true, "", "" });

            // In this template ParentId 1 owns 22 captions and the other groupings own 22 more.
            // The loop therefore copies 22 of the 44 caption rows into ColCaption.
            var cct = template.Tables["ColCaption"];
            // Captions of the ungrouped view (ParentId 1) are left out of the column captions,
            // because column grouping only needs captions of real groupings. The (int) cast
            // requires every caption row to have an integer ParentId; DBNull here throws
            // InvalidCastException.
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            // ft is the Condition table. Each filter row sets only Name and Code, and
            // VisibleValue, Value and Type are empty strings. VisibleValue.ToString() therefore
            // gives "", and only an option whose text is empty could start checked.
            var ft = template.Tables["Condition"];
            // Condition codes must match a case in CreateConditionTable or a dedicated helper. An
            // unknown code reaching CreateConditionTable throws NotImplementedException.
            ft.Rows.Add(new object[] { "Статус", "CriteriaID", "", "", "" });
            // CalcFields has a single option, so the only Value it can store is "0".
            ft.Rows.Add(new object[] { "Расчитывать", "CalcFields", "", "", "" });
            // ComissionType lists "with" before "without" in CreateConditionTable, so "with"
            // stores "0" and "without" stores "1".
            ft.Rows.Add(new object[] { "Комиссия платежей", "ComissionType", "", "", "" });

            // ctt is the Field table of totals. In this template four totals start checked and
            // Reward starts unchecked.
            var ctt = template.Tables["Field"];
            // Count and commission use codes v1 and v2 with Virtual set; the money totals point at
            // real columns and use the "N" number format.
            ctt.Rows.Add(new object[] { "Количество", "v1", true, "", true });
            ctt.Rows.Add(new object[] { "Зачислено, руб.", "Amount", true, "N", false });
            ctt.Rows.Add(new object[] { "Оплачено, руб.", "AmountAll", true, "N", false });
            // The commission total is virtual (v2) but still carries the "N" format. The count v1
            // above has an empty Mask.
            ctt.Rows.Add(new object[] { "Комиссия, руб.", "v2", true, "N", true });
            // Reward as a total appears only in this template among the builders here, and it
            // starts unchecked.
            ctt.Rows.Add(new object[] { "Вознаграждение по ТП, руб.", "Reward", false, "N", false });

            // Param and Sort are still empty when the DataSet is returned. They are filled only
            // through AppendParam and AppendSort.
            return template;
        }

        /// <summary>
        /// Payments template. Hour, day and month groupings key on InitializeDateTime, while
        /// preprocessing keys on PaymentDateTime.
        /// </summary>
        public static DataSet CreatePayments()
        {
            // This starts from its own empty schema, like CreatePredproc, so nothing carries over
            // between the two templates.
            var template = CreateTemplate();
            // The Section Id is ReportType.Payments. The name is a literal here, not the resource
            // string that Sections() lists for this type.
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Payments, "Платежи" });

            // There are eight groupings with Ids 1 to 8 and no gaps. Unlike preprocessing, there
            // is no payment-system, commission or error grouping.
            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            rt.Rows.Add(new object[] { 3, "Статус", "MStatus", "" });
            // Operators key on OperatorID here, and the captions below use the matching
            // OperatorName/OperatorID pair.
            rt.Rows.Add(new object[] { 4, "Операторы", "OperatorID", "" });
            // Hour bucket: payments initialized at 09:40 and 09:59 on the same day share one key,
            // while 10:00 starts the next bucket.
            rt.Rows.Add(new object[] { 5, "Часы", "InitializeDateTime", "HH, dd.MM" });
            rt.Rows.Add(new object[] { 6, "Дни", "InitializeDateTime", "dd.MM.yy" });
            rt.Rows.Add(new object[] { 7, "Месяцы", "InitializeDateTime", "MM.yy" });
            rt.Rows.Add(new object[] { 8, "Субдилер", "SubdealerID", "" });

            var ct = template.Tables["Col"];
            // Col mirrors all eight groupings, so column grouping offers exactly the row choices.
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            // These are the flat captions of the payments template, all under ParentId 1.
            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Время начала", "InitializeDateTime", true, "", "" });
            // PaymentDateTime is a plain caption here, while the preprocessing template shows
            // PaymentDateTimeReal in this place.
            rct.Rows.Add(new object[] { 1, "Время проведения", "PaymentDateTime", true, "", "" });
            // ServerDateTime appears in the payments flat view but not in the preprocessing one.
            rct.Rows.Add(new object[] { 1, "Время на сервере", "ServerDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Сессия 1", "InitialSessionNumber", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сессия 2", "SessionNumber", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Имя оператора", "OperatorName", true, "", "" });
            // OperatorID has no "Num" type here, unlike NormenoOperatorID in the preprocessing
            // template.
            rct.Rows.Add(new object[] { 1, "Номер оператора", "OperatorID", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер/Счет", "Params", true, "customMonitoringParams", "" });
            rct.Rows.Add(new object[] { 1, "Статус", "MStatus", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Код ошибки", "ErrorCode", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Текст ошибки", "ErrorMessage", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер субдилера", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Субдилер", "SubdealerName", false, "", "" });

            // Grouping 2 repeats the nine terminal identity captions with the same defaults as the
            // flat view.
            rct.Rows.Add(new object[] { 2, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });

            rct.Rows.Add(new object[] { 3, "Статус", "MStatus", true, "", "" });

            // The operator grouping has only the name and number captions, without the GateID that
            // preprocessing adds.
            rct.Rows.Add(new object[] { 4, "Имя оператора", "OperatorName", true, "", "" });
            rct.Rows.Add(new object[] { 4, "Номер оператора", "OperatorID", false, "", "" });

            // The date captions key on InitializeDateTime, the same column as the Row entries 5 to
            // 7.
            rct.Rows.Add(new object[] { 5, "Часы", "InitializeDateTime", true, "HH, dd.MM", "" });
            rct.Rows.Add(new object[] { 6, "Дни", "InitializeDateTime", true, "dd.MM.yy", "" });
            rct.Rows.Add(new object[] { 7, "Месяцы", "InitializeDateTime", true, "MM.yy", "" });

            // The subdealer number is captioned just "Номер" and starts unchecked, while the name
            // next to it is checked.
            rct.Rows.Add(new object[] { 8, "Номер", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 8, "Субдилер", "SubdealerName", true, "", "" });

            // The flat view here holds 22 captions and the other groupings 17. The loop copies
            // those 17 into ColCaption.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            var ft = template.Tables["Condition"];
            // The status filter is the same CriteriaID code as in preprocessing, so its list comes
            // from StatusTable as well.
            ft.Rows.Add(new object[] { "Статус", "CriteriaID", "", "", "" });
            // PaymentTimeType decides which time the selection is made by; its choices come from
            // CreateConditionTable.
            ft.Rows.Add(new object[] { "Производить выборку", "PaymentTimeType", "", "", "" });

            // These are the same totals as preprocessing minus Reward, and all four start checked.
            var ctt = template.Tables["Field"];
            ctt.Rows.Add(new object[] { "Количество", "v1", true, "", true });
            ctt.Rows.Add(new object[] { "Зачислено, руб.", "Amount", true, "N", false });
            ctt.Rows.Add(new object[] { "Оплачено, руб.", "AmountAll", true, "N", false });
            ctt.Rows.Add(new object[] { "Комиссия, руб.", "v2", true, "N", true });

            // Param and Sort are again left empty for the caller.
            return template;
        }

        /// <summary>
        /// Cash-collection template. Grouping Ids skip 3 and 4; captions refer to the Ids actually
        /// present (1, 2, 5–8).
        /// </summary>
        public static DataSet CreateIncass()
        {
            // This builds the cash-collection template from a fresh schema.
            var template = CreateTemplate();
            // The Section row uses ReportType.Incassations with a literal name.
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Incassations, "Инкассации" });

            // The hour, day and month groupings keep Ids 5, 6 and 7, the same Ids those periods
            // have in the payments template.
            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            // The periods key on EventDateTime, which is also the flat caption for the collection
            // date.
            rt.Rows.Add(new object[] { 5, "Часы", "EventDateTime", "HH, dd.MM" });
            rt.Rows.Add(new object[] { 6, "Дни", "EventDateTime", "dd.MM.yy" });
            rt.Rows.Add(new object[] { 7, "Месяцы", "EventDateTime", "MM.yy" });
            rt.Rows.Add(new object[] { 8, "Субдилер", "SubdealerID", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            // These are the flat captions for collections, starting with terminal identity.
            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            // The collection time is shown together with ServerDateTime and IncassBeginDate, and
            // all three start checked.
            rct.Rows.Add(new object[] { 1, "Дата инкассации", "EventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Время сервера", "ServerDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Пред. инкассация", "IncassBeginDate", true, "", "" });
            // The flat view spells this SubdealerID, while the grouping 8 captions below spell it
            // SubdealerId.
            rct.Rows.Add(new object[] { 1, "Номер субдилера", "SubdealerID", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Субдилер", "SubdealerName", true, "", "" });
            // Rendered through a row-specific mask set up elsewhere.
            rct.Rows.Add(new object[] { 1, "Купюры", "NoteData", true, "", "" });
            // This caption has Mask "N" but no Type, so it carries a number format without being
            // marked "Num".
            rct.Rows.Add(new object[] { 1, "Сумма записей ФП", "FiscalMemoryAmount", true, "N", "" });

            rct.Rows.Add(new object[] { 2, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });

            // The date captions reuse the KeyMask formats of Rows 5 to 7 on EventDateTime.
            rct.Rows.Add(new object[] { 5, "Часы", "EventDateTime", true, "HH, dd.MM", "" });
            rct.Rows.Add(new object[] { 6, "Дни", "EventDateTime", true, "dd.MM.yy", "" });
            rct.Rows.Add(new object[] { 7, "Месяцы", "EventDateTime", true, "MM.yy", "" });

            // The subdealer grouping labels its two captions "Номер" and "Имя". Only the name is
            // checked.
            rct.Rows.Add(new object[] { 8, "Номер", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 8, "Имя", "SubdealerName", true, "", "" });

            // The flat view holds 16 captions and groupings 2 and 5 to 8 hold 14. Those 14 are
            // copied into ColCaption.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            var ft = template.Tables["Condition"];
            // TimeType is the only filter here. In CreateConditionTable the collection-time option
            // stores "0" and the server-time option stores "1".
            ft.Rows.Add(new object[] { "Производить выборку", "TimeType", "", "", "" });

            // There is no count or commission total here. All three totals point at real columns
            // with Virtual false.
            var ctt = template.Tables["Field"];
            // Amount here sits beside two monitoring sums, so one row can show the banknote total
            // next to the payment totals.
            ctt.Rows.Add(new object[] { "Сумма купюрника", "Amount", true, "N", false });
            ctt.Rows.Add(new object[] { "Сумма проведенных платежей", "MonitoringAmount", true, "N", false });
            ctt.Rows.Add(new object[] { "Сумма всех платежей", "FullMonitoringAmount", true, "N", false });

            return template;
        }

        /// <summary>
        /// Terminal statistics template. Here Ids 3–6 run from coarse to fine (month, day, hour,
        /// "HH:mm"), the reverse of the other templates, so ParentId values mean different periods
        /// than in them.
        /// </summary>
        public static DataSet CreateStatistics()
        {
            // This builds the terminal statistics template from a fresh schema.
            var template = CreateTemplate();
            // The Section row uses ReportType.Statistics with a literal name.
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Statistics, "Статистика по терминалам" });

            // There are six groupings, Ids 1 to 6, all periods except 1 and 2.
            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            rt.Rows.Add(new object[] { 3, "Месяцы", "EventDateTime", "MM.yy" });
            rt.Rows.Add(new object[] { 4, "Дни", "EventDateTime", "dd.MM.yy" });
            rt.Rows.Add(new object[] { 5, "Часы", "EventDateTime", "HH, dd.MM" });
            // The format keeps minutes ("HH:mm"), so 10:12 and 10:17 give different keys unless
            // the data is already rounded before grouping.
            rt.Rows.Add(new object[] { 6, "Десятки минут", "EventDateTime", "HH:mm, dd.MM" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            // The flat captions use Name for the terminal name, not TerminalName as in most other
            // templates.
            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Наименование терминала", "Name", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "Дата", "EventDateTime", true, "", "" });

            // The captions from here to HeartBeats are per-event columns (printer, validator,
            // watchdog, reboot, other device, accepted and completed payments, heartbeats), all
            // checked.
            rct.Rows.Add(new object[] { 1, "Принтер", "Printer", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Валидатор", "Validator", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Сторожевик", "Dog", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Перезагрузка", "Reboot", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Другие устройства", "UnknownDevice", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Платеж принят", "InsertPayment", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Платеж проведен", "ProceedPayment", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Отклик", "HeartBeats", true, "", "" });

            // Grouping 2 shows only the terminal name and number.
            rct.Rows.Add(new object[] { 2, "Наименование терминала", "Name", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });

            // ParentId 3 means months in this template. In the payments template, ParentId 3 is
            // the status grouping.
            rct.Rows.Add(new object[] { 3, "Месяцы", "EventDateTime", true, "MM.yy", "" });
            rct.Rows.Add(new object[] { 4, "Дни", "EventDateTime", true, "dd.MM.yy", "" });
            rct.Rows.Add(new object[] { 5, "Часы", "EventDateTime", true, "HH, dd.MM", "" });
            rct.Rows.Add(new object[] { 6, "Десятки минут", "EventDateTime", true, "HH:mm, dd.MM", "" });

            // The flat view holds 11 captions and the groupings 6, so ColCaption gets 6 rows.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            // No Condition rows are added, so this template offers no filter.
            var ctt = template.Tables["Field"];
            // The only total, unchecked by default.
            ctt.Rows.Add(new object[] { "КПД", "Weight", false, "", false });

            // Only Section, Row, Col, the caption tables and one Field row are filled.
            return template;
        }

        /// <summary>
        /// Flat-only template: with just grouping 1, ColCaption ends up empty.
        /// </summary>
        public static DataSet CreateSubdealers()
        {
            // This builds the subdealers template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Subdealers, "Субдилеры" });

            var rt = template.Tables["Row"];
            // There is only the flat view, and Col receives a copy of it. Column grouping
            // therefore also offers only "(без группировки)".
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // These flat captions describe the subdealer and a balance change, all checked.
            rct.Rows.Add(new object[] { 1, "Название субдилера", "SubdealerName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Дата", "EventDateTime", true, "", "" });
            // The money captions carry Mask "N" and Type "Num", the pair the flat-only templates
            // use for amounts.
            rct.Rows.Add(new object[] { 1, "Изменение баланса, руб.", "AddAmount", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Баланс после операции", "Balance", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Лимит средств", "Limit", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Схема комиссий", "SubdealerComissionName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Учетная запись", "Login", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Описание", "Description", true, "", "" });

            // All eight captions have ParentId 1, so this loop runs eight times and imports
            // nothing.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }
            // There are no Condition or Field rows, so nothing can be filtered or totalled.
            return template;
        }

        /// <summary>
        /// Flat-only daily-turnover template; ColCaption ends up empty as well.
        /// </summary>
        public static DataSet CreateSubReward()
        {
            // This builds the daily-turnover template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Subrewards, "Суточные обороты" });

            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Название субдилера", "SubdealerName", true, "", "" });
            // The previous date and the calculation date are two separate captions shown side by
            // side.
            rct.Rows.Add(new object[] { 1, "Предыдущая дата", "PrevEventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Дата расчета", "EventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Оборот", "Amount", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Комиссия", "Reward", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Схема комиссий", "SubdealerComissionName", true, "", "" });
            // The Calc* captions pair values with their recalculated counterparts: date, turnover,
            // commission and commission scheme, each after its original.
            rct.Rows.Add(new object[] { 1, "Дата пересчета", "CalcEventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Пересчитанный оборот", "CalcAmount", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Пересчитанная комиссия", "CalcReward", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Схема комиссий при пересчете", "CalcSubdealerComissionName", true, "", "" });

            // All ten captions sit under ParentId 1, so ColCaption stays empty.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }
            // There are no filters or totals, as in the subdealers template.
            return template;
        }

        /// <summary>
        /// Terminal state template. Groupings 3–8 key on device message and error texts, so rows
        /// group by the exact text values.
        /// </summary>
        public static DataSet CreateTerminals()
        {
            // This builds the terminal state template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Terminals, "Терминалы" });

            // There are nine groupings. Beyond the flat view and Точки, they key on device texts
            // and the software version.
            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            // Ids 3 to 8 follow the device order printer, validator and watchdog, each as a name
            // grouping and then an error-description grouping.
            rt.Rows.Add(new object[] { 3, "Принтер: Название", "PrinterMessage", "" });
            rt.Rows.Add(new object[] { 4, "Принтер: Описание ошибки", "PrinterErrorDescription", "" });
            rt.Rows.Add(new object[] { 5, "Купюроприемник: Название", "ValidatorMessage", "" });
            rt.Rows.Add(new object[] { 6, "Купюроприемник: Описание ошибки", "ValidatorErrorDescription", "" });
            rt.Rows.Add(new object[] { 7, "Сторожевой таймер: Название", "DogMessage", "" });
            rt.Rows.Add(new object[] { 8, "Сторожевой таймер: Описание ошибки", "DogErrorDescription", "" });
            // Version grouping gathers terminals with an identical SoftVersion text.
            rt.Rows.Add(new object[] { 9, "Версия ПО", "SoftVersion", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // SubdealerName carries Type "Num" here although it is a name. Sorting or formatting
            // keyed on Type treats it as a number.
            rct.Rows.Add(new object[] { 1, "Код субдилера", "SubdealerID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "Субдилер", "SubdealerName", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            // The terminal memo is offered but unchecked.
            rct.Rows.Add(new object[] { 1, "Комментарий", "TerminalMemo", false, "", "" });
            // These are three activity times: last connection, last payment and last completed
            // payment, all checked.
            rct.Rows.Add(new object[] { 1, "Отклик", "LastConnectTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Платеж", "LastPaymentTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Прошел", "LastPaymentCompleteTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Версия ПО", "SoftVersion", true, "", "" });
            // The EKLZ type is checked by default along with the software version.
            rct.Rows.Add(new object[] { 1, "Тип ЭКЛЗ", "EklzType", true, "", "" });
            // Device details start unchecked from here on. Each device has name, error time, error
            // code and error description captions.
            rct.Rows.Add(new object[] { 1, "Принтер: Название", "PrinterMessage", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Принтер: Время ошибки", "PrinterErrorDateTime", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Принтер: Код ошибки", "PrinterErrorCode", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Принтер: Описание ошибки", "PrinterErrorDescription", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Купюроприемник", "ValidatorMessage", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Купюроприемник: Время ошибки", "ValidatorErrorDateTime", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Купюроприемник: Код ошибки", "ValidatorErrorCode", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Купюроприемник: Описание ошибки", "ValidatorErrorDescription", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сторожевой таймер", "DogMessage", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сторожевой таймер: Время ошибки", "DogErrorDateTime", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сторожевой таймер: Код ошибки", "DogErrorCode", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сторожевой таймер: Описание ошибки", "DogErrorDescription", false, "", "" });
            // Only the "other device" block adds a type caption, OtherDeviceType.
            rct.Rows.Add(new object[] { 1, "Другое устр-во: Тип", "OtherDeviceType", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Другое устр-во: Название", "OtherMessage", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Другое устр-во: Время ошибки", "OtherErrorDateTime", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Другое устр-во: Код ошибки", "OtherErrorCode", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Другое устр-во: Описание ошибки", "OtherErrorDescription", false, "", "" });

            // Grouping 2 here leads with the subdealer id and name, carrying the same "Num" types
            // as the flat view.
            rct.Rows.Add(new object[] { 2, "Код субдилера", "SubdealerID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "Субдилер", "SubdealerName", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });

            // Groupings 3 to 9 each get exactly one caption: the column they group on, checked.
            rct.Rows.Add(new object[] { 3, "Принтер: Название", "PrinterMessage", true, "", "" });

            rct.Rows.Add(new object[] { 4, "Принтер: Описание ошибки", "PrinterErrorDescription", true, "", "" });

            rct.Rows.Add(new object[] { 5, "Купюроприемник: Название", "ValidatorMessage", true, "", "" });

            rct.Rows.Add(new object[] { 6, "Купюроприемник: Описание ошибки", "ValidatorErrorDescription", true, "", "" });

            rct.Rows.Add(new object[] { 7, "Сторожевой таймер: Название", "DogMessage", true, "", "" });

            rct.Rows.Add(new object[] { 8, "Сторожевой таймер: Описание ошибки", "DogErrorDescription", true, "", "" });

            rct.Rows.Add(new object[] { 9, "Версия ПО", "SoftVersion", true, "", "" });

            // The flat view holds 34 captions and the groupings 18, so ColCaption gets 18 rows.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            // This is the only filter of the terminals template.
            var ft = template.Tables["Condition"];
            // ShowErrorDevices offers a single option, from CreateConditionTable.
            ft.Rows.Add(new object[] { "Показывать", "ShowErrorDevices", "", "", "" });

            // Field holds five totals. Only the count is virtual.
            var ctt = template.Tables["Field"];
            // Count is offered but unchecked by default in this template.
            ctt.Rows.Add(new object[] { "Количество", "v1", false, "", true });
            // The note/payment count has no Mask, while amount and traffic use "N".
            ctt.Rows.Add(new object[] { "Количество купюр/платежей", "TerminalNotes", true, "", false });
            ctt.Rows.Add(new object[] { "Сумма", "TerminalAmount", true, "N", false });
            ctt.Rows.Add(new object[] { "Траффик вх., Кб", "Traffic", true, "N", false });
            ctt.Rows.Add(new object[] { "Траффик исх., Кб", "TrafficOut", true, "N", false });

            return template;
        }

        /// <summary>
        /// Command template. The grouping KeyMask values (customCommandType/customCommandStatus)
        /// carry the display mapping for those groupings, while other templates use KeyMask only
        /// for date formats.
        /// </summary>
        public static DataSet CreateCommands()
        {
            // This builds the commands template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Commands, "Команды" });

            // There are five groupings: flat, terminal, command type, command status and user.
            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            // The flat and grouping captions for Type and Status carry the same custom names in
            // Mask, so the key and the caption use one mapping name.
            rt.Rows.Add(new object[] { 3, "Тип команды", "Type", "customCommandType" });
            rt.Rows.Add(new object[] { 4, "Статус команды", "Status", "customCommandStatus" });
            // The user grouping keys on Login with an empty KeyMask.
            rt.Rows.Add(new object[] { 5, "Пользователь", "Login", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // The flat captions lead with the terminal number, marked "Num".
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            // The creation time is checked, while the update time (CompleteDateTime) further down
            // is unchecked.
            rct.Rows.Add(new object[] { 1, "Время создания", "InitializeDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Тип команды", "Type", true, "customCommandType", "" });
            rct.Rows.Add(new object[] { 1, "Статус команды", "Status", true, "customCommandStatus", "" });
            rct.Rows.Add(new object[] { 1, "Пользователь", "Login", true, "", "" });
            // The command identifier is a plain caption with no Type.
            rct.Rows.Add(new object[] { 1, "Идентификатор", "CommandID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Время обновления", "CompleteDateTime", false, "", "" });
            // Data appears only as a caption, with its own mask customCommandData. No grouping
            // keys on it.
            rct.Rows.Add(new object[] { 1, "Данные", "Data", true, "customCommandData", "" });

            // Grouping 2 repeats the terminal identity captions without the command fields.
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });

            // Groupings 3 to 5 each have one caption, the column they group on.
            rct.Rows.Add(new object[] { 3, "Тип команды", "Type", true, "customCommandType", "" });
            rct.Rows.Add(new object[] { 4, "Статус команды", "Status", true, "customCommandStatus", "" });
            rct.Rows.Add(new object[] { 5, "Пользователь", "Login", true, "", "" });

            // The flat view holds 16 captions and the groupings 12, so 12 rows reach ColCaption.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            var ft = template.Tables["Condition"];
            // These codes are not handled by CreateConditionTable; their lists come from
            // CommandTypeTable and CommandStatusTable.
            ft.Rows.Add(new object[] { "Тип команды", "CommandType", "", "", "" });
            // The status pick-list comes from CommandStatusTable, whose Value is the integer
            // status as text.
            ft.Rows.Add(new object[] { "Статус команды", "CommandStatus", "", "", "" });

            var ctt = template.Tables["Field"];
            // The only total is the count, and it starts unchecked.
            ctt.Rows.Add(new object[] { "Количество", "v1", false, "", true });

            return template;
        }

        /// <summary>
        /// Config-differences template: flat only, with no conditions and no totals.
        /// </summary>
        public static DataSet CreateConfigDifferencies()
        {
            // This builds the config-differences template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.ConfigDiff, "Расхождения в конфигах" });

            var rt = template.Tables["Row"];
            // There is only the flat grouping, and Col copies it below.
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            // Profile name comes first, then matched/mismatched pairs for config, operators, menu
            // and receipts. Operators and receipts each add a total-difference caption.
            rct.Rows.Add(new object[] { 1, "Название профиля", "ProfileName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Конфиг: Совпало", "ConfigCoincidence", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Конфиг: НЕ совпало", "ConfigDifference", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Операторы: Совпало", "OperatorsTotalGood", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Операторы: НЕ совпало", "OperatorsTotalBad", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Операторы: Всего расхождений", "OperatorsDifference", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Меню: Совпало", "MenuCoincidence", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Меню: НЕ совпало", "MenuDifference", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Чеки: Совпало", "ReceiptsTotalGood", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Чеки: НЕ совпало", "ReceiptsTotalBad", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Чеки: Всего расхождений", "ReceiptsDifference", true, "", "" });

            // All 20 captions have ParentId 1, so ColCaption stays empty.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            // There are no Condition or Field rows.
            return template;
        }

        /// <summary>
        /// Reconciliation template. PP and PS suffixes pair a processing value with its
        /// payment-system counterpart in one row.
        /// </summary>
        public static DataSet CreateSettlement()
        {
            // This builds the reconciliation template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Settlement, "Сверка с ПС" });

            // There are eight groupings, and the period Ids differ from the other templates.
            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            // SettleResult is offered both as grouping 3 and as a filter below.
            rt.Rows.Add(new object[] { 3, "Результат сверки", "SettleResult", "" });
            // "ProbablyEmpty" as KeyMask/Mask marks values that may be missing on one side of the
            // reconciliation; it is not a date format.
            rt.Rows.Add(new object[] { 4, "Операторы", "NormenoOperatorID", "ProbablyEmpty" });
            // The payment system takes Id 5, so hours, days and months become 6, 7 and 8 here, one
            // higher than in the preprocessing and payments templates.
            rt.Rows.Add(new object[] { 5, "Платежная система", "PaySystem", "" });
            rt.Rows.Add(new object[] { 6, "Часы", "PaymentDateTime", "HH, dd.MM" });
            rt.Rows.Add(new object[] { 7, "Дни", "PaymentDateTime", "dd.MM.yy" });
            rt.Rows.Add(new object[] { 8, "Месяцы", "PaymentDateTime", "MM.yy" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            // The flat view pairs processing values with their payment-system counterparts.
            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Сессия 1", "InitialSessionNumber", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Сессия 2", "SessionNumber", false, "", "" });
            // Both the PP and PS times carry ProbablyEmpty as their Mask.
            rct.Rows.Add(new object[] { 1, "Время", "PaymentDateTimePP", true, "ProbablyEmpty", "" });
            rct.Rows.Add(new object[] { 1, "Время ПС", "PaymentDateTimePS", true, "ProbablyEmpty", "" });
            // The operator name pair has no mask, unlike the operator number pair below.
            rct.Rows.Add(new object[] { 1, "Имя оператора", "NormenoOperatorNamePP", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Имя оператора ПС", "NormenoOperatorNamePS", true, "", "" });
            // Each operator number caption carries both "Num" and ProbablyEmpty, and both start
            // unchecked.
            rct.Rows.Add(new object[] { 1, "Номер оператора", "NormenoOperatorIDPP", false, "ProbablyEmpty", "Num" });
            rct.Rows.Add(new object[] { 1, "Номер оператора ПС", "NormenoOperatorIDPS", false, "ProbablyEmpty", "Num" });
            // Params has no mask here, unlike the customPreprocParams mask in the preprocessing
            // template.
            rct.Rows.Add(new object[] { 1, "Номер/Счет", "Params", true, "", ""});
            rct.Rows.Add(new object[] { 1, "Номер/Счет ПС", "ParamsPS", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Результат сверки", "SettleResult", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Платежная система", "PaySystem", true, "", "" });

            // Grouping 2 puts TerminalID first and has none of the PP/PS pairs.
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });

            rct.Rows.Add(new object[] { 3, "Результат сверки", "SettleResult", true, "", "" });

            // The grouping 4 captions use the plain NormenoOperatorName/ID without suffixes,
            // matching the grouping Code rather than the flat PP/PS captions.
            rct.Rows.Add(new object[] { 4, "Имя оператора", "NormenoOperatorName", true, "", "" });
            rct.Rows.Add(new object[] { 4, "Номер оператора", "NormenoOperatorID", false, "ProbablyEmpty", "Num" });

            rct.Rows.Add(new object[] { 5, "Платежная система", "PaySystem", true, "", "" });

            // The date captions reuse the KeyMask formats of groupings 6 to 8.
            rct.Rows.Add(new object[] { 6, "Часы", "PaymentDateTime", true, "HH, dd.MM", "" });
            rct.Rows.Add(new object[] { 7, "Дни", "PaymentDateTime", true, "dd.MM.yy", "" });
            rct.Rows.Add(new object[] { 8, "Месяцы", "PaymentDateTime", true, "MM.yy", "" });

            // The flat view holds 21 captions and the groupings 16, so 16 rows reach ColCaption.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            var ft = template.Tables["Condition"];
            // In CreateConditionTable, SettleResult offers four options stored as "0" to "3":
            // equal, not equal, absent in processing, and absent in the payment system.
            ft.Rows.Add(new object[] { "Результат сверки", "SettleResult", "", "", "" });
            // The status filter uses StatusTable, as in the preprocessing and payments templates.
            ft.Rows.Add(new object[] { "Статус", "CriteriaID", "", "", "" });
            // UnknownPayments offers a single option, from CreateConditionTable.
            ft.Rows.Add(new object[] { "Выбирать", "UnknownPayments", "", "", "" });

            var ctt = template.Tables["Field"];
            // The count is offered but starts unchecked.
            ctt.Rows.Add(new object[] { "Количество", "v1", false, "", true });
            // Amount and AmountPS are the two sides of the reconciliation. Both are checked and
            // use "N".
            ctt.Rows.Add(new object[] { "Зачислено", "Amount", true, "N", false });
            ctt.Rows.Add(new object[] { "Зачислено в ПС", "AmountPS", true, "N", false });

            return template;
        }

        /// <summary>
        /// Re-posting template, flat only. Only AmountAll is summed by default; the other totals
        /// start unchecked.
        /// </summary>
        public static DataSet CreateResurrect()
        {
            // This builds the re-posting template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Resurrect, "Перепроводки" });

            var rt = template.Tables["Row"];
            // There is only the flat grouping, copied into Col below.
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // TerminalID carries no "Num" type here, unlike in the other templates.
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            // Terminal name, address and memo use the codes Name, Address and Memo, and all three
            // start unchecked.
            rct.Rows.Add(new object[] { 1, "Название терминала", "Name", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "Address", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Комментарий", "Memo", false, "", "" });
            // The user who did the re-posting is checked by default.
            rct.Rows.Add(new object[] { 1, "Пользователь", "Login", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Сессия", "InitialSessionNumber", false, "", "" });
            // The payment time and the re-posting time are both checked.
            rct.Rows.Add(new object[] { 1, "Время платежа", "InitializeDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Время перепроводки", "CompleteDateTime", true, "", "" });
            // The original and new operator and account follow as two pairs, all checked.
            rct.Rows.Add(new object[] { 1, "Ориг. оператор", "OrigOperator", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Ориг. номер/счет", "OrigData", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Новый оператор", "NewOperator", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Новый номер/счет", "NewData", true, "", "" });

            // All 13 captions have ParentId 1, so nothing is imported.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }
            var ctt = template.Tables["Field"];
            ctt.Rows.Add(new object[] { "Количество", "v1", false, "", true });
            // Amount and the v2 commission are offered but start unchecked.
            ctt.Rows.Add(new object[] { "Зачислено", "Amount", false, "N", false });
            ctt.Rows.Add(new object[] { "Оплачено", "AmountAll", true, "N", false });
            ctt.Rows.Add(new object[] { "Комиссия", "v2", false, "N", true });
            return template;
        }

        /// <summary>
        /// Event-log template. ActionID and ObjectID are shown through custom masks; ObjectIDTable
        /// supplies the object pick-list.
        /// </summary>
        public static DataSet CreateEvents()
        {
            // This builds the event-log template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Events, "Журнал событий" });

            var rt = template.Tables["Row"];
            // There is only the flat grouping, copied into Col below.
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // The event time and user come first, both checked.
            rct.Rows.Add(new object[] { 1, "Время события", "EventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Пользователь", "Login", true, "", "" });
            // Action and object are rendered through the customActionID and customObjectID masks.
            rct.Rows.Add(new object[] { 1, "Действие", "ActionID", true, "customActionID", "" });
            rct.Rows.Add(new object[] { 1, "Объект действия", "ObjectID", true, "customObjectID", "" });
            // ID and Name identify the object the event acted on.
            rct.Rows.Add(new object[] { 1, "ID объекта", "ID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Имя объекта", "Name", true, "", "" });
            // Field, OldValue and NewValue give the changed property with its value before and
            // after.
            rct.Rows.Add(new object[] { 1, "Свойство", "Field", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Предыдущее значение", "OldValue", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Новое значение", "NewValue", true, "", "" });

            // All nine captions have ParentId 1, so ColCaption stays empty.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }
            // No Condition or Field rows are added here.
            return template;
        }

        /// <summary>
        /// Operator-profile template. Grouping Ids jump from 4 to 9; the captions below use the
        /// same Ids.
        /// </summary>
        public static DataSet CreateProfiles()
        {
            // This builds the operator-profile template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Profiles, "Профили операторов" });

            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });
            rt.Rows.Add(new object[] { 2, "Точки", "TerminalID", "" });
            // The operator grouping is Id 3 here, not 4 as in the preprocessing and payments
            // templates.
            rt.Rows.Add(new object[] { 3, "Операторы", "OperatorID", "" });
            rt.Rows.Add(new object[] { 4, "Субдилер", "SubdealerID", "" });
            // Ids 9 to 11 group on the receipt, error receipt and commission names.
            rt.Rows.Add(new object[] { 9, "Чек", "TicketName", "" });
            rt.Rows.Add(new object[] { 10, "Чек ошибки", "ErrorTicketName", "" });
            rt.Rows.Add(new object[] { 11, "Комиссия", "ComissionName", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // The profile name comes first and is checked.
            rct.Rows.Add(new object[] { 1, "Профиль", "ProfileName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер субдилера", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Субдилер", "SubdealerName", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            // Working hours is read from ExtraInfo like the address parts. It is checked by
            // default in the flat view but not under grouping 2.
            rct.Rows.Add(new object[] { 1, "Режим работы", "ExtraInfo", true, "customXml.workingtime", "" });
            rct.Rows.Add(new object[] { 1, "Имя оператора", "OperatorName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер оператора", "OperatorID", false, "", "Num" });
            rct.Rows.Add(new object[] { 1, "Чек", "TicketName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Чек ошибки", "ErrorTicketName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Комиссия", "ComissionName", true, "", "" });
            // The CyberID caption reads NormenoOperatorID, checked and without a Type. OperatorID
            // above it is the one marked "Num".
            rct.Rows.Add(new object[] { 1, "CyberID", "NormenoOperatorID", true, "", "" });
            // The minimum and maximum payment captions have no mask.
            rct.Rows.Add(new object[] { 1, "Мин. сумма", "MinPayment", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Макс. сумма", "MaxPayment", true, "", "" });

            // Grouping 2 starts with ProfileName before the terminal identity captions.
            rct.Rows.Add(new object[] { 2, "Профиль", "ProfileName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Наименование терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 2, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            rct.Rows.Add(new object[] { 2, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 2, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 2, "Режим работы", "ExtraInfo", false, "customXml.workingtime", "" });

            // The operator grouping shows the name checked and the number unchecked.
            rct.Rows.Add(new object[] { 3, "Имя оператора", "OperatorName", true, "", "" });
            rct.Rows.Add(new object[] { 3, "Номер оператора", "OperatorID", false, "", "Num" });

            rct.Rows.Add(new object[] { 4, "Номер субдилера", "SubdealerId", false, "", "" });
            rct.Rows.Add(new object[] { 4, "Субдилер", "SubdealerName", true, "", "" });

            // Groupings 9 to 11 each have one caption matching their Code.
            rct.Rows.Add(new object[] { 9, "Чек", "TicketName", true, "", "" });

            rct.Rows.Add(new object[] { 10, "Чек ошибки", "ErrorTicketName", true, "", "" });

            rct.Rows.Add(new object[] { 11, "Комиссия", "ComissionName", true, "", "" });

            // The flat view holds 21 captions and the groupings 18, so 18 rows reach ColCaption.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            var ctt = template.Tables["Field"];
            // The only total is the virtual operator count, and it starts unchecked.
            ctt.Rows.Add(new object[] { "Кол-во операторов", "v1", false, "", true });

            return template;
        }

        /// <summary>
        /// Flat-only terminal history template.
        /// </summary>
        public static DataSet CreateTerminalsHistory()
        {
            // This builds the terminal-history template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.TerminalsHistory, "История терминалов" });

            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // The event time comes first, followed by terminal identity.
            rct.Rows.Add(new object[] { 1, "Время", "EventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Название терминала", "TerminalName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес терминала", "TerminalAddress", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Город", "ExtraInfo", false, "customXml.city", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Округ", "ExtraInfo", false, "customXml.region", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Улица", "ExtraInfo", false, "customXml.street", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Дом", "ExtraInfo", false, "customXml.building", "" });
            rct.Rows.Add(new object[] { 1, "Адрес: Метро", "ExtraInfo", false, "customXml.metro", "" });
            // TerminalNotes has no mask while TerminalAmount uses "N". The terminals-work template
            // shows TerminalAmount without "N".
            rct.Rows.Add(new object[] { 1, "Количество купюр", "TerminalNotes", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Сумма в терминале", "TerminalAmount", true, "N", "" });

            // All 12 captions have ParentId 1, so ColCaption stays empty.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }
            return template;
        }

        /// <summary>
        /// Flat-only payment-system balances template.
        /// </summary>
        public static DataSet CreateBalances()
        {
            // This builds the payment-system balances template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Balances, "Балансы ПС" });

            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Время", "EventDateTime", true, "", "" });
            // The subdealer and profile numbers are "Num" but unchecked, while their names are
            // checked.
            rct.Rows.Add(new object[] { 1, "Номер субдилера", "SubdealerID", false, "", "Num" });
            rct.Rows.Add(new object[] { 1, "Название субдилера", "SubdealerName", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер профиля", "GateProfileID", false, "", "Num" });
            rct.Rows.Add(new object[] { 1, "Название профиля", "GateProfileName", true, "", "" });
            // The gateway caption has no mask or type.
            rct.Rows.Add(new object[] { 1, "Шлюз", "Gateway", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Баланс в ПС", "Balance", true, "N", "Num" });

            // All seven captions have ParentId 1, so nothing is imported.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            return template;
        }

        /// <summary>
        /// Flat-only summary with two numeric captions and no totals.
        /// </summary>
        public static DataSet CreateSummary()
        {
            // This builds the summary template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.Summary, "Итоговая сводка" });

            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            // The two amounts sit side by side: the sum accepted by terminals and the sum debited
            // in the payment system, both "N" and "Num".
            rct.Rows.Add(new object[] { 1, "Сумма, принятая терминалами", "TermSum", true, "N", "Num" });
            rct.Rows.Add(new object[] { 1, "Сумма, списанная в ПС", "Balance", true, "N", "Num" });

            // Both captions have ParentId 1, so ColCaption stays empty.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            return template;
        }

        /// <summary>
        /// Terminal-work template.
        /// </summary>
        public static DataSet CreateTerminalsWork()
        {
            // This builds the terminal-work template from a fresh schema.
            var template = CreateTemplate();
            template.Tables["Section"].Rows.Add(new object[] { ReportType.TerminalsWork, "Работа терминала" });

            var rt = template.Tables["Row"];
            rt.Rows.Add(new object[] { 1, "(без группировки)", "", "" });

            var ct = template.Tables["Col"];
            foreach (DataRow row in rt.Rows)
            {
                ct.ImportRow(row);
            }

            var rct = template.Tables["RowCaption"];
            rct.Rows.Add(new object[] { 1, "Дата", "EventDateTime", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Номер терминала", "TerminalID", true, "", "Num" });
            rct.Rows.Add(new object[] { 1, "EuroID", "EuroID", true, "", "" });
            // The heartbeat caption is checked, while its time is offered unchecked.
            rct.Rows.Add(new object[] { 1, "Отклик", "HeartBeat", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Время отклика", "HeartBeatTime", false, "", "" });
            rct.Rows.Add(new object[] { 1, "Количество купюр", "TerminalNotes", true, "", "" });
            // TerminalAmount has no "N" mask here, unlike in the terminal-history template.
            rct.Rows.Add(new object[] { 1, "Сумма в купюрнике", "TerminalAmount", true, "", "" });
            // The validator and printer error captions are both checked.
            rct.Rows.Add(new object[] { 1, "Ошибка купюрника", "ValidatorError", true, "", "" });
            rct.Rows.Add(new object[] { 1, "Ошибка принтера", "PrinterError", true, "", "" });

            // Filter row filled in full: VisibleValue and Value both default to "5", and Type
            // "INT" marks it as an integer entry rather than a pick-list.
            template.Tables["Condition"].Rows.Add(new object[] { "Интервал времени, мин", "TimeInterval", "5" ,"5", "INT"});

            // The Condition row above writes a different table, so running this loop after it
            // gives the same result as running it before.
            var cct = template.Tables["ColCaption"];
            foreach (DataRow row in rct.Rows)
            {
                if ((int)row["ParentId"] != 1) cct.ImportRow(row);
            }

            return template;
        }

        /// <summary>
        /// Carries only the Section row; every other table stays empty.
        /// </summary>
        public static DataSet CreateStoredProc()
        {
            // This builds a fresh schema for the stored-procedure report.
            var template = CreateTemplate();
            // Unlike the other templates, the name comes from Resources, so it follows the UI
            // culture.
            template.Tables["Section"].Rows.Add(new object[] { ReportType.StoredProc, Resources.ReportType_StoredProc });
            // Row, Col, the caption tables, filters and totals all stay empty in this DataSet.
            return template;
        }

        /// <summary>
        /// Lists the report types with localized names. CreateReport resolves a name back to its Id
        /// through this table, so names must stay unique.
        /// </summary>
        public static DataTable Sections()
        {
            // The table is rebuilt on every call, and CreateReport calls it each time it resolves
            // a name.
            var table = new DataTable("Sections");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));

            // Names come from Resources, while most builders write literal names into their
            // Section row. The name that finds a type here can therefore differ from the
            // Section.Name of the DataSet that results.
            table.Rows.Add(new object[] { ReportType.Preprocessing, Resources.ReportType_Preprocessing });
            table.Rows.Add(new object[] { ReportType.Payments, Resources.ReportType_Payments });
            table.Rows.Add(new object[] { ReportType.Incassations, Resources.ReportType_Incassations });
            table.Rows.Add(new object[] { ReportType.Statistics, Resources.ReportType_Statistics });
            table.Rows.Add(new object[] { ReportType.Subdealers, Resources.ReportType_Subdealers });
            table.Rows.Add(new object[] { ReportType.Subrewards, Resources.ReportType_Subrewards });
            table.Rows.Add(new object[] { ReportType.Terminals, Resources.ReportType_Terminals });
            table.Rows.Add(new object[] { ReportType.Commands, Resources.ReportType_Commands });
            table.Rows.Add(new object[] { ReportType.ConfigDiff, Resources.ReportType_ConfigDiff });
            table.Rows.Add(new object[] { ReportType.Settlement, Resources.ReportType_Settlement });
            table.Rows.Add(new object[] { ReportType.Resurrect, Resources.ReportType_Resurrect });
            table.Rows.Add(new object[] { ReportType.Events, Resources.ReportType_Events });
            table.Rows.Add(new object[] { ReportType.Profiles, Resources.ReportType_Profiles });
            table.Rows.Add(new object[] { ReportType.TerminalsHistory, Resources.ReportType_TerminalsHistory });
            table.Rows.Add(new object[] { ReportType.Balances, Resources.ReportType_Balances });
            table.Rows.Add(new object[] { ReportType.Summary, Resources.ReportType_Summary });
            table.Rows.Add(new object[] { ReportType.TerminalsWork, Resources.ReportType_TerminalsWork });
            table.Rows.Add(new object[] { ReportType.StoredProc, Resources.ReportType_StoredProc });
            // TermInfoXml is listed, but CreateReport has no case for it and returns an empty
            // DataSet with no tables.
            table.Rows.Add(new object[] { ReportType.TermInfoXml, Resources.ReportType_TermInfoXml });
            // The returned table lists 19 report types, one row per Add call above.
            return table;
        }

        #region Helpers
        /// <summary>
        /// Builds the status pick-list. The table passed in is changed in place: rows outside
        /// Report.ConditionCriteria are removed, and the Description of criteria 10 and 11 is
        /// replaced. The caller's table must have integer "CriteriaID" and a "Description" column.
        /// </summary>
        public static DataTable StatusTable(DataTable tab, string CheckedStr)
        {
            // The result is a new Name/Value/Checked table. tab is only pruned and relabelled, and
            // its other columns are not copied. "CriteriaId" and "CriteriaID" reach the same
            // column, because DataTable column lookup falls back to a case-insensitive match.
            var retvalue = new DataTable();
            retvalue.Columns.Add("Name", typeof(string));
            retvalue.Columns.Add("Value", typeof(string));
            retvalue.Columns.Add("Checked", typeof(bool));

            // i-- after RemoveAt keeps the index on the row that shifted into the removed slot.
            // Without it, the row after each removed one would be skipped.
            for (int i = 0; i < tab.Rows.Count; i++)
                if (!Report.ConditionCriteria.Contains(tab.Rows[i]["CriteriaId"].ToString()))
                    tab.Rows.RemoveAt(i--);

            // здесь нужен таки грязный хак!!
            foreach (DataRow row in tab.Rows)
                if ((int)row["CriteriaID"] == 10)
                    row["Description"] = Resources.PaymentsViewTab_btnRefund_return_to_sub;
                else if ((int)row["CriteriaID"] == 11)
                    row["Description"] = Resources.PaymentsViewTab_btnHandBilling_resurrect_over_till;

            // A row is checked when its text equals one comma-separated item of CheckedStr
            // exactly. Nothing is trimmed, so "A, B" does not match "B". A null CheckedStr throws
            // on Split.
            foreach (DataRow row in tab.Rows)
            {
                // For example, an empty CheckedStr splits into one empty item, so only a row whose
                // Description is empty would be checked.
                bool isChecked = false;
                // Description is read after the substitution above, so criteria 10 and 11 are
                // matched against their replacement texts.
                string text = row["Description"].ToString();
                foreach (string checkStr in CheckedStr.Split(new char[] { ',' }))
                {
                    if (text == checkStr)
                    {
                        // The loop stops at the first match. Repeating an item in CheckedStr
                        // changes nothing.
                        isChecked = true;
                        break;
                    }
                }
                // Value is the criteria id as text, not the display name.
                retvalue.Rows.Add(new object[] { text, row["CriteriaId"].ToString(), isChecked });
            }
            // Rows appear in tab's order after pruning, one per remaining criteria row.
            return retvalue;
        }

        /// <summary>
        /// Picks the option list for a filter row by its Code and marks the options named in
        /// VisibleValue. A DBNull VisibleValue becomes "" through ToString, so nothing is checked.
        /// </summary>
        public static DataTable CreateConditionTable(DataRow condition)
        {
            // The switch compares the Code text ordinally, so a code that differs in case or has
            // trailing spaces falls to default and throws. A DBNull Code becomes "" and throws as
            // well.
            switch (condition["Code"].ToString())
            {
                // There are two options: "0" is collection time and "1" is server time. Among the
                // builders here, only the cash-collection template uses this code.
                case "TimeType":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionTimeTypeIncas, 
                        Resources.ConditionTimeTypeServer }, condition["VisibleValue"].ToString());
                case "SettleResult":
                    return CreateConditionTable(new string[] { 
                        Resources.SettleResultEqual, 
                        Resources.SettleResultNotEqual , 
                        Resources.SettleResultProcessingAbsent , 
                        Resources.SettleResultPaymentSystemAbsent }, condition["VisibleValue"].ToString());
                // Single-option lists like this one produce one row with Value "0". Its Checked
                // flag is the only thing VisibleValue can change.
                case "ShowErrorDevices":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionShowErrorDevices }, condition["VisibleValue"].ToString());
                case "UnknownPayments":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionUnknownPayments }, condition["VisibleValue"].ToString());
                case "CalcFields":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionCalcFields }, condition["VisibleValue"].ToString());
                // SMSType stores "0" for the advert option and "1" for the registration option.
                case "SMSType":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionSMSTypeAdvert, 
                        Resources.ConditionSMSTypeRegistration }, condition["VisibleValue"].ToString());
                // ComissionType stores "0" for "with commission" and "1" for "without".
                case "ComissionType":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionComissionTypeWith , 
                        Resources.ConditionComissionTypeWithout }, condition["VisibleValue"].ToString());
                // FiscalFlags lists "without" first, so "0" means without and "1" means with. This
                // is the opposite order to ComissionType.
                case "FiscalFlags":
                    return CreateConditionTable(new string[] { 
                        Resources.CondtitionFiscalFlagsWithout , 
                        Resources.CondtitionFiscalFlagsWith }, condition["VisibleValue"].ToString());
                // CardFlags stores "0" for cash and "1" for card.
                case "CardFlags":
                    return CreateConditionTable(new string[] { 
                        Resources.CondtitionCardFlagsCash , 
                        Resources.CondtitionCardFlagsCard }, condition["VisibleValue"].ToString());
                // PaymentTimeType stores "0" for the initial time and "1" for the server time.
                case "PaymentTimeType":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionPaymentTimeTypeInitial , 
                        Resources.ConditionPaymentTimeTypeServer }, condition["VisibleValue"].ToString());
                // AgentType stores "0" for ConditionAgentTypeAbove and "1" for
                // ConditionAgentTypeByHimself.
                case "AgentType":
                    return CreateConditionTable(new string[] { 
                        Resources.ConditionAgentTypeAbove, 
                        Resources.ConditionAgentTypeByHimself }, condition["VisibleValue"].ToString());
                default:
                    // Any code not listed above, including CriteriaID, CommandType and
                    // CommandStatus, must go through its own helper or this throws.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Value is the option's array index as text, so the order of each array above defines the
        /// stored value. Reordering or inserting options changes the meaning of saved selections.
        /// For example, in SettleResult the third option stores "2".
        /// </summary>
        private static DataTable CreateConditionTable(string[] txt, string CheckedStr)
        {
            // The table has the same Name/Value/Checked shape as every other pick-list in this
            // class.
            var retvalue = new DataTable();
            retvalue.Columns.Add("Name", typeof(string));
            retvalue.Columns.Add("Value", typeof(string));
            retvalue.Columns.Add("Checked", typeof(bool));
            // For example, txt {A, B, C} with CheckedStr "A,C" yields the rows A/"0"/true,
            // B/"1"/false and C/"2"/true.
            for (int i = 0; i < txt.Length; i++)
            {
                bool isChecked = false;
                // The split is redone for each option. A null CheckedStr throws on the first
                // option, while an empty txt returns an empty table without touching CheckedStr.
                foreach (string checkStr in CheckedStr.Split(new char[] { ',' }))
                {
                    // Exact match against comma-separated names, as in StatusTable.
                    if (txt[i] == checkStr)
                    {
                        isChecked = true;
                        break;
                    }
                }
                retvalue.Rows.Add(new object[] { txt[i], i.ToString(), isChecked });
            }
            // Row order equals array order, which is what makes each Value meaningful.
            return retvalue;
        }

        /// <summary>
        /// Command-type pick-list. Value holds the numeric CommandID and Name its display text;
        /// checking matches exact display text.
        /// </summary>
        public static DataTable CommandTypeTable(string CheckedStr)
        {
            // The columns match the other pick-lists, so callers can bind all of them the same
            // way.
            var retvalue = new DataTable();
            retvalue.Columns.Add("Name", typeof(string));
            retvalue.Columns.Add("Value", typeof(string));
            retvalue.Columns.Add("Checked", typeof(bool));

            // The list order is the display order. cmid_cyb_encashment is listed twice, so two
            // rows with the same Value are produced.
            var Types = new CommandID[] { CommandID.CancelPayment, CommandID.cmid_collecting, CommandID.cmid_deviceconfig,
                CommandID.cmid_restoreconfig, CommandID.UpdateConfigProfile, CommandID.cmid_chgpassword, CommandID.Reboot,
                CommandID.ShutDown, CommandID.cmid_upgrade, 
                CommandID.cmid_coupon, CommandID.RequestLogs, CommandID.cmid_logcomplete, CommandID.cmid_logdelete, 
                CommandID.cmid_cyb_encashment, CommandID.cmid_cyb_openpayment, CommandID.cmid_shcollections,
                CommandID.RequestScreenshot, CommandID.cmid_makepicture, CommandID.RequestTermInfo, CommandID.cmid_cyb_summary, 
                CommandID.cmid_cyb_shedule_config, CommandID.cmid_aEraseCollection, CommandID.cmid_IPasswdRead, CommandID.cmid_IPasswdWrite, 
                CommandID.cmid_cyb_encashment, CommandID.cmid_InAppDeviceControl, CommandID.cmid_InAppEditRequest, CommandID.cmid_InAppOpenCommand, CommandID.cmid_InAppEditConfig
            };
            foreach (CommandID command in Types)
            {
                bool isChecked = false;
                // Name is whatever Tools.GetCommandText returns, and checking compares that text.
                // A saved selection is therefore tied to the display text, not to the numeric
                // Value.
                string text = Tools.GetCommandText(command);
                foreach (string checkStr in CheckedStr.Split(new char[] { ',' }))
                {
                    if (text == checkStr)
                    {
                        isChecked = true;
                        break;
                    }
                }
                // Value is the integer of the CommandID enum, written as text.
                retvalue.Rows.Add(new object[] { text, ((int)command).ToString(), isChecked });
            }
            return retvalue;
        }

        /// <summary>
        /// Object pick-list for the event log. Only these four objects are offered.
        /// </summary>
        public static DataTable ObjectIDTable(string Checked)
        {
            var retvalue = new DataTable();
            // Row order follows this list: Config, Software, Security, Diagnostic.
            var objetsIds = new List<ObjectID>();
            objetsIds.Add(ObjectID.objid_Config);
            objetsIds.Add(ObjectID.objid_Software);
            objetsIds.Add(ObjectID.objid_Security);
            objetsIds.Add(ObjectID.objid_Diagnostic);
            retvalue.Columns.Add("Name", typeof(string));
            retvalue.Columns.Add("Value", typeof(string));
            retvalue.Columns.Add("Checked", typeof(bool));
            foreach (var objetsId in objetsIds)
            {
                // The cast yields the integer that is passed to GetObjectIDText and written as
                // Value.
                int objetsIdValue = (int)objetsId;
                // Contains is a substring test on the whole Checked string, unlike the exact item
                // match in the helpers above. A name that appears inside another checked name also
                // comes out checked. A null Checked throws.
                retvalue.Rows.Add(new object[] { Tools.GetObjectIDText(objetsIdValue), objetsIdValue.ToString(), Checked.Contains(Tools.GetObjectIDText(objetsIdValue)) });
            }
            return retvalue;
        }

        /// <summary>
        /// Status pick-list. The dictionary keys are not read; the rows follow the Values
        /// enumeration.
        /// </summary>
        public static DataTable CommandStatusTable(string Checked)
        {
            var retvalue = new DataTable();
            // Keys 0 to 5 are distinct, so none of these Add calls hits a duplicate key.
            var statuses = new Dictionary<int, CommandStatus>();
            statuses.Add(0, CommandStatus.Created);
            statuses.Add(1, CommandStatus.InProcess);
            statuses.Add(2, CommandStatus.Failed);
            statuses.Add(3, CommandStatus.Expired);
            statuses.Add(4, CommandStatus.Complete);
            statuses.Add(5, CommandStatus.Critical);
            retvalue.Columns.Add("Name", typeof(string));
            retvalue.Columns.Add("Value", typeof(string));
            retvalue.Columns.Add("Checked", typeof(bool));
            foreach (var status in statuses.Values)
                retvalue.Rows.Add(new object[] { Tools.GetCommandStatusText(status), ((int)status).ToString(), Checked.Contains(Tools.GetCommandStatusText(status)) });
            // There is one row per status, and Value is the enum's integer as text.
            return retvalue;
        }

        /// <summary>
        /// Offers every PrivateCabinetSourceTypes value. Enum.GetValues returns one entry per name,
        /// so two names sharing a value would make Dictionary.Add throw ArgumentException.
        /// </summary>
        public static DataTable SourceTypesTable(string Checked)
        {
            var retvalue = new DataTable();
            // Enum.GetValues returns values sorted by unsigned magnitude, so the dictionary is
            // filled in ascending numeric order.
            var sourceTypes = new Dictionary<int, PrivateCabinetSourceTypes>();
            foreach (var source in Enum.GetValues(typeof(PrivateCabinetSourceTypes)))
                sourceTypes.Add((int)source, (PrivateCabinetSourceTypes)source);
            retvalue.Columns.Add("Name", typeof(string));
            retvalue.Columns.Add("Value", typeof(string));
            retvalue.Columns.Add("Checked", typeof(bool));
            foreach (var sourceType in sourceTypes.Values)
                retvalue.Rows.Add(new object[] { Tools.GetPrivateCabinetSourceText(sourceType), ((int)sourceType).ToString(), Checked.Contains(Tools.GetPrivateCabinetSourceText(sourceType)) });
            return retvalue;
        }
        #endregion

        /// <summary>
        /// Builds a template from its localized display name as listed in Sections(). Quotes are
        /// doubled so a name containing ' cannot break the filter expression.
        /// </summary>
        public static DataSet CreateReport(string name)
        {
            // An unknown name, or null (which becomes Name=''), gives an empty result, and [0]
            // throws IndexOutOfRangeException.
            int index = (int)Sections().Select(string.Format("Name='{0}'", name == null ? null : name.Replace("'", "''")))[0]["Id"];
            // Select matches Name without regard to case, because a DataTable outside a DataSet
            // has CaseSensitive false. The Id found that way is turned into its enum name here.
            string typeName = Enum.GetName(typeof(ReportType), index);
            // Parsing the name back gives the same value as casting the Id. For example, the
            // resource name for payments selects Id ReportType.Payments, GetName gives "Payments",
            // and the switch calls CreatePayments.
            switch ((ReportType)Enum.Parse(typeof(ReportType), typeName))
            {
                case ReportType.Preprocessing: return CreatePredproc();
                case ReportType.Payments: return CreatePayments();
                case ReportType.Incassations: return CreateIncass();
                case ReportType.Statistics: return CreateStatistics();
                case ReportType.Subdealers: return CreateSubdealers();
                case ReportType.Subrewards: return CreateSubReward();
                case ReportType.Terminals: return CreateTerminals();
                case ReportType.Commands: return CreateCommands();
                case ReportType.ConfigDiff: return CreateConfigDifferencies();
                case ReportType.Settlement: return CreateSettlement();
                case ReportType.Resurrect: return CreateResurrect();
                case ReportType.Events: return CreateEvents();
                case ReportType.Profiles: return CreateProfiles();
                case ReportType.TerminalsHistory: return CreateTerminalsHistory();
                case ReportType.Balances: return CreateBalances();
                case ReportType.Summary: return CreateSummary();
                case ReportType.TerminalsWork: return CreateTerminalsWork();
                // StoredProc returns a DataSet with only a Section row. Unlike the default case,
                // it still has every table that AppendParam and AppendSort need.
                case ReportType.StoredProc: return CreateStoredProc();
                // Reached only by types listed in Sections() without a case above, such as
                // TermInfoXml. The DataSet has no tables, so AppendParam and AppendSort fail on
                // it.
                default: return new DataSet();
            }
        }

        /// <summary>
        /// Adds a report parameter. ds must come from CreateTemplate, or the "Param" lookup yields
        /// null and NewRow throws NullReferenceException. Duplicate names are not checked and are
        /// simply added again.
        /// </summary>
        public static void AppendParam(DataSet ds, string name, string value)
        {
            var tab = ds.Tables["Param"];
            // NewRow creates a detached row with the Param columns. It joins the table only at
            // Rows.Add, so a failure before that leaves the table unchanged.
            var row = tab.NewRow();
            row["Name"] = name;
            row["Value"] = value;
            // The name and value are stored as given, and the row lands after any earlier
            // parameters.
            tab.Rows.Add(row);
        }

        /// <summary>
        /// Adds a sort entry under the same precondition as AppendParam: ds needs the "Sort" table.
        /// Entries keep their insertion order.
        /// </summary>
        public static void AppendSort(DataSet ds, string code, int direction, int parentId)
        {
            var tab = ds.Tables["Sort"];
            var row = tab.NewRow();
            row["Code"] = code;
            // direction is stored as any int, and no range is enforced here.
            row["Direction"] = direction;
            // parentId is written as given, and nothing here checks it against a Row Id.
            row["ParentId"] = parentId;
            tab.Rows.Add(row);
        }
    }
}
