/*
 * Contract for running one stored procedure described by a configuration element.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StoredProcedureRunner
{
    public interface IExecuteStoredProcedure
    {
        void ExecuteProcedure(StoredProcedureConfigurationElement storedProcedureToExecute);
    }
}
