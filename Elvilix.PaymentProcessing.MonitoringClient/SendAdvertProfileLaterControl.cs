using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// SendProfileLaterControl for advert profiles: the chosen advert profile is assigned to the
    /// terminals and sent at the chosen time.
    /// </summary>
    public class SendAdvertProfileLaterControl : SendProfileLaterControl
    {
        public SendAdvertProfileLaterControl()
        {
            ListProfileType = ProfileType.Advert;
            ProfileIdColumn = "AdvertID";
            ApplyLaterCommand = ApplyLaterCommandId.AssignAndSendAdvertProfile;
            HeaderFormat = "Advert profile to assign to the selected {0} and send:";
            Name = "SendAdvertProfileLaterControl";
        }
    }
}
