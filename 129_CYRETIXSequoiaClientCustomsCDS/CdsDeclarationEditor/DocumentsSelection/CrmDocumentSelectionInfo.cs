/*
 * Pairs a CRM account identifier with a party type string, both set only through the constructor;
 * the document selection presenter fetches documents by the identifier and puts the party type on
 * each resulting grid row.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentsSelection
{
    public class CrmDocumentSelectionInfo : ICrmDocumentSelectionInfo
    {
        public IEntityIdentifier CrmAccountIdentifier { get; private set; }
        public string PartyType { get; private set; }

        public CrmDocumentSelectionInfo(IEntityIdentifier crmAccountIdentifier, string partyType)
        {
            CrmAccountIdentifier = crmAccountIdentifier;
            PartyType = partyType;
        }
    }
}
