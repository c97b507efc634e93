/*
 * Defines internal constants naming the consignment type resources.
 */
namespace CYRETIX.Sequoia.Client.Erts
{
    // ReSharper disable once InconsistentNaming
    internal class ResourceNames
    {
        internal const string BasicConsignmentTypeName = "res://BasicConsignmentTypeName";
        internal const string MasterConsignmentTypeName = "MasterConsignmentTypeName";
        internal const string HouseConsignmentTypeName = "HouseConsignmentTypeName";
    }
}
