/*
 * Exposes a read-only session identifier string to whoever consumes it.
 */
namespace Elvilix.PaymentProcessing.Common.Internal
{
	interface ISessionIdProvider
	{
		string SessionId { get; }
	}
}
