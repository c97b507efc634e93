/*
 * Supplies the list of data gatherers used by the simple install.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public interface IDataGathererFactory
    {
        IList<IDataGatherer> GetDataGatherers();
    }
}
