/*
 * Declares a receiver of lookup editor settings for a named grid column.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public interface ILookupEditColumnSettingsProvider
    {
        void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings);
    }
}
