/*
 * Data contract carrying only a message; it does not derive from Exception, so it travels as data
 * rather than being thrown.
 */
using System.Runtime.Serialization;

namespace Elvilix.PaymentProcessing.Common.CustomExceptions
{
    [DataContract]
    public class AuthorizationException
    {
        public AuthorizationException(string message)
        {
            Message = message;
        }

        [DataMember]
        public string Message { get; set; }
    }
}
