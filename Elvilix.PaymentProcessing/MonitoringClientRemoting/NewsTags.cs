namespace Elvilix.PaymentProcessing.MonitoringClientRemoting
{
    /// <summary>
    /// новости из помощь->новое_в_этой_версии на сайте
    /// НЕ ИЗМЕНЯТЬ ТЭГ И ОПИСАНИЕ ЛИБО МЕНЯТЬ НА САЙТЕ!!!!
    /// </summary>
    public enum NewsTags
    {
        /// <summary>
        /// Tag numbers are matched against the tags on the public site and must not change on their
        /// own.
        /// </summary>
        PrivateCabinetMobile = 12,
        PrivateCabinetSite = 13
    }
}
