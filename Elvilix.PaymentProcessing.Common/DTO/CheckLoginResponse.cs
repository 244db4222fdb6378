/*
 * Property bag for a login check result; it only holds values and has no logic or serialization
 * attributes.
 */
namespace Elvilix.PaymentProcessing.Common.DTO
{
    public class CheckLoginResponse
    {
        public bool Result { get; set; }
        public int SubdealerId { get; set; }
        public long Permissions { get; set; }
        public long Permissions2 { get; set; }
        public string InvisibleColumnXml { get; set; }

        public double MaxCredit { get; set; }
    }
}
