/*
 * Four flags marking whether the destination country, origin country, net mass and supplementary
 * units are specified on an item. Each matches a nullable member of IDeclarationItemData.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationItemFecInstructionData
    {
        bool DestinationCountrySpecified { get; set; }
        bool OriginCountrySpecified { get; set; }
        bool NetMassSpecified { get; set; }
        bool SupplementaryUnitsSpecified { get; set; }
    }
}
