/*
 * Declares the update client contract: GetLatestVersion returns the latest version as a string and
 * GetLatest returns it as a Stream, each choosing the 64-bit build through a flag.
 */
using System.IO;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Common.WcfService;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.UpdateLauncher
{
    public interface IUpdateLauncherServiceClient : IServiceClient
    {
        string GetLatestVersion(bool get64BitVersion);
        Stream GetLatest(bool get64BitVersion);
    }
}
