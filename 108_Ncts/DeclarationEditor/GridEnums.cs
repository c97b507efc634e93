/*
 * Names the eleven grid kinds of the Ncts declaration editor. None has an explicit value, so Seals
 * is 0 and RoutingCountries is 10.
 */
namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public enum NctsDeclarationGridType
    {
        Seals,
        TransitOffices,
        Guarantees,
        Items,
        PreviousAdministrativeReferences,
        ProducedDocuments,
        Packages,
        SpecialMentions,
        Containers,
        SensitiveGoods,
        RoutingCountries
    }
}
