/*
 * Resolves the customs identity code of a CST element to an inventory return code entity and
 * stores it on the acceptance response.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cukfsa
{
    internal static class CukFsaCstSegmentTranslator
    {
        internal static void TranslateCstSegment(CukFsaCstCustomsIdentityCodeElement segment, SadAcceptanceResponse acceptanceResponse)
        {
            // An empty code leaves the response's current return code untouched.
            if (string.IsNullOrEmpty(segment.CodeIdentification))
            {
                return;
            }

            // The lookup goes through the response's own persistence manager.
            var manager = acceptanceResponse.PersistenceManager;
            var query = InventoryReturnCodeQueries.GetInventoryReturnCodeByCode(segment.CodeIdentification);
            acceptanceResponse.InventoryReturnCode = manager.GetEntity<InventoryReturnCode>(query);
        }
    }
}
