/*
 * Declares one package on a declaration item: a kind link, an optional count and marks text.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    
    public interface IGbDeclarationPackageData
    {
        System.Guid PackageId { get; set; }
        /// <summary>
        /// Holds the owning item's Guid, matching IGbDeclarationItemData.ItemId.
        /// </summary>
        System.Guid ItemId { get; set; }
        System.Guid KindId { get; set; }
        int? NumberOfPackages { get; set; }
        string  Marks { get; set; }
    }
}
