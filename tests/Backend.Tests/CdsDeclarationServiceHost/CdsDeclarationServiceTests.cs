/*
 * Tests CdsDeclarationService against Castle DynamicProxy interface proxies that have no target.
 * Each proxy hands every call to a delegate that looks at the invoked method, so a test only feeds
 * data to the calls it names. The Service helper wires a data provider proxy and a client factory
 * proxy into a real service. The tests check how CFSP declarations are merged with their jobs and
 * how offline export find pages carry their paging token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using Xunit;

namespace Backend.Tests.CdsDeclarationServiceHost
{
    public class CdsDeclarationServiceTests
    {
        /// <summary>
        /// One generator builds every proxy in the class; it holds no per-test state.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>Answers the calls named with the given values; any other call returns its type's default.</summary>
        private sealed class Answers : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;

            public Answers(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                // A null from the delegate for a non-void value-type return is replaced by that
                // type's default, because the proxy could not hand a null back as a value type.
                // For example, a bool becomes false and a Guid becomes Guid.Empty. Void is
                // excluded because Activator cannot create it.
                invocation.ReturnValue = m_Answer(invocation)
                    ?? (invocation.Method.ReturnType.IsValueType && invocation.Method.ReturnType != typeof(void) ? Activator.CreateInstance(invocation.Method.ReturnType) : null);
            }
        }

        /// <summary>
        /// Minimal row type that the data provider proxy returns for job lookups.
        /// </summary>
        private sealed class JobData : ICdsDeclarationJobData
        {
            public string MovementReferenceNumber { get; set; }
            public string JobReference { get; set; }
            public Guid JobHeaderId { get; set; }
        }

        /// <summary>
        /// One page of offline export find results. IsLastPage is set by each test so the service's
        /// own paging decision can be seen.
        /// </summary>
        private sealed class OleFindPage : IFindCdsOleDeclarationData
        {
            public bool IsLastPage { get; set; }
            public IList<IGetFindCdsOleDeclarationData> RecordsMatchingFindRequest { get; set; }
        }

        private sealed class OleRecord : IGetFindCdsOleDeclarationData
        {
            public string UniqueConsignmentReference { get; set; }
            public string MovementReferenceNumber { get; set; }
            public string ImportClearanceStatus { get; set; }
            public DateTime? CreatedOn { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public string JobReference { get; set; }
            public string DeclarationStatus { get; set; }
            public Guid CdsOfflineExportDeclarationId { get; set; }
            public Guid JobHeaderId { get; set; }
        }

        /// <summary>
        /// Every member of T, including property getters, goes through the Answers interceptor.
        /// </summary>
        private static T Proxy<T>(Func<IInvocation, object> answer) where T : class
        {
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new Answers(answer));
        }

        /// <summary>
        /// The arguments are passed by position: a domain entities proxy that answers every call
        /// with null or a default, then the given data provider, then the client factory. The third
        /// argument and the last six are null.
        /// </summary>
        private static global::CYRETIX.Sequoia.CdsDeclarationService.CdsDeclarationService Service(ICdsDeclarationDataProvider dataProvider, IServiceClientFactory clients)
        {
            return new global::CYRETIX.Sequoia.CdsDeclarationService.CdsDeclarationService(
                Proxy<IDomainEntitiesProvider>(_ => null), dataProvider, null, clients, null, null, null, null, null, null);
        }

        [Fact]
        public void CfspDeclarationsLeaveOutFrontiersThatASupplementaryCoversAndCarryTheirJob()
        {
            var jobId = Guid.NewGuid();
            // Helios returns three declarations. S1 is a supplementary that names F1 as its
            // frontier, so F1 counts as covered. F2 has nothing covering it.
            var helios = Proxy<IHeliosGatewayServiceClient>(call => call.Method.Name == "GetCfspDeclarations"
                ? new List<CfspDeclarationInformation>
                  {
                      new CfspDeclarationInformation { MovementReferenceNumber = "F1" },
                      new CfspDeclarationInformation { MovementReferenceNumber = "S1", FrontierMovementReferenceNumber = "F1", CustomsStatusDescription = "Accepted" },
                      new CfspDeclarationInformation { MovementReferenceNumber = "F2" }
                  }
                : null);
            // Answers with the Helios proxy when the invoked method's first generic argument is
            // the Helios client interface; any other type gets null.
            var clients = Proxy<IServiceClientFactory>(call => call.Method.GetGenericArguments()[0] == typeof(IHeliosGatewayServiceClient) ? helios : null);
            // Captures the MRN list the service passes to the job lookup, so the test can see
            // which declarations were looked up and in what order.
            List<string> askedMrns = null;
            var data = Proxy<ICdsDeclarationDataProvider>(call =>
            {
                if (call.Method.Name != "GetCdsDeclarationJobDetails") return null;
                // The cast requires the service to pass a List<string>; any other collection type
                // throws here and fails the test.
                askedMrns = (List<string>)call.Arguments[0];
                return new List<ICdsDeclarationJobData> { new JobData { MovementReferenceNumber = "S1", JobReference = "J1", JobHeaderId = jobId } };
            });

            var result = Service(data, clients).GetCfspDeclarations(new GetCfspDeclarationsRequest { AuthorisedTraderEori = "GB1", ReportingPeriod = DateTime.Today }).CfspDeclarations;

            // F1 is neither looked up nor returned. The order S1, F2 is the order the survivors
            // have in the Helios list.
            Assert.Equal(new[] { "S1", "F2" }, askedMrns);
            Assert.Equal(new[] { "S1", "F2" }, result.Select(x => x.MovementReferenceNumber));
            // S1 takes job J1 and its id from the matching job row and keeps its customs status.
            // F2 has no job row, so its job fields stay null.
            Assert.Equal(("Supplementary", "J1", (Guid?)jobId, "Accepted"), (result[0].CfspStatus, result[0].JobReference, result[0].JobHeaderId, result[0].CustomsStatus));
            Assert.Equal(("Frontier", (string)null, (Guid?)null), (result[1].CfspStatus, result[1].JobReference, result[1].JobHeaderId));
        }

        [Fact]
        public void OfflineExportFindPagesOnFromTheLastDeclarationOfThePage()
        {
            var token = Guid.NewGuid();
            var first = new OleRecord { CdsOfflineExportDeclarationId = Guid.NewGuid(), JobHeaderId = Guid.NewGuid(), JobReference = "J1", DeclarationStatus = "Arrived", UniqueConsignmentReference = "UCR1" };
            var last = new OleRecord { CdsOfflineExportDeclarationId = Guid.NewGuid(), UniqueConsignmentReference = "UCR2" };
            Guid? askedToken = null;
            var data = Proxy<ICdsDeclarationDataProvider>(call =>
            {
                if (call.Method.Name != "FindCdsOleDeclarations") return null;
                // The second argument of FindCdsOleDeclarations is the paging token, cast to
                // Guid?.
                askedToken = (Guid?)call.Arguments[1];
                return new OleFindPage { IsLastPage = false, RecordsMatchingFindRequest = new List<IGetFindCdsOleDeclarationData> { first, last } };
            });

            var page = Service(data, null).GetFindCdsOleDeclaration(new GetCdsOleDeclarationFindPageRequest { Query = new SequoiaQueryDto(), NextPageToken = token });

            Assert.Equal(token, askedToken);
            Assert.Equal(new[] { "UCR1", "UCR2" }, page.FindResults.Select(x => x.UniqueConsignmentReference));
            Assert.Equal((first.CdsOfflineExportDeclarationId, first.JobHeaderId, "J1", "Arrived"), (page.FindResults[0].DeclarationId, page.FindResults[0].JobId, page.FindResults[0].JobReferenceNumber, page.FindResults[0].Status));
            // The next token is the id of the last record on the page, and the total is the number
            // of records on this page, which is 2. IsLastPage is passed through as false.
            Assert.Equal((last.CdsOfflineExportDeclarationId, false, 2), (page.NextPageToken, page.IsLastPage, page.TotalNumberOfRecords));
        }

        [Fact]
        public void AnEmptyOfflineExportFindPageIsTheLast()
        {
            // The provider claims more pages follow, but the page it returns is empty.
            var data = Proxy<ICdsDeclarationDataProvider>(call => call.Method.Name == "FindCdsOleDeclarations"
                ? new OleFindPage { IsLastPage = false, RecordsMatchingFindRequest = new List<IGetFindCdsOleDeclarationData>() }
                : null);

            var page = Service(data, null).GetFindCdsOleDeclaration(new GetCdsOleDeclarationFindPageRequest { Query = new SequoiaQueryDto() });

            // With no record to take a token from, the service reports the last page with a null
            // token, overriding the provider's false.
            Assert.Equal((true, (Guid?)null), (page.IsLastPage, page.NextPageToken));
        }
    }
}
