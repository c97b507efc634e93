/*
 * Holds the code, reference and other information for one produced document to add to an NCTS
 * item. Values are set once in the constructor and are read-only from outside.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class NctsProducedDocumentDefaults
    {
        public string ProducedDocumentCode { get; private set; }

        public string ProducedDocumentReference { get; private set; }

        public string ProducedDocumentOtherInformation { get; private set; }

        public NctsProducedDocumentDefaults(string code, string reference, string otherInformation)
        {
            ProducedDocumentCode = code;
            ProducedDocumentReference = reference;
            ProducedDocumentOtherInformation = otherInformation;
        }
    }
}
