/*
 * Exercises installer sub-tasks and data gatherers directly against the real file system in
 * temporary folders, and each test deletes its folder in a finally block. It covers the hosts-file
 * updater, and a database deployment rerun after a failure through a deployer that calls back at
 * once. It also covers reading a document store config with no repository setting, treating a
 * missing server folder as a fresh install, and a services gatherer fed by answering proxies. The
 * gatherers share data through a string-keyed state bag. They read keys such as ServerDirectory
 * and InstallType and write results into the bag or into the InstallationMetaData under
 * InstallationMetaDataKey.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Common.DataConfiguration;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Server.Installer;
using CYRETIX.Sequoia.Server.Installer.DatabaseImpl;
using CYRETIX.Sequoia.Server.Installer.Tasks.SequoiaDbTask.SubTasks;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.SubTasks.HostsFileUpdaterImpl;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask;
using CYRETIX.Sequoia.Server.Installer.Tasks;
using Xunit;

namespace Backend.Tests.ServerInstaller
{
    public class InstallerSubTaskTests
    {
        // The installer points the server's host name at its address and leaves every other host's line alone
        [Fact]
        public void AddingAnEntryReplacesOnlyTheLinesOfThatHostName()
        {
            // The hosts file is created inside the folder of the file system handed to the
            // updater.
            var fileSystem = new OneFolder();
            var hosts = Path.Combine(fileSystem.Folder, "hosts");
            // The file starts with a comment naming the host, then the host's own line, then a
            // line for a different host whose name contains it, then a lower-case line for the
            // same name.
            File.WriteAllText(hosts, string.Join(Environment.NewLine,
                "# SequoiaServer", "10.0.0.1\tSequoiaServer", "10.0.0.9\tMySequoiaServer", "10.0.0.8 sequoiaserver"));
            try
            {
                Assert.True(new HostsFileUpdater(fileSystem).AddHostEntry("10.0.0.2", "SequoiaServer"));

                // Both lines for SequoiaServer are gone, the lower-case one included, so the name
                // is matched without regard to case. The comment line and MySequoiaServer's line
                // survive, and the new tab-separated entry is appended at the end.
                Assert.Equal(new[] { "# SequoiaServer", "10.0.0.9\tMySequoiaServer", "10.0.0.2\tSequoiaServer" },
                    File.ReadAllText(hosts).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
            finally
            {
                Directory.Delete(fileSystem.Folder, true);
            }
        }

        /// <summary>Reports the deployment's end at once, failed or not.</summary>
        private sealed class Deployer : IDeployFromDbSchema
        {
            /// <summary>
            /// Succeeds chooses the result the next Execute reports. Runs counts the calls.
            /// </summary>
            public bool Succeeds { get; set; }
            public int Runs { get; private set; }

            public void Execute(string databaseName, string dacPacFileName, IConnectionStringProvider connectionStringProvider,
                Action<DatabaseSetupTaskCompleteArgs> callback, string dataFolderPath, bool doNotTrustServerCertificate)
            {
                Runs++;
                // The callback runs before Execute returns, so the task's state is final as soon
                // as task.Execute returns. A failed run carries a Login failed exception as its
                // error.
                callback(new DatabaseSetupTaskCompleteArgs { Successful = Succeeds, Error = Succeeds ? null : new InvalidOperationException("Login failed") });
            }
        }

        // A database deployment that failed is run again once the fault is put right
        [Fact]
        public void ADeploymentRunAgainAfterAFailureDeploysAndEndsOk()
        {
            // The environment's folder must hold SequoiaDB.dacpac. An empty file is enough,
            // because this deployer never reads it.
            var installer = new TempFolderEnvironment();
            Directory.CreateDirectory(installer.Folder);
            File.WriteAllText(Path.Combine(installer.Folder, "SequoiaDB.dacpac"), string.Empty);
            var deployer = new Deployer();
            var task = new DeploySequoiaDatabase(installer, new FileSystemFactory(), deployer);
            // The task takes its connection string from the metadata stored under
            // InstallationMetaDataKey.
            var stateBag = new Dictionary<string, object>
            {
                { "InstallationMetaDataKey", new InstallationMetaData(null) { SequoiaDbConfigurationConnectionString = "Data Source=.;Initial Catalog=SequoiaDB;Integrated Security=True" } }
            };
            try
            {
                task.Execute(stateBag);
                // The first run fails, which leaves the task in the Error state for the rerun to
                // recover from.
                Assert.Equal(InstallStateEnum.Error, task.State);

                deployer.Succeeds = true;
                task.Execute(stateBag);

                // Two runs show that the task deploys again after a failure rather than skipping.
                Assert.Equal(2, deployer.Runs);
                Assert.Equal(InstallStateEnum.OK, task.State);
                // The rerun must also clear the first run's error details, not just set the state
                // to OK.
                Assert.Empty(task.ErrorDetails);
            }
            finally
            {
                Directory.Delete(installer.Folder, true);
            }
        }

        // An upgrade reads a document store config that lacks the repository setting
        [Fact]
        public void AServiceConfigWithoutTheRepositorySettingGivesAnEmptyLocationAndNoException()
        {
            // A random folder under the temp path plays the server directory. Its
            // DocumentStoreService subfolder holds the service config.
            var server = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var documentStore = Directory.CreateDirectory(Path.Combine(server, "DocumentStoreService")).FullName;
            // The settings section has one setting with no name attribute and one named Other.
            // Neither is the repository setting, so the gatherer finds no location to read.
            File.WriteAllText(Path.Combine(documentStore, "CYRETIX.Sequoia.DocumentStoreService.exe.config"),
                "<configuration><applicationSettings><CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties.Settings>" +
                "<setting><value>C:\\NoName</value></setting><setting name=\"Other\"><value>C:\\Other</value></setting>" +
                "</CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Properties.Settings></applicationSettings></configuration>");
            var metaData = new InstallationMetaData(null);
            var stateBag = new Dictionary<string, object>
            {
                { "InstallType", InstallType.Upgrade }, { "InstallationMetaDataKey", metaData }, { "ServerDirectory", server }
            };
            try
            {
                var problems = new FileRepositoryDataGatherer(new FileSystemFactory()).GatherData(stateBag);

                // The missing setting yields an empty string, not null and not an exception.
                Assert.Equal(string.Empty, metaData.DocumentStoreLocation);
                Assert.Contains(DataGathererProblems.Database, problems); // no AgentInventoryService / TariffService folders
            }
            finally
            {
                Directory.Delete(server, true);
            }
        }

        // A fresh install whose server folder is not there yet is a fresh installation, not a failure
        [Fact]
        public void AServerFolderThatIsNotThereYetIsAFreshInstallation()
        {
            // The random path does not exist. The gatherer reports no problems and writes
            // InstallType.Fresh into the bag.
            var stateBag = new Dictionary<string, object> { { "ServerDirectory", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) } };

            Assert.Empty(new InstallationTypeDataGatherer(new FileSystemFactory()).GatherData(stateBag));
            Assert.Equal(InstallType.Fresh, stateBag["InstallType"]);
        }

        // The services of an upgrade gathered without a fault give no service configuration problem
        [Fact]
        public void ServicesGatheredWithoutAFaultReportNoProblem()
        {
            // Both collaborators answer with empty lists, so there are neither installed nor
            // embedded services to compare.
            var gatherer = new ServicesDataGatherer(
                AnsweringProxy.For<IWindowsServiceController>(new Dictionary<string, object> { { "GetInstalledServiceInformation", new List<IWindowsServiceInformation>() } }),
                AnsweringProxy.For<IEmbeddedInformationProvider>(new Dictionary<string, object> { { "GetServiceInformation", new List<IEmbeddedServiceInformation>() } }));
            var stateBag = new Dictionary<string, object> { { "InstallType", InstallType.Upgrade }, { "InstallationMetaDataKey", new InstallationMetaData(null) } };

            // An upgrade with no services on either side yields an empty problem list.
            Assert.Empty(gatherer.GatherData(stateBag));
        }
    }
}
