/*
 * Contract that yields a local reference number string from an optional serial number and an
 * override value.
 */
namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
    public interface IIcsLocalReferenceManager
    {
        string GetLocalReferenceNumber(int? lrnSerialNumber, string lrnOverride);
    }
}
