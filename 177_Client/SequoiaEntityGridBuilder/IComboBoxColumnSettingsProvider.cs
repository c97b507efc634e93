/*
 * Declares a receiver of combo box settings for a named grid column.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public interface IComboBoxColumnSettingsProvider
    {
        void AddLookupEditColumnSetting(string columnName, ComboBoxColumnSettings comboBoxColumnSettings);
    }
}
