/*
 * Creates reports from a declaration DataSet and converts declarations to and from XML. Create
 * chooses the Report subclass from the Section table's type id, copies the caller's dates, id
 * lists, client and row limit onto the public fields, and only then calls Set. Set and Sql rely on
 * those fields being filled. ToString and FromString round-trip a declaration through XML with its
 * schema embedded.
 */
using System;
using System.Data;
using System.IO;
using ReportsConstructor.Properties;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace ReportsConstructor
{
  public class ReportFactory
  {
    /// <summary>
    /// Создание отчета указанного типа
    /// </summary>
    /// <param name="declaration">Описание отчета</param>
    /// <returns>Созданный отчет</returns>
    public static Report Create(DataSet declaration,
      ClientConnectionData client, int subdealerID, string subdealers, string terminals,
      string gateways, string operators, DateTime dateFrom, DateTime dateTo, int maxReportSelect)
    {
      Report result;
      // The first Section row's Id is cast to ReportType; an unmatched value falls to the base
      // Report, whose Sql returns only "select NULL".
      switch ((ReportType)(int)declaration.Tables["Section"].Rows[0]["Id"])
      {

        case ReportType.Preprocessing:
          result = new PredprocReport();
          break;

        case ReportType.Payments:
          result = new PaymentReport();
          break;

        case ReportType.Incassations:
          result = new IncassReport();
          break;

        case ReportType.Statistics:
          result = new StatisticsReport();
          break;

        case ReportType.Subdealers:
          result = new SubdealerReport();
          break;

        case ReportType.Subrewards:
          result = new SubRewardReport();
          break;


        case ReportType.Terminals:
          result = new TerminalsReport();
          break;

        case ReportType.Commands:
          result = new CommandsReport();
          break;

        case ReportType.ConfigDiff:
          result = new ConfigDifferenciesReport();
          break;

        case ReportType.Settlement:
          result = new SettlementReport();
          break;

        case ReportType.Resurrect:
          result = new ResurrectReport();
          break;

        case ReportType.Events:
          result = new EventsReport();
          break;

        case ReportType.Profiles:
          result = new ProfilesReport();
          break;

        case ReportType.TerminalsHistory:
          result = new TerminalsHistoryReport();
          break;

        case ReportType.Balances:
          result = new BalancesReport();
          break;

        case ReportType.Summary:
          result = new SummaryReport();
          break;

        case ReportType.TerminalsWork:
          result = new TerminalsWorkReport();
          break;

        case ReportType.StoredProc:
          result = new StoredProcReport();
          break;

        case ReportType.TermInfoXml:
          result = new ConfigTermInfoXmlReport();
          break;

        default:
          result = new Report();
          break;

      }
      // Dates are stored as invariant-style text; SetKey and FormatDateTo later parse them back
      // with DateTime.Parse.
      result.dateFrom = dateFrom.ToString("yyyy-MM-dd HH:mm:ss");
      result.dateTo = dateTo.ToString("yyyy-MM-dd HH:mm:ss");
      result.subdealers = subdealers;
      result.terminals = terminals;
      result.gateways = gateways;
      result.operators = operators;
      result.client = client;
      result.subdealerID = subdealerID;
      result.maxReportSelect = maxReportSelect;
      // Set must run after the fields are assigned, because SetKey parses dateFrom and dateTo
      // during it.
      result.Set(declaration);
      return result;
    }

    public static string ToString(DataSet Declaration)
    {
      TextWriter XmlWriter = new StringWriter();
      // Writing the schema keeps column types, so FromString can restore typed columns with
      // ReadSchema.
      Declaration.WriteXml(XmlWriter, XmlWriteMode.WriteSchema);
      return XmlWriter.ToString();
    }

    public static DataSet FromString(string XmlString)
    {
      DataSet Declaration = new DataSet();
      TextReader XmlReader = new StringReader(XmlString);
      // ReadSchema expects the schema inside the text, as ToString produces it.
      Declaration.ReadXml(XmlReader, XmlReadMode.ReadSchema);
      return Declaration;
    }
  }
}
