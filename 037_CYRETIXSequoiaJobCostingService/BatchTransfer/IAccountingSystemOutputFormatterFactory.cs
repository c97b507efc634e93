/*
 * Declares a factory contract that returns an output formatter for an accounting system code.
 */
namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer
{
    public interface IAccountingSystemOutputFormatterFactory
    {
        IAccountingSystemOutputFormatter GetAccountingSystemOutputFormatter(string accountingSystemCode);
    }
}
