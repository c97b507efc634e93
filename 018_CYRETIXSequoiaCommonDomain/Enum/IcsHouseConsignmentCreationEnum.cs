namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum IcsHouseConsignmentCreationEnum
    {
        /// <summary>
        /// Houes consignment is created when a shipment is saved
        /// </summary>
        Shipment = 0,
        /// <summary>
        /// House consignment is created when a declaration is saved
        /// </summary>
        CdsDeclaration = 1
    }
}
