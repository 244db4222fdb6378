/*
 * Same shape as AuthorizationException: a data contract holding only a message string, not a
 * throwable Exception type.
 */
using System.Runtime.Serialization;

namespace Elvilix.PaymentProcessing.Common.CustomExceptions
{
    [DataContract]
    public class NotLoggedException
    {
        public NotLoggedException(string message)
        {
            Message = message;
        }

        [DataMember]
        public string Message { get; set; }
    }
}
