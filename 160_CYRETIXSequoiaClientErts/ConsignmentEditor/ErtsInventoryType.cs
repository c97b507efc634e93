/*
 * Gives each inventory kind a fixed number from 0 to 6. The default value is Basic.
 */
namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    public enum ErtsInventoryType
    {
        /// <summary>
        /// Explicit values keep each number fixed even if members are reordered.
        /// </summary>
        Basic = 0,
        Master = 1,
        House = 2,
        Split = 3,
        PreArrivalBasic = 4,
        PreArrivalMaster = 5,
        PreArrivalHouse = 6
    }
}
