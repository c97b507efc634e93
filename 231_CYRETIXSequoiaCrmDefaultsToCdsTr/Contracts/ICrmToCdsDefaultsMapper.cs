/*
 * Declares a single parameterless void method that starts mapping, returning nothing.
 */
namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts
{
    public interface ICrmToCdsDefaultsMapper
    {
        void StartMappingProcess();
    }
}
