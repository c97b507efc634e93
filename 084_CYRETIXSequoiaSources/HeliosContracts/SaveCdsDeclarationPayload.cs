/*
 * Holds the two fields of a save-declaration body: reference number and declaration.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts
{
    public class SaveCdsDeclarationPayload
    {
        public string LocalReferenceNumber { get; set; }
        public string DeclarationToSave { get; set; }
    }
}
