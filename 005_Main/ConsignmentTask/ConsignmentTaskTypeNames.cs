/*
 * Holds the type name string for the ICS declaration consignment task.
 */
namespace CYRETIX.Sequoia.Client.Interface.ConsignmentTask
{
    public static class ConsignmentTaskTypeNames
    {
        public static string IcsDeclarationTaskName = "consignmentTask/icsDeclarationTask";
    }
}
