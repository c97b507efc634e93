/*
 * Checks that the service-client factory hands out clients from a Unity container. The first test
 * registers target-less Castle proxies for the consolidation data provider and the export
 * message-processing client. It resolves the MUCR-close processor through that container and runs
 * it until the provider sees an update. It then checks that the export proxy got exactly one send.
 * The second test registers a licence client built with a null credential and checks that the
 * factory puts in a caller's credential, and keeps the registered one when none is passed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Identity;
using CYRETIX.Sequoia.ConsolidationService.Model;
using CYRETIX.Sequoia.ConsolidationService.MucrCloseProcessor;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServerClient
{
    public class ServiceClientFactoryTests
    {
        /// <summary>
        /// A single static generator builds every proxy in these tests, and Castle caches the proxy
        /// types it has already generated.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>
        /// This interceptor logs each call as Name(arg1,arg2) and answers it with the given
        /// function. A proxy without a target has no real method to proceed to, so ReturnValue must
        /// be set here. For example, SendMucrClosure called with the MasterUcr value is logged as
        /// SendMucrClosure(GB123456789000-MUCR1).
        /// </summary>
        private sealed class Recording : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;
            public readonly List<string> Calls = new List<string>();

            public Recording(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                // The processor may add calls from its own worker while the test reads the list,
                // so both the additions and the final read lock on Calls.
                lock (Calls)
                {
                    Calls.Add(invocation.Method.Name + "(" + string.Join(",", invocation.Arguments) + ")");
                }
                // Whatever the answer function returns becomes the call's result. Castle rejects
                // null for a value-type return, which is why the consolidation proxy answers such
                // getters with a default instance.
                invocation.ReturnValue = m_Answer(invocation);
            }
        }

        [Fact]
        public void TheMucrCloseProcessorBuiltByTheContainerSendsThroughTheExportClientRegisteredThere()
        {
            var record = new ConsolidationMucrCloseData { ConsolidationId = Guid.NewGuid() };
            // Set by UpdateConsolidationMucrClose. Both the test's wait and the record query below
            // read it.
            var updated = new ManualResetEventSlim();
            var dataProvider = new Recording(x =>
            {
                switch (x.Method.Name)
                {
                    case "GetConsolidationMucrCloseRecords":
                        // Returns the one record until the update has been made, then an empty
                        // list. The record is therefore sent once however often the processor
                        // polls, which keeps the exact single-call assertion valid.
                        return new List<IConsolidationMucrCloseData>(updated.IsSet ? new IConsolidationMucrCloseData[0] : new[] { record });
                    case "GetConsolidation":
                        // The consolidation proxy answers the MasterUcr getter with a fixed value,
                        // value-type getters with their default (0 for an int, Guid.Empty for a
                        // Guid), and everything else with null.
                        return Proxies.CreateInterfaceProxyWithoutTarget<IConsolidationData>(new Recording(p => p.Method.Name == "get_MasterUcr" ? "GB123456789000-MUCR1" : p.Method.ReturnType.IsValueType ? Activator.CreateInstance(p.Method.ReturnType) : null));
                    case "UpdateConsolidationMucrClose":
                        updated.Set();
                        return null;
                    default:
                        return null;
                }
            });
            // The export client records its calls and answers null. Its call list is what the test
            // checks at the end.
            var exportMpe = new Recording(x => null);
            var container = new UnityContainer();
            // Registering the proxies as instances lets the container inject them when it builds
            // the processor. The factory is mapped by type so the container can build that too.
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IConsolidationDataProvider>(dataProvider));
            container.RegisterInstance(Proxies.CreateInterfaceProxyWithoutTarget<IExportMessageProcessingServiceClient>(exportMpe));
            container.RegisterType<IServiceClientFactory, ServiceClientFactory>();
            var processor = container.Resolve<ConsolidationMucrCloseProcessor>();
            processor.Interval = 0;

            processor.Start();
            // Waits up to 20 seconds for the processor to report the close as done.
            Assert.True(updated.Wait(TimeSpan.FromSeconds(20)));
            processor.Stop();

            // One SendMucrClosure call carrying the MasterUcr value shows two things: the
            // processor sent through the registered export proxy, and it took the value from the
            // consolidation proxy.
            lock (exportMpe.Calls) Assert.Equal(new[] { "SendMucrClosure(GB123456789000-MUCR1)" }, exportMpe.Calls.ToArray());
        }

        [Fact]
        public void TheCallersCredentialReplacesTheOneTheClientIsRegisteredWith()
        {
            var container = new UnityContainer();
            // The licence client is constructed with its endpoint name and a null credential and
            // provider, so any credential it ends up with comes from the factory.
            container.RegisterType<ILicenceServiceClient, LicenceServiceClient>(new InjectionConstructor(
                "endPointLicenceServiceNetTcp", new Unity.Injection.InjectionParameter<ICredential>(null), new Unity.Injection.InjectionParameter<IDomainEntitiesProvider>(null)));
            var factory = new ServiceClientFactory(container);
            var credential = new SequoiaCredential { UserId = Guid.NewGuid() };

            // Given a credential, the factory's client holds that same object. Given none, the
            // client keeps the registered null.
            Assert.Same(credential, factory.GetServiceClient<ILicenceServiceClient>(credential).Credential);
            Assert.Null(factory.GetServiceClient<ILicenceServiceClient>().Credential);
        }
    }
}
