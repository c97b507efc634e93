/*
 * Adds an extension that publishes any object, binary-serialized by the shared utilities, on the
 * "multicast" channel through a publisher service proxy.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.QuanebexService.Proxies;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.QuanebexService.Extensions
{
    public static class ExtensionMethods
    {
        public static void MultiCastPublish(this IPublisherServiceProxy proxy, string messageName, Object payload)
        {
            // The payload object is serialized before the call, so the proxy only ever receives
            // bytes.
            proxy.PublishMessage("multicast", messageName, Utilities.BinarySerializeObject(payload));
        }
    }
}
