/*
 * Defines the states of a stock removal with explicit integer values, so reordering members does
 * not change any member's number.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Enums
{
	public enum StockRemovalState
	{
        NotProcessed = 0,
        Processing = 1,
        Processed = 2,
        GroupingError = 3,
        DeclarationBuildError = 4,
        ConfigurationError = 5,
        Deleted = 6,
        //These 2 are used for Direct Exports
        AwaitingExportDetails = 7,
        Finalised = 8,
	}
}
