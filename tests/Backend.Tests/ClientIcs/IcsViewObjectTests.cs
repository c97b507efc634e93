/*
 * Tests two ICS2 client view objects built straight from entities: the information request view
 * that turns a query's amendments into response rows, and the consignment summary that shows a
 * task's status. The query and its amendments come from a DomainEntitiesProvider over an empty
 * Unity container; the task is built with its constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.ConsignmentTask.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientIcs
{
    public class IcsViewObjectTests
    {
        // An ICS2 information request asking for two amendments: each response row keeps the reference of the amendment it answers
        [Fact]
        public void EachAmendmentRowKeepsTheReferenceOfItsOwnAmendment()
        {
            var provider = new DomainEntitiesProvider(new UnityContainer());
            var query = provider.CreateSequoiaEntity<IIcsAdditionalInformationQuery>();
            query.Amendments = new List<IIcsAmendmentQuery> { Amendment(provider, "A1"), Amendment(provider, "A2") };

            // The Guid and the empty response code list only fill the constructor; the test
            // compares the amendment references alone, A1 then A2 in the query's order.
            var viewObject = new IcsAdditionalInformationQueryViewObject(query, Guid.NewGuid(), new List<IcsResponseCodeViewObject>());

            Assert.Equal(new[] { "A1", "A2" }, viewObject.Amendments.Select(x => x.Reference));
        }

        // A consignment task with no status date shows its status
        [Fact]
        public void ATaskWithoutAStatusDateShowsItsStatus()
        {
            // Only Status is set, so every other property of the task keeps its default.
            var summary = new IcsConsignmentSummaryViewObject(new IcsConsignmentTask { Status = "Created" });

            Assert.Equal("Created", summary.Status);
        }

        private static IIcsAmendmentQuery Amendment(DomainEntitiesProvider provider, string reference)
        {
            // Each amendment carries one additional information entity from the same provider;
            // only Reference is compared.
            var amendment = provider.CreateSequoiaEntity<IIcsAmendmentQuery>();
            amendment.Reference = reference;
            amendment.AdditionalInformation = new List<IIcsAmendmentQueryAdditionalInformation> { provider.CreateSequoiaEntity<IIcsAmendmentQueryAdditionalInformation>() };
            return amendment;
        }
    }
}
