// Written for the build: the DevForce grid builders' counterpart of 177's SequoiaEntityGridBuilder.ILookupEditColumnSettingsProvider,
// which the customs grid builders implement and their presenters' editor setup hands the lookup settings to; no file declares it here.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public interface ILookupEditColumnSettingsProvider
    {
        void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings);
    }
}
