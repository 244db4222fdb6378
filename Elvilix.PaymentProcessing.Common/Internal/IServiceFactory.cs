/*
 * Declares a generic lookup that returns a service of the requested type.
 */
namespace Elvilix.PaymentProcessing.Common.Internal {
	interface IServiceFactory
	{
		TService GetService<TService>(string trustedDnsName = "");
	}
}
