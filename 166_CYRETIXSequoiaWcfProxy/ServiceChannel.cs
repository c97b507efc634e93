// Written for the build (no file held it): the channels on which the proxy pieces hand a call on to the service
// behind it, the way ProxyAspectAttribute does: a client endpoint named after the contract (ILookupService: "LookupService").
using System;
using System.Collections.Concurrent;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy
{
    public static class ServiceChannel
    {
        private static readonly ConcurrentDictionary<Type, object> Factories = new ConcurrentDictionary<Type, object>();

        /// <summary>A channel to the service of contract <typeparamref name="T"/>, from the client endpoint named after it.</summary>
        public static T Create<T>()
        {
            var factory = (ChannelFactory<T>)Factories.GetOrAdd(typeof(T), type => new ChannelFactory<T>(EndpointName(type)));
            return factory.CreateChannel();
        }

        public static string EndpointName(Type contract)
        {
            return contract.Name.StartsWith("I") ? contract.Name.Substring(1) : contract.Name;
        }
    }

    /// <summary>The log tags of the proxy's traces.</summary>
    public static class Constants
    {
        public static class LogTags
        {
            public const string CentralInventoryServiceProxy = "CentralInventoryServiceProxy";
        }
    }
}

namespace CYRETIX.Sequoia.WcfProxy
{
    /// <summary>The proxy's settings (appSettings of its config).</summary>
    public static class ProxyConfiguration
    {
        /// <summary>The port the services behind the proxy listen on (appSetting ServicePort).</summary>
        public static int ServicePort
        {
            get { return int.Parse(System.Configuration.ConfigurationManager.AppSettings["ServicePort"]); }
        }
    }

    public static class Channel
    {
        /// <summary>A channel to the service of contract <typeparamref name="T"/> at its configured endpoint, on the given port.</summary>
        public static T CreateChannel<T>(int servicePort)
        {
            var factory = new ChannelFactory<T>(ServiceChannel.EndpointName(typeof(T)));
            var address = new UriBuilder(factory.Endpoint.Address.Uri) { Port = servicePort };
            return factory.CreateChannel(new EndpointAddress(address.Uri));
        }
    }
}
