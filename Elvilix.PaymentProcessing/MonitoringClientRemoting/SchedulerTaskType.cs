

/*
 * Lists the scheduler task kinds as consecutive values from 0, GatewayStatisticsSender, to 30,
 * SimpleTransfer, followed by a LAST marker.
 */
namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    public enum SchedulerTaskType
    {
        GatewayStatisticsSender,
        BannerRegestrum,
        FlyerBannerRegestrum,
        OsmpHttpRegestrum,
        BashRegestrum,
        OperatorsGenerator,
        ZKHAhMail,
        ZKHTurboMail,
        ReportTask,
        MailGatewayStatisticsSender,
        GatewayPointsRegistration,
        AhunovIncassationReestr,
        ContentPaymentRegestrum,
        DownloadExchangeRates,
        KBRegistry,
        RSBTransactions,
        RSBTransactionsMail,
        RSBBannerRegistry,
        DownloadUnistreamDirectories,
        RapidaConsolidatorMail,
        RapidaConsolidatorRecon,
        GatewayReportSender,
        MailAttachmentCollector,
        BDPNObserver,
        OperatorsPaymentRegestrum,
        OrsReportImport,
        DownloadDirectories,
        UniversalRegistry,
        ImportUserData,
        AccountTransfer,
        SimpleTransfer,
        /// <summary>
        /// LAST is 31, one past the last task, so it equals the number of task kinds; add new kinds
        /// above it, since inserting mid-list shifts every later value.
        /// </summary>
        LAST //This should be always last
    }
}
