/*
 * Exposes three boolean limits: inventory-linked only, import only and export only.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public interface IDeclarationInformation
    {
        bool InventoryLinkedOnly { get; }
        bool ImportOnly { get; }
        bool ExportOnly { get; }
    }
}
