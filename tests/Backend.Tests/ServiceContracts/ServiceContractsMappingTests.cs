/*
 * Checks that domain objects survive the conversions used at service boundaries. A search query
 * and an air waybill header are converted to DTOs and back. Every comparison operator is checked
 * for a wire id of its own that maps back to it, and a declaration is mapped to the gateway's
 * message type. Each test builds its input in memory and compares fields of the result, with no
 * service or database involved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Cds;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServiceContracts
{
    public class ServiceContractsMappingTests
    {
        [Fact]
        public void AFindQuerySentToAServiceComesBackWithItsGroupsLinesAndOperators()
        {
            // the client sends its search (find declarations, agent inventories, …) as a SequoiaQueryDto; the service rebuilds the query
            var line = new QueryLine("DeclarationUcr", ComparisonOperator.StartsWith, QueryOperator.NotSet, new object[] { "GB1" });
            // One And group holds one StartsWith line; the line's own operator is NotSet, and the
            // asserts check that this value is kept as it is.
            var query = new SequoiaQuery("find", new IQueryGroup[] { new QueryGroup(QueryOperator.And, new IQueryLine[] { line }) });

            // Round trip through the DTO: a field dropped in either direction shows up as a
            // mismatch below.
            var rebuilt = query.ToDto().ToDomain();

            var group = rebuilt.QueryGroups.Single();
            var rebuiltLine = group.QueryLines.Single();
            Assert.Equal("find", rebuilt.Name);
            Assert.Equal(QueryOperator.And, group.GroupOperator);
            Assert.Equal("DeclarationUcr", rebuiltLine.QueryField);
            Assert.Equal(ComparisonOperator.StartsWith, rebuiltLine.Operator);
            Assert.Equal(QueryOperator.NotSet, rebuiltLine.LineOperator);
            Assert.Equal("GB1", rebuiltLine.MatchArguments.Single());
        }

        [Fact]
        public void EveryComparisonOperatorCrossesTheWireUnderItsOwnId()
        {
            // Distinct collapses enum members that share a numeric value, so Count below is the
            // number of distinct operator values.
            var operators = Enum.GetValues(typeof(ComparisonOperator)).Cast<ComparisonOperator>().Distinct().ToList();

            var ids = operators.Select(o => o.ToDto().ComparisonOperatorId).ToList();

            // If two operators shared an id, the distinct id count would be smaller than the
            // operator count; for example, three operators mapping to ids 1, 2, 2 give 2 against
            // 3.
            Assert.Equal(operators.Count, ids.Distinct().Count());
            // Each operator must also come back as itself after the round trip.
            Assert.All(operators, o => Assert.Equal(o, o.ToDto().ToDomain()));
        }

        [Fact]
        public void ACdsDeclarationSentToHeliosCarriesItsItemsCommodityDetails()
        {
            // the Helios gateway message is built with AutoMapper; the item members are resolved from the domain item
            var item = new CdsDeclarationItem { CusCode = "0123456-7" };
            var declaration = new CdsDeclaration { DeclarationItems = new List<ICdsDeclarationItem> { item } };

            // The item's CusCode is expected to appear on the mapped item under a member with a
            // different name.
            var heliosDeclaration = DeclarationCustomMapper.MapCdsDeclaration(declaration);

            Assert.Equal("0123456-7", heliosDeclaration.Items.Single().CustomsUnionAndStatisticsNumber);
        }

        [Fact]
        public void AnAirWaybillHeaderKeepsItsTypeThroughTheTransportationContract()
        {
            var header = new AirWaybillHeader { Id = Guid.NewGuid(), AirWaybillType = AirWaybillType.House };

            var rebuilt = header.ToDto().ToDomain(new DomainEntitiesProvider(new UnityContainer()));

            Assert.Equal(AirWaybillType.House, rebuilt.AirWaybillType);
        }
    }
}
