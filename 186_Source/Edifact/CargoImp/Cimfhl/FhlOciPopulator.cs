/*
 * Turns each regulatory control information entry into one entry on an
 * OtherControlInformationSegment.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlOciPopulator
    {
        internal void PopulateMessage(OtherControlInformationSegment segment,
                                      IFhlOtherControlInformation otherControlInformation)
        {
            // Stops when either the container or its list is null, so both cases add nothing.
            if (otherControlInformation?.RegulatoryControlInformation == null)
            {
                return;
            }

            foreach (IFhlRegulatoryControlInformation regulatoryControlInformation in
                otherControlInformation.RegulatoryControlInformation)
            {
                // A missing country falls back to the empty string, so the entry is still added
                // with no country.
                var countryCode = regulatoryControlInformation?.Country?.IsoCode ?? "";
                var informationIdentifier = regulatoryControlInformation.InformationIdentifier;
                var regulatoryControlInformationIdentifier =
                    regulatoryControlInformation.RegulatoryControlInformationIdentifier;
                var controlInformationIdentifier = regulatoryControlInformation.ControlInformationIdentifier;

                // The argument order matches the trader identifier entries built in
                // CimfhlPopulator: country, information identifier, regulatory control identifier,
                // then control information.
                segment.AddSegmentInformation(countryCode, informationIdentifier,
                    regulatoryControlInformationIdentifier,
                    controlInformationIdentifier);
            }
        }
    }
}
