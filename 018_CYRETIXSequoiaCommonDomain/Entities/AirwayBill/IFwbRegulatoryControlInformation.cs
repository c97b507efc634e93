/*
 * Declares one regulatory control entry: a country lookup and three separate identifier strings
 * for information, control and regulatory control.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbRegulatoryControlInformation : ISequoiaEntity, IUniqueIdentifier
    {
        ICountryLookup Country { get; set; }
        string InformationIdentifier { get; set; }
        string ControlInformationIdentifier { get; set; }
        string RegulatoryControlInformationIdentifier { get; set; }
    }
}
