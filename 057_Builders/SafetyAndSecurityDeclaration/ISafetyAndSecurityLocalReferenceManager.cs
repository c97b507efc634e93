/*
 * Produces a local reference number from an optional serial number and an override string.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    public interface ISafetyAndSecurityLocalReferenceManager
    {
        string GetLocalReferenceNumber(int? lrnSerialNumber, string lrnOverride);
    }
}
