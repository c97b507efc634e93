/*
 * One regulatory control entry, held in the list of an IFhlOtherControlInformation: a country
 * lookup plus three identifier strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlRegulatoryControlInformation : ISequoiaEntity, IUniqueIdentifier
    {
        ICountryLookup Country  { get; set; }

        string InformationIdentifier { get; set; }

        string ControlInformationIdentifier { get; set; }

        string RegulatoryControlInformationIdentifier { get; set; }
    }
}
