/*
 * Builds and caches WCF channel factories for service contracts and opens channels to an endpoint
 * derived from a base address and the contract's type name. The constructor picks one binding for
 * all contracts: named pipes by default, or a custom TCP binding when the address contains
 * "net.tcp:". GetService creates one ChannelFactory per contract type on first request and stores
 * it in a dictionary guarded by a lock. Every call then returns a new channel from that cached
 * factory. The finalizer closes every cached factory.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace Elvilix.PaymentProcessing.Common.Internal
{
    internal class ServiceFactory : IServiceFactory
    {
        private readonly Binding defaultBinding;

        private readonly string address;

        /// <summary>
        /// Keyed by contract type; each value is a ChannelFactory&lt;T&gt; for exactly that type,
        /// which GetService casts back.
        /// </summary>
        private readonly Dictionary<Type, ChannelFactory> channelFactories = new Dictionary<Type, ChannelFactory>();

        public ServiceFactory(string address)
        {
            if (address == null)
                throw new ArgumentNullException("address");
            this.address = address;
            // Named pipe defaults: no security, 200 * 1024 * 1024 = 209,715,200 byte limits for
            // buffer and received message, and five-minute timeouts.
            NetNamedPipeBinding pipe = new NetNamedPipeBinding
            {
                Security =
                {
                    Mode = NetNamedPipeSecurityMode.None
                },
                MaxBufferSize = 200 * 1024 * 1024,
                MaxReceivedMessageSize = 200 * 1024 * 1024,
                CloseTimeout = TimeSpan.FromMinutes(5),
                OpenTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(5),
                SendTimeout = TimeSpan.FromMinutes(5),
                HostNameComparisonMode = HostNameComparisonMode.WeakWildcard
            };
            Binding binding = pipe;
            // Ordinal substring match, so an address containing "net.tcp:" anywhere switches to
            // the TCP binding.
            if (address.IndexOf("net.tcp:", StringComparison.Ordinal) >= 0)
            {
                CustomBinding custom = new CustomBinding();
                // Mono implements neither GZip compression nor the SslProtocols setting, so there the
                // binding is plain binary encoding over TCP.
                bool mono = Type.GetType("Mono.Runtime") != null;
                var encoding = new BinaryMessageEncodingBindingElement {ReaderQuotas = XmlDictionaryReaderQuotas.Max};
                if (!mono)
                    encoding.CompressionFormat = CompressionFormat.GZip;
                // WCF requires this element order: encoding first, then the optional SSL stream
                // upgrade, with the transport added last.
                custom.Elements.Add(encoding);
                if (!mono)
                    custom.Elements.Add(new SslStreamSecurityBindingElement
                                 {
                                     RequireClientCertificate = false,
                                     SslProtocols = SslProtocols.Tls12,
                                 });
                custom.Elements.Add(new TcpTransportBindingElement {MaxBufferSize = 200 * 1024 * 1024, MaxReceivedMessageSize = 200 * 1024 * 1024});
                binding = new CustomBinding(custom);
            }
            defaultBinding = binding;
        }

        ~ServiceFactory()
        {
            lock (channelFactories)
            {
                // If Close throws, Abort tears the factory down without waiting, so the loop goes
                // on to the remaining factories.
                foreach (var factory in channelFactories.Values)
                {
                    try
                    {
                        factory.Close();
                    }
                    catch
                    {
                        factory.Abort();
                    }
                }
            }
        }

        public TService GetService<TService>(string trustedDnsName="")
        {
            var key = typeof(TService);
            // The lock covers lookup, creation and channel creation, so concurrent callers for one
            // contract share a single factory.
            lock (channelFactories)
            {
                ChannelFactory<TService> factory;
                if (channelFactories.ContainsKey(key))
                {
                    factory = (ChannelFactory<TService>) channelFactories[key];
                }
                else
                {
                    // Checked only when a factory is first created; a type lacking
                    // [ServiceContract] (inherited attributes count) throws
                    // ArgumentOutOfRangeException with the type's full name.
                    if (key.GetCustomAttributes(typeof(ServiceContractAttribute), true).Length == 0)
                        throw new ArgumentOutOfRangeException(
                            $"Тип {key.FullName} не помечен атрибутом {typeof(ServiceContractAttribute).FullName} и не является контрактом сервиса.");
                    factory = new ChannelFactory<TService>(defaultBinding);

                    // Credential settings are fixed when the factory is created; later calls for
                    // the same contract reuse the cached factory whatever trustedDnsName they
                    // pass.
                    if (!string.IsNullOrWhiteSpace(trustedDnsName))
                    {
                        if (factory.Endpoint.EndpointBehaviors.Contains(typeof(ClientCredentials)))
                        {
                            factory.Endpoint.EndpointBehaviors.Remove(typeof(ClientCredentials));
                        }
                        // Replaces any existing ClientCredentials with one that validates the
                        // server certificate by chain trust.
                        factory.Endpoint.EndpointBehaviors.Add(new ClientCredentials
                                                               {
                                                                   ServiceCertificate =
                                                                   {
                                                                       Authentication =
                                                                       {
                                                                           CertificateValidationMode =
                                                                               System.ServiceModel.Security.X509CertificateValidationMode.ChainTrust,
                                                                       }
                                                                   }
                                                               });
                    }
                    channelFactories.Add(key, factory);
                }
                if (!string.IsNullOrWhiteSpace(trustedDnsName))
                    return factory.CreateChannel(new EndpointAddress(new Uri(address + key.Name.Substring(1)), EndpointIdentity.CreateDnsIdentity(trustedDnsName)));

                return factory.CreateChannel(new EndpointAddress(new Uri(address + key.Name.Substring(1))));
            }
        }


    }
}
