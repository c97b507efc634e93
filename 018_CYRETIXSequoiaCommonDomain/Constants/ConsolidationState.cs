/*
 * Lists GUID string identifiers for consolidation states: created, finalisation in progress,
 * finalised, unfinalised and error in finalisation. Nothing here enforces an order between them.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class ConsolidationState
    {
        public const string ConsolidationCreated = "8A22BDAC-846C-4FA8-8171-9E4B00E2663D";
        public const string FinalisationInProgress = "EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7";
        public const string ConsolidationFinalised = "06B1694F-6C97-46A6-BE0F-9E4B00E27B61";
        public const string ConsolidationUnfinalised = "BE4A9A24-F35C-4589-8D1F-9E79011D8065";
        public const string ErrorInFinalisation = "8D4FC265-A528-45A4-8EB0-9F49007145BB"; 
    }
}
