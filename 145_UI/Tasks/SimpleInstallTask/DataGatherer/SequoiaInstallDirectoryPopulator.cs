/*
 * Works out the installation's folders from where this assembly is located, creates any that are
 * missing, and stores their full paths in the state bag for later gatherers. The server directory
 * is the parent of the assembly's folder, MMC Files is inside it, and the Cyretix directory is its
 * parent. A completed call always returns an empty problem list.
 */
using System.Collections.Generic;
using System.IO;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
    public class SequoiaInstallDirectoryPopulator : IDataGatherer
    {
        private readonly IFileSystemFactory m_FilerSystemFactory;

        public int Priority => 10;

        public SequoiaInstallDirectoryPopulator(IFileSystemFactory filerSystemFactory)
        {
            m_FilerSystemFactory = filerSystemFactory;
        }

        public IList<DataGathererProblems> GatherData(IDictionary<string, object> stateBag)
        {
            string assemblyPath = Path.GetDirectoryName(typeof(SequoiaInstallDirectoryPopulator).Assembly.Location);

            IDirectoryWrapper serverDirectory = m_FilerSystemFactory.GetDirectoryWrapper(assemblyPath).Parent;
            IDirectoryWrapper mmcDirectory = m_FilerSystemFactory.GetDirectoryWrapper(Path.Combine(serverDirectory.FullName, "MMC Files"));
            IDirectoryWrapper cyretixDirectory = serverDirectory.Parent;

            SetDirectory(serverDirectory, stateBag, "ServerDirectory");
            SetDirectory(mmcDirectory, stateBag, "MmcDirectory");
            SetDirectory(cyretixDirectory, stateBag, "CyretixDirectory");

            return new List<DataGathererProblems>();
        }

        private void SetDirectory(IDirectoryWrapper directory, IDictionary<string, object> stateBag, string stateBagKey)
        {
            if (!directory.Exists)
            {
                directory.Create();
            }

            // Uses Add rather than the indexer, so running this twice on the same bag throws for a
            // standard dictionary instead of overwriting the entry.
            stateBag.Add(stateBagKey, directory.FullName);
        }


    }
}
