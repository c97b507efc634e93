
/*
 * Carries flags and counts passed to every rule constructor and DoValidation; none of the rules
 * shown reads or writes them.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation
{
    public class NctsValidationHelper
    {
        public bool GuaranteeReferenceNumberUsed { get; set; }
        public int NumberOfGuaranteeReferences { get; set; }
        public bool DocumentRecordForNotEuT2Exists { get; set; }
        public int ProducedDocumentCode952Count { get; set; }
        public int ContainersCount { get; set; }
    }
}
