/*
 * Manager for C21 additional information. It is handed the declaration view object and a lookup
 * service, and is later torn down.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface IC21AdditionalInformationManager
    {
        void Manage(CdsDeclarationViewObject viewObject, ISequoiaEntityLookupService lookupService);
        void TearDown();
    }
}
