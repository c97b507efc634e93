/*
 * Exercises CustomsWarehousingService with a Castle interface proxy in place of its data provider:
 * the WarehousingData interceptor answers header lookups and removal searches from in-memory
 * collections, records updates and creates, and throws on any other call. Service wraps that proxy
 * in a new service whose other dependencies are null, apart from a DomainEntitiesProvider over an
 * empty Unity container, so an operation that reaches anything else fails. One test calls a
 * non-public mapper by reflection with answering proxies, and the last round-trips a response
 * through DataContractSerializer to check what the client receives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.CustomsWarehousingServiceHost
{
    // The external removal data jobs of the customs warehousing service (099): saving an imported removal file's header
    // and deleting one go through ExternalRemovalDataImpl (written for the build) to the data provider.
    public class CustomsWarehousingServiceTests
    {
        /// <summary>
        /// Holds a stored header for GetExternalRemovalHeaderData to return.
        /// </summary>
        private sealed class HeaderData : IExternalRemovalHeaderData
        {
            public Guid ExternalRemovalHeaderId { get; set; }
            public Guid DepositorId { get; set; }
            public Guid WarehouseAuthorisationId { get; set; }
            public Guid SiteId { get; set; }
            public string DataFileNumber { get; set; }
            public string DataFileName { get; set; }
            public bool IsDeleted { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public IList<IExternalRemovalRowData> ExternalRemovalRows { get; set; }
        }

        /// <summary>
        /// Interceptor for the data provider proxy: its public collections are the store the tests
        /// set up and inspect.
        /// </summary>
        private sealed class WarehousingData : IInterceptor
        {
            public readonly Dictionary<Guid, IExternalRemovalHeaderData> Headers = new Dictionary<Guid, IExternalRemovalHeaderData>();
            public readonly List<IExternalRemovalHeaderData> Updated = new List<IExternalRemovalHeaderData>();
            public readonly List<IExternalRemovalHeaderData> Created = new List<IExternalRemovalHeaderData>();
            public readonly List<IStockRemovalFindData> Removals = new List<IStockRemovalFindData>();

            public void Intercept(IInvocation invocation)
            {
                switch (invocation.Method.Name)
                {
                    case "GetExternalRemovalHeaderData":
                        // TryGetValue leaves header null on a miss, so an unknown id returns null
                        // to the service.
                        Headers.TryGetValue((Guid)invocation.Arguments[0], out var header);
                        invocation.ReturnValue = header;
                        return;
                    // Updates are only recorded; no return value is set.
                    case "UpdateExternalRemovalHeaderData":
                        Updated.Add((IExternalRemovalHeaderData)invocation.Arguments[0]);
                        return;
                    case "FindStockRemovals":
                        invocation.ReturnValue = Removals;
                        return;
                    case "CreateExternalRemovalData":
                        Created.Add((IExternalRemovalHeaderData)invocation.Arguments[0]);
                        // The created header is echoed back as the call's result.
                        invocation.ReturnValue = invocation.Arguments[0];
                        return;
                    default:
                        // Throwing on any other call makes an unexpected provider access fail the
                        // test.
                        throw new InvalidOperationException("unexpected call " + invocation.Method.Name);
                }
            }
        }

        /// <summary>
        /// Builds a new generator and service on each call; the WarehousingData passed in keeps its
        /// state across calls.
        /// </summary>
        private static CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingService Service(WarehousingData data)
        {
            var dataProvider = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<ICustomsWarehousingDataProvider>(data);
            return new CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingService(new DomainEntitiesProvider(new UnityContainer()),
                dataProvider, null, null, null, null, null, null, null, null, null);
        }

        [Fact]
        public void DeleteExternalRemovalDataMarksTheStoredHeaderDeleted()
        {
            var data = new WarehousingData();
            var headerId = Guid.NewGuid();
            data.Headers[headerId] = new HeaderData { ExternalRemovalHeaderId = headerId, DataFileName = "removals.sdf" };

            Service(data).DeleteExternalRemovalData(new DeleteExternalRemovalDataRequest
            {
                ExternalRemovalDataHeaderIdentifier = new EntityIdentifierDto { EntityId = headerId }
            });

            // The stored header is written back exactly once, under its id and marked deleted.
            var updated = Assert.Single(data.Updated);
            Assert.Equal(headerId, updated.ExternalRemovalHeaderId);
            Assert.True(updated.IsDeleted);

            // a header that is not stored is left alone
            Service(data).DeleteExternalRemovalData(new DeleteExternalRemovalDataRequest
            {
                ExternalRemovalDataHeaderIdentifier = new EntityIdentifierDto { EntityId = Guid.NewGuid() }
            });
            // Still one update: the unknown id got a null header and nothing was written.
            Assert.Single(data.Updated);
        }

        [Fact]
        public void SaveExternalRemovalDataUpdatesAStoredHeader()
        {
            var data = new WarehousingData();
            var headerId = Guid.NewGuid();
            data.Headers[headerId] = new HeaderData { ExternalRemovalHeaderId = headerId, DataFileName = "removals.sdf" };

            var response = Service(data).SaveExternalRemovalData(new SaveExternalRemovalDataRequest
            {
                ExternalRemovalHeader = new ExternalRemovalHeaderDto { ExternalRemovalHeaderId = headerId, DataFileName = "renamed.sdf" }
            });

            // A known id takes the update path and never creates.
            Assert.Empty(data.Created);
            var updated = Assert.Single(data.Updated);
            Assert.Equal(headerId, updated.ExternalRemovalHeaderId);
            // The renamed file from the request is what reached the provider.
            Assert.Equal("renamed.sdf", updated.DataFileName);
            Assert.Equal(headerId, response.ExternalRemovalHeader.ExternalRemovalHeaderId);
        }

        [Fact]
        public void ANewRemovalUnderAnImportCodeIsLeftForItsDeclarationAndOneUnderAnExportCodeAwaitsExportDetails()
        {
            // Maps a new removal whose CPC lookup reports the given flags, and returns the state
            // the mapper chose.
            Guid NewRemovalState(bool isImport, bool isExport)
            {
                // Property getters are answered by their compiled names, get_IsImport and
                // get_IsExport.
                var cpc = AnsweringProxy.For<ICpcCodeLookup>(new Dictionary<string, object> { { "get_IsImport", isImport }, { "get_IsExport", isExport } });
                var removal = AnsweringProxy.For<IStockRemoval>(new Dictionary<string, object> { { "get_CpcCode", "4071000" }, { "get_Customer", AnsweringProxy.For<IStockParty>() } });
                // Lookup answers with the single CPC entity built above.
                var lookupService = AnsweringProxy.For<ISequoiaEntityLookupService>(new Dictionary<string, object> { { "Lookup", new ISequoiaEntity[] { cpc } } });
                // ToData is a non-public static method, so it is found by reflection; Single needs
                // exactly one overload whose first parameter is IStockRemoval.
                var toData = typeof(CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingService).Assembly
                    .GetType("CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods.StockRemovalMapper")
                    .GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(x => x.Name == "ToData" && x.GetParameters()[0].ParameterType == typeof(IStockRemoval));
                var data = (IStockRemovalData)toData.Invoke(null, new object[] { removal, AnsweringProxy.For<IStockRecordItemData>(), AnsweringProxy.For<ICredential>(), lookupService });
                return data.RemovalState;
            }

            // Import-only gives NotProcessed and export-only AwaitingExportDetails, each compared
            // as its id.
            Assert.Equal(StockRemovalState.NotProcessed.ToId(), NewRemovalState(true, false));
            Assert.Equal(StockRemovalState.AwaitingExportDetails.ToId(), NewRemovalState(false, true));
        }

        [Fact]
        public void AFoundStockRemovalReachesTheClientWithItsDepositor()
        {
            var data = new WarehousingData();
            // One found removal with a reference and depositor for FindStockRemovals to return.
            data.Removals.Add(new StockRemovalFindData { RemovalId = Guid.NewGuid(), StockRemovalReference = "R1", Depositor = "ACME BONDED" });

            var response = Service(data).FindStockRemovals(new FindStockRemovalsRequest { Query = new SequoiaQueryDto { Name = "removals" } });

            // the client receives the response through WCF's data contract serializer
            var serializer = new DataContractSerializer(typeof(FindStockRemovalsResponse));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, response);
            stream.Position = 0;
            // Reading back into a fresh object leaves out anything the write dropped.
            var received = (FindStockRemovalsResponse)serializer.ReadObject(stream);

            // The found removal keeps both its reference and its depositor after the round trip.
            var removal = Assert.Single(received.FindResults);
            Assert.Equal("R1", removal.StockRemovalReference);
            Assert.Equal("ACME BONDED", removal.Depositor);
        }
    }
}
