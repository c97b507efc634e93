/*
 * Commands used to choose a request builder. Values are set explicitly and start at 1, so this
 * enum's default value of 0 matches no member.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public enum MessageActionEnum
    {
        Send = 1,
        Cancel = 2,
        Save = 3,
        SaveAmendment = 4,
        SendAmendment = 5,
        UploadDocument = 6,
        SaveCdsOfflineImportDeclaration = 7,
        AssociateMovementReferenceNumbersToFsd = 8,
        DeleteOfflineImportDeclaration = 9,
        ArriveCdsDeclaration = 10,
        GenericPost = 11,
        GenericPut = 12,
        UploadMultipleDocuments = 13,
    }
}
