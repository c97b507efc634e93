#region Using Directives

using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.DataContracts;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.ServiceContracts
{
    /// <summary>
    /// Contract for update services.
    /// </summary>
    [ServiceContract]
    public interface IUpdateLauncherService
    {
        /// <summary>
        /// Gets the latest version of the given application.
        /// </summary>
        /// <param name="request">
        /// A request for information about the
        /// latest version of which application.
        /// </param>
        /// <returns>Information about the latest version.</returns>
        [OperationContract(IsOneWay = false)]
        GetLatestVersionResponse GetLatestVersion(GetLatestVersionRequest request);

        /// <summary>
        /// Gets the latest version of the given application.
        /// </summary>
        /// <param name="request">
        /// A request for information about the
        /// latest version of which application and which offset
        /// of bytes to start downloading from.
        /// </param>
        /// <returns>
        /// The latest version as a
        /// massively enormous byte stream, enjoy.
        /// </returns>
        [OperationContract(IsOneWay = false)]
        System.IO.Stream GetLatest(GetLatestRequest request);
    }
}
