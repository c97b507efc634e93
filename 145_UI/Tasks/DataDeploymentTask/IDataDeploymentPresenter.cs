/*
 * Deploys data and raises TableUpdateStatusChanged with a package, its process status and a string
 * for each update.
 */
using System;
using CYRETIX.Sequoia.ReferenceDataDeploy;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask
{
    public interface IDataDeploymentPresenter
    {
        void DeployData();
        event Action<PackageDetail, EngineStatusEventArgs.ProcessStatus, string> TableUpdateStatusChanged;
    }
}
