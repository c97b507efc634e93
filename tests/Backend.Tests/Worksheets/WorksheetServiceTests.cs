/*
 * Checks worksheet service operations against a data provider built on RealProxy, which serves
 * fixed data and logs every call, and against a publisher that records what it sends. One test
 * finalises a worksheet and checks that it is saved and announced. Another refuses an update that
 * would leave no rows while a row was declared. The last checks half-per-cent rounding of VAT
 * rates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Types;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using CYRETIX.Sequoia.WorksheetService.Mapping;
using CYRETIX.Sequoia.WorksheetService.Proxies;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Worksheets
{
    public class WorksheetServiceTests
    {
        // the data provider hands out the given worksheet and records the calls made on it
        private class DataProvider : RealProxy
        {
            private readonly IWorksheetHeader m_Worksheet;
            public readonly List<string> Calls = new List<string>();
            public IList<IWorksheetRow> Rows;
            public IList<ITransitionalData> TransitionalData;

            /// <summary>
            /// The base constructor makes the transparent proxy implement IWorksheetDataProvider,
            /// so every interface call lands in Invoke.
            /// </summary>
            public DataProvider(IWorksheetHeader worksheet) : base(typeof(IWorksheetDataProvider)) => m_Worksheet = worksheet;

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                // The one object cast gives the whole conditional chain the type object, so the
                // three differently typed answers can share it. Any other method returns the
                // default of a value-type return type, such as false or 0, and null for void or
                // reference types.
                object result = call.MethodName == "GetWorksheet" ? m_Worksheet
                    : call.MethodName == "GetWorksheetRows" ? Rows
                    : call.MethodName == "GetTransitionalDataForWorksheet" ? (object)TransitionalData
                    : returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                // No out arguments are returned, and the call's context is passed back along with
                // the result.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private class Publisher : IPublisherServiceProxy
        {
            public readonly List<string> Published = new List<string>();

            /// <summary>
            /// The recipient is ignored, and each message is kept as operation:content so tests can
            /// match on both parts.
            /// </summary>
            public void PublishMessage(string recipient, string eventOperation, object content) => Published.Add(eventOperation + ":" + content);
        }

        [Fact]
        public void ToggleFinalisation_finalises_an_open_worksheet_saves_it_and_announces_it()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var worksheet = domainEntities.CreateSequoiaEntity<IWorksheetHeader>();
            worksheet.WorksheetReference = "WS-1";
            worksheet.WorksheetStatus = WorksheetStatus.Valid;
            var dataProvider = new DataProvider(worksheet);
            var publisher = new Publisher();
            // Only the domain entities, the data provider and the publisher are supplied, and
            // every other dependency is null.
            var service = new CYRETIX.Sequoia.WorksheetService.WorksheetService(domainEntities, (IWorksheetDataProvider)dataProvider.GetTransparentProxy(),
                null, null, null, null, publisher, null, null, null);

            var response = service.ToggleFinalisation(new ToggleFinaliseWorksheetRequest { WorksheetReference = "WS-1" });

            Assert.True(response.Saved);
            // A Valid worksheet is expected to become Finalised with its Finalised value set, to
            // be saved through the data provider, and to be announced once with its reference.
            Assert.Equal(WorksheetStatus.Finalised, worksheet.WorksheetStatus);
            Assert.NotNull(worksheet.Finalised);
            Assert.Contains("UpdateWorksheet", dataProvider.Calls);
            Assert.Single(publisher.Published);
            Assert.StartsWith("worksheetFinalised:", publisher.Published[0]);
            Assert.Contains("WS-1", publisher.Published[0]);
        }

        [Fact]
        public void UpdateWorksheet_with_no_rows_left_keeps_the_rows_a_declaration_was_built_from()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var row = domainEntities.CreateSequoiaEntity<IWorksheetRow>();
            row.LineNumber = 1;
            var declared = domainEntities.CreateSequoiaEntity<ITransitionalData>();
            declared.LineNumber = 1;
            // The stored row and its transitional data share line number 1, which marks the row as
            // declared, while the request below carries no rows.
            var dataProvider = new DataProvider(null) { Rows = new List<IWorksheetRow> { row }, TransitionalData = new List<ITransitionalData> { declared } };
            var service = new CYRETIX.Sequoia.WorksheetService.WorksheetService(domainEntities, (IWorksheetDataProvider)dataProvider.GetTransparentProxy(),
                null, null, null, null, new Publisher(), null, null, null);

            var response = service.UpdateWorksheet(new UpdateWorksheetRequest { WorksheetHeader = new WorksheetHeaderDto { WorksheetReference = "WS-1" } });

            // The update is refused with one error and never reaches the data provider's
            // UpdateWorksheet.
            Assert.Single(response.Errors);
            Assert.DoesNotContain("UpdateWorksheet", dataProvider.Calls);
        }

        [Fact]
        public void RoundToNearestHalf_rounds_a_vat_rate_to_the_nearest_half_per_cent()
        {
            Assert.Equal(20m, 19.97m.RoundToNearestHalf());
            Assert.Equal(12.5m, 12.3m.RoundToNearestHalf());
            // Doubling 17.25 gives 34.5, and rounding that midpoint to even would give 17, so the
            // expected 17.5 shows that midpoints go up. 19.97 and 12.3 show ordinary rounding to
            // the nearer half.
            Assert.Equal(17.5m, 17.25m.RoundToNearestHalf());
        }
    }
}
