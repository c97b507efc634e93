/*
 * Checks the server installer's Unity configuration by resolving its install-task factory in a
 * second application domain. That domain is set up with the installer's own configuration file. A
 * MarshalByRefObject probe does the resolving over there and hands back plain string arrays. The
 * test compares the ordered tasks and their view types with a fixed list. It also checks that
 * every concrete task and sub-task class in the installer assembly is produced by the factory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Server.Installer;
using CYRETIX.Sequoia.Server.Installer.Tasks;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ServerInstaller
{
    /// <summary>
    /// Belongs to the Windows Forms collection, so xUnit never runs it in parallel with the other
    /// tests that create controls.
    /// </summary>
    [Collection("Windows Forms")]
    public class InstallationContainerTests
    {
        /// <summary>Runs in an application domain whose configuration file is the installer's exe.config.</summary>
        public class Probe : MarshalByRefObject
        {
            public string[] Tasks { get; private set; }
            public string[] TaskTypes { get; private set; }
            public string[] TaskClasses { get; private set; }
            public string[] SubTasks { get; private set; }
            public string[] SubTaskClasses { get; private set; }

            public void Resolve()
            {
                // GetContainer reads the named container from the current domain's configuration.
                // That is why this must run in the domain the test creates.
                var container = new UnityContainerFactory().GetContainer("InstallationContainer");
                // as the host presenter does before it asks the factory for the tasks
                container.RegisterInstance<ISafeInvoker>(new SafeInvoker(new Control()), new ContainerControlledLifetimeManager());
                var factory = container.Resolve<IInstallTaskFactory>();

                // Each entry is the task's UniqueIdentifier, a space and its view's control type
                // name. A task whose View is not a Control gives an empty name, as in the
                // CleanUpTask entry.
                Tasks = factory.GetTasks().Select(x => x.UniqueIdentifier + " " + (x.View as Control)?.GetType().Name).ToArray();
                TaskTypes = factory.GetTasks().Select(x => x.GetType().Name).ToArray();
                // Reflection collects the concrete, non-abstract IInstallTask classes of the
                // installer assembly. These are the yardstick the factory's list is compared with.
                TaskClasses = typeof(IInstallTask).Assembly.GetTypes()
                    .Where(x => typeof(IInstallTask).IsAssignableFrom(x) && x.IsClass && !x.IsAbstract).Select(x => x.Name).ToArray();
                SubTasks = factory.GetSubTasks().Select(x => x.GetType().Name).ToArray();
                SubTaskClasses = typeof(IInstallSubTask).Assembly.GetTypes()
                    .Where(x => typeof(IInstallSubTask).IsAssignableFrom(x) && x.IsClass && !x.IsAbstract).Select(x => x.Name).ToArray();
            }
        }

        [Fact]
        public void TheInstallersContainerHoldsEveryTaskWithItsViewAndEverySubTask()
        {
            var domain = AppDomain.CreateDomain("ServerInstaller", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYRETIX.Sequoia.Server.Installer.exe.config")
            });
            try
            {
                // CreateInstanceAndUnwrap builds the probe in the other domain and returns a
                // proxy. Resolve runs there, and reading the properties copies the string arrays
                // back.
                var probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
                probe.Resolve();

                // Assert.Equal compares the two sequences item by item, so the task order is
                // checked as well as the names.
                Assert.Equal(new[]
                {
                    "PrerequisitePresenter PrerequisiteView",
                    "SimpleInstallTaskPresenter SimpleInstallTaskView",
                    "PrintServiceConfigurationTask PrinterConfigurationHostView",
                    "CachingDatabaseUpdatePresenter DatabaseDeploymentView",
                    "SequoiaDatabaseDeploymentPresenter DatabaseDeploymentView",
                    "DataWarehouseDatabaseDeploymentPresenter DatabaseDeploymentView",
                    "DataDeploymentPresenter DataDeploymentView",
                    "MessageQueueingTaskPresenter MessageQueueingTaskView",
                    "OrganisationPresenter OrganisationView",
                    "ServiceInstallPresenter ServiceInstallView",
                    "UpdateDataWarehouseTablesTask DataWarehouseDbRebuildView",
                    "WorksheetTranslatorPresenter WorkSheetTranlatorView",
                    "FileLocationSetupTask FileLocationSetupView",
                    "HttpProxyVersionSetupTaskPresenter HttpProxyVersionSetupTaskView",
                    "TaskSummaryPresenter SummaryView",
                    "CleanUpTask ",
                }, probe.Tasks);
                // Both sides are sorted so order is ignored. A task class the factory never
                // creates, or one it creates twice, still makes the sequences differ.
                Assert.Equal(probe.TaskClasses.OrderBy(x => x), probe.TaskTypes.OrderBy(x => x));
                Assert.Equal(probe.SubTaskClasses.OrderBy(x => x), probe.SubTasks.OrderBy(x => x));
                // Fixes the sub-task count at 35, so adding or removing a sub-task means changing
                // this number.
                Assert.Equal(35, probe.SubTasks.Length);
            }
            finally
            {
                // Unloading in finally discards the second domain and everything loaded into it,
                // even after a failed assertion.
                AppDomain.Unload(domain);
            }
        }
    }
}
