/*
 * Holds a declaration UCR and a master UCR as settable strings, exposed through the
 * contracts-model interface imported under an alias.
 */
using IModelCdsOfflineExportMessageData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsOfflineExportMessageRequestData;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    internal class CdsOfflineExportMessageRequestData : IModelCdsOfflineExportMessageData
    {
        public string DeclarationUcr { get; set; }
        public string MasterUcr { get; set; }
    }
}
