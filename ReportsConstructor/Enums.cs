/*
 * Enumerations that name report execution modes, report kinds and sorting options; only ReportType
 * gives its members explicit values.
 */
namespace ReportsConstructor
{
    using System;

    public enum ExecuteReport
    {
        SQL,
        ConfigDifferencies,
        TermInfoXml
    }

    /// <summary>
    /// Values run from 1 to 0x13 (19) without gaps, so Summary is 16 and TermInfoXml is 19; no
    /// member is zero, so default(ReportType) names no report.
    /// </summary>
    public enum ReportType
    {
        Preprocessing = 1,
        Payments = 2,
        Incassations = 3,
        Statistics = 4,
        Subdealers = 5,
        Subrewards = 6,
        Terminals = 7,
        Commands = 8,
        ConfigDiff = 9,
        Settlement = 10,
        Resurrect = 11,
        Events = 12,
        Profiles = 13,
        TerminalsHistory = 14,
        Balances = 15,
        Summary = 0x10,
        TerminalsWork = 0x11,
        StoredProc = 0x12,
        TermInfoXml = 0x13
    }

    public enum SortData
    {
        RowData,
        RowCaption
    }

    public enum SortDirection
    {
        None,
        Descending,
        Ascending
    }

    public enum SortType
    {
        String,
        Num
    }
}
