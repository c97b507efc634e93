/*
 * Gives callers the latest standing data version and its download through a service proxy. Each
 * method opens a fresh disposable proxy from the base class, makes one request with the test flag,
 * and disposes the proxy before returning. The download is copied into memory so the caller can
 * still read it after the proxy is gone.
 */
using CYRETIX.Common;
using IStandingDataDownloadService = CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.ServiceContracts.IStandingDataDownloadService;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.StandingDataDownloadService.DataContracts;
using System.IO;

namespace CYRETIX.Sequoia.Server.Client.StandingDataDownloadService
{
    public class StandingDataDownloadServiceClient : ServiceClient<IStandingDataDownloadService>, IStandingDataDownloadServiceClient
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configurationEndPointName">Endpoint name in the configuration file</param>
        /// <param name="credential">Must be a non-System Credential</param>
        public StandingDataDownloadServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
        }


        /// <summary>
        /// Returns latest version number of the standing data
        /// </summary>
        public string GetLatestVersionNumber(bool isTest)
        {
            // The proxy is disposed when this block ends, so it serves only this single request.
            using(ServiceClientWrapper<IStandingDataDownloadService> wrapper = GetDisposableProxy())
            {
                return wrapper.Channel.GetLatestVersionNumber(new GetVersionNumberRequest { IsTest = isTest }).VersionNumber;
            }
        }


        /// <summary>
        /// Download zip of latest standing data
        /// </summary>
        public Stream GetLatest(bool isTest)
        {
            // The remote stream is read inside the using block below, so its content must be
            // buffered here before the proxy is disposed; the caller owns and should dispose the
            // returned stream.
            Stream ms = new MemoryStream();
            using (ServiceClientWrapper<IStandingDataDownloadService> wrapper = GetDisposableProxy())
            {
                Utilities.CopyStream(wrapper.Channel.GetLatest(new GetLatestVersionRequest { IsTest = isTest }), ms);
            }
            return ms;
        }
    }
}
