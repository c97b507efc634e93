/*
 * Runs one DirectDataRow's command on a connection and transaction that the caller supplies.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System.Data.Common;

	public interface ICommandBuildStrategy
    {
        void ExecuteCommand(DirectDataRow row, DbConnection connection, DbTransaction transaction);
    }
}
