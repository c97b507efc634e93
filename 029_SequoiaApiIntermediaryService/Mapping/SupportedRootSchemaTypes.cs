/*
 * Lists the root schema kinds a SequoiaRequest can carry; the communication classes pick requests
 * by these values, such as Shipment, ShipmentIdentifier and Transaction.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping
{
    public enum SupportedRootSchemaTypes
    {
        Client,
        Job,
        JobIdentifier,
        DeleteJob,
        ImportDeclaration,
        ImportDeclarationIdentifier,
        ImportDeclarationCancellation,
        ExportDeclaration,
        ExportDeclarationIdentifier,
        ExportDeclarationCancellation,
        Shipment,
        ShipmentIdentifier,
        DeleteShipment,
        AgentInventoryIdentifier,
        Link,
        Transaction
    }
}
