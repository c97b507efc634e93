/*
 * Resource URIs for the declaration images used for add, delete, add-info and inventory-linked,
 * which are looked up by these string keys.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    internal class ResourceNames
    {
        internal const string ResourceAddImageUri = "res://declarationAddImage";
        internal const string ResourceDeleteImageUri = "res://declarationDeleteImage";
        internal const string ResourceAddInfoImageUri = "res://declarationAddInfoImage";
        internal const string ResourceInventoryLinkedDeclarationImageUri = "res://declarationInventoryLinkedImage";
    }
}
