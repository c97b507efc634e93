using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public interface IDataGatherer
    {
        /// <summary>
        /// Gets the priority of the data gatherer. Higher priority performs before lower priority.
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Gathers data from a pre-configured source and updates the respective fields in the installation meta data that has been passed in.
        /// </summary>
        /// <param name="stateBag">Installation meta data to be updated with gathered data.</param>
        /// <returns>A list of problems as DataGathererProblems enums.</returns>
        IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag);
    }
}
