/*
 * Immutable pair of a CRM account identifier and a party type string. The presenter matches
 * fetched records to these by account Id to label each row.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AdditionalInformationSelection
{
    public class CrmAdditionalInformationSelectionInfo : ICrmAdditionalInformationSelectionInfo
    {
        public IEntityIdentifier CrmAccountIdentifier { get; }
        public string PartyType { get; }

        public CrmAdditionalInformationSelectionInfo(IEntityIdentifier crmAccountIdentifier, string partyType)
        {
            CrmAccountIdentifier = crmAccountIdentifier;
            PartyType = partyType;
        }
    }
}
