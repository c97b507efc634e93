/*
 * Checks the consolidation MUCR close flow: closing a MUCR through the service records a close
 * request, and the close processor later sends recorded MUCRs. Dependencies are Castle proxies
 * with no target, and an interceptor logs every call on them and returns what a test-supplied
 * function gives. The second test starts the processor, waits until it updates a record and stops
 * it. It then inspects the logged calls to the export client and the data provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.ConsolidationService.Model;
using CYRETIX.Sequoia.ConsolidationService.MucrCloseProcessor;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ConsolidationServiceHost
{
    public class ConsolidationServiceTests
    {
        /// <summary>Answers every call with the function given for its method name, and records the calls.</summary>
        private sealed class Answering : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;
            public readonly List<string> Calls = new List<string>();

            public Answering(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            /// <summary>
            /// Logs the call as its method name with its arguments joined by commas, for example
            /// DeleteConsolidationMucrClose(id), under a lock because the processor may call from
            /// another thread, then sets the return value.
            /// </summary>
            public void Intercept(IInvocation invocation)
            {
                lock (Calls)
                {
                    Calls.Add(invocation.Method.Name + "(" + string.Join(",", invocation.Arguments) + ")");
                }
                invocation.ReturnValue = m_Answer(invocation);
            }
        }

        /// <summary>
        /// One generator is shared by both tests, so the proxy types it builds are reused.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        [Fact]
        public void ClosingAConsolidationMucrRecordsTheCloseRequestToBeSentAfterAWait()
        {
            IConsolidationMucrCloseData recorded = null;
            // Every call on this provider keeps its first argument as the close record and returns
            // null.
            var dataProvider = Proxies.CreateInterfaceProxyWithoutTarget<IConsolidationDataProvider>(new Answering(x =>
            {
                recorded = (IConsolidationMucrCloseData)x.Arguments[0];
                return null;
            }));
            var service = new CYRETIX.Sequoia.ConsolidationService.ConsolidationService(dataProvider, new DomainEntitiesProvider(new UnityContainer()), null, null, null, null, null);
            var consolidationId = Guid.NewGuid();

            service.CloseConsolidationMucr(new CloseConsolidationMucrRequest { ConsolidationIdentifier = new EntityIdentifierDto { EntityId = consolidationId } });

            Assert.Equal(consolidationId, recorded.ConsolidationId);
            // The wait must end 25 to 30 seconds from now: a 30-second wait set at the call passes
            // as long as the assertion runs within 5 seconds of it.
            Assert.InRange(recorded.WaitPeriod, DateTime.Now.AddSeconds(25), DateTime.Now.AddSeconds(30));
            // A freshly recorded request has no attempt yet.
            Assert.Null(recorded.LastAttempt);
        }

        [Fact]
        public void TheMucrCloseProcessorSendsEachRecordedMucrAndDropsTheRecordOfAConsolidationWithoutOne()
        {
            var withoutMucr = new ConsolidationMucrCloseData { ConsolidationId = Guid.NewGuid() };
            var withMucr = new ConsolidationMucrCloseData { ConsolidationId = Guid.NewGuid() };
            var masterUcrs = new Dictionary<Guid, string> { { withoutMucr.ConsolidationId, "" }, { withMucr.ConsolidationId, "GB123456789000-MUCR1" } };
            var updated = new ManualResetEventSlim();
            var dataProvider = new Answering(x =>
            {
                switch (x.Method.Name)
                {
                    case "GetConsolidationMucrCloseRecords":
                        // Both records are returned until the first update and none after it, so
                        // later timer runs find nothing more to process.
                        return updated.IsSet ? new List<IConsolidationMucrCloseData>() : new List<IConsolidationMucrCloseData> { withoutMucr, withMucr };
                    case "GetConsolidation":
                        var masterUcr = masterUcrs[(Guid)x.Arguments[0]];
                        // The consolidation proxy answers MasterUcr from the table above. Other
                        // value-type members get a default instance, because null cannot be
                        // returned for them, and the rest return null.
                        return Proxies.CreateInterfaceProxyWithoutTarget<IConsolidationData>(new Answering(p => p.Method.Name == "get_MasterUcr" ? masterUcr : p.Method.ReturnType.IsValueType ? Activator.CreateInstance(p.Method.ReturnType) : null));
                    case "UpdateConsolidationMucrClose":
                        updated.Set();
                        return null;
                    default:
                        return null;
                }
            });
            var exportMpe = new Answering(x => null);
            // Every client the factory hands out is a proxy over exportMpe, so the send call is
            // logged there whatever client type is asked for.
            var serviceClients = new Answering(x => Proxies.CreateInterfaceProxyWithoutTarget(x.Method.ReturnType, exportMpe));
            var processor = new ConsolidationMucrCloseProcessor(
                Proxies.CreateInterfaceProxyWithoutTarget<IConsolidationDataProvider>(dataProvider),
                Proxies.CreateInterfaceProxyWithoutTarget<IServiceClientFactory>(serviceClients)) { Interval = 0 };

            processor.Start();
            // Wait returns false after 20 seconds without an update, which fails the test.
            Assert.True(updated.Wait(TimeSpan.FromSeconds(20)));
            processor.Stop();

            // the timer may still be asking for records: read the calls under the lock they are recorded under
            string[] sent, asked;
            lock (exportMpe.Calls) sent = exportMpe.Calls.ToArray();
            lock (dataProvider.Calls) asked = dataProvider.Calls.ToArray();
            // The record with an empty MUCR sends nothing and is deleted, while the record with a
            // MUCR is sent once, kept, and stamped with its attempt time.
            Assert.Equal(new[] { "SendMucrClosure(GB123456789000-MUCR1)" }, sent);
            Assert.Contains("DeleteConsolidationMucrClose(" + withoutMucr.ConsolidationId + ")", asked);
            Assert.DoesNotContain("DeleteConsolidationMucrClose(" + withMucr.ConsolidationId + ")", asked);
            Assert.NotNull(withMucr.LastAttempt);
            Assert.Null(withoutMucr.LastAttempt);
        }
    }
}
