/*
 * Runs the segment mapper for other customs and regulatory control information on a house waybill
 * that has two entries. It checks that both entries are kept, in their original order.
 */
using CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using Microsoft.Practices.Unity;
using Xunit;
using Fhl = CYRETIX.Sequoia.Api.Common.Domain.Fhl;

namespace Backend.Tests.Api
{
    public class FhlOtherControlInformationMapperTests
    {
        [Fact]
        public void EveryOtherControlInformationEntryOfAHouseWaybillIsKept()
        {
            // A provider over an empty Unity container, used both to create the house waybill and
            // by the mapper itself.
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var houseWaybill = domainEntities.CreateSequoiaEntity<IFhlHouseWaybillDetails>();
            var message = new FhlHouseWaybillDetailsMessageObject
            {
                otherControlInformation = new[]
                {
                    Entry("IMP", "M", "GB123456789000"),
                    Entry("EXP", "T", "DE987654321000")
                }
            };

            // The mapper gets the provider plus two null arguments; the mapping asserted below is
            // expected to work without them.
            new Segment6OtherCustomsRegulatoryControlInformationFhlMapper(domainEntities, null, null).MapFhlHouseWaybillDetails(houseWaybill, message);

            var entries = houseWaybill.OtherControlInformationData.RegulatoryControlInformation;
            // Two entries in, two entries out: a mapper that kept only the first or the last entry
            // would fail here.
            Assert.Equal(2, entries.Count);
            // The supplementary text of each entry is what appears as
            // ControlInformationIdentifier, and its position shows that the order is preserved.
            Assert.Equal("GB123456789000", entries[0].ControlInformationIdentifier);
            Assert.Equal("DE987654321000", entries[1].ControlInformationIdentifier);
        }

        /// <summary>
        /// Builds one message entry. The first argument becomes the information identifier, the
        /// second the control identifier and the third the supplementary information.
        /// </summary>
        private static Fhl.otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation Entry(string informationIdentifier, string controlIdentifier, string supplementaryInformation)
        {
            return new Fhl.otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation
            {
                information = new Fhl.information { identifier = informationIdentifier },
                customsSecurityAndRegulatoryControlInformation = new Fhl.customsSecurityAndRegulatoryControlInformation { identifier = controlIdentifier },
                supplementaryCustomsSecurityAndRegulatoryControlInformation = supplementaryInformation
            };
        }
    }
}
