/*
 * Rewrites the HTTP binding used by the server's update service clients, so they pick up the
 * machine's proxy settings. Execute runs one chain of steps: find the binding file, pick a valid
 * tariff download endpoint, read the app config binding, save it, update the client config for the
 * five update endpoints under the server directory, then copy the config file. The first step that
 * fails adds one Warn detail and ends the chain. When any detail exists, a general warning is put
 * first and State ends as Warn, never Error. Setup must supply "ServerDirectory" first. The view's
 * button can rerun the chain through UpdateProxySettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    public class HttpProxyVersionSetupTaskPresenter : IHttpProxyVersionSetupTaskPresenter
    {
        private InstallStateEnum m_State;
        /// <summary>
        /// These three tariff download endpoint names serve twice: they are the candidates passed
        /// to GetValidEndpointObject, and they are assigned to the binding data file's three
        /// endpoint roles.
        /// </summary>
        private const string TARIFF_DOWNLOAD_SERVICE__WITH_HTTP_BINDING_CONFIGURATION_ENDPOINT = "tariff_Download_Service_With_Http_Binding_Configuration_Endpoint";
        private const string TARIFF_DOWNLOAD_SERVICE_WITH_HTTP_BINDING_BUFFERED_AND_USE_DEFAULT_WEB_PROXY_ENDPOINT = "tariff_Download_Service_With_Http_Binding_Buffered_And_Use_Default_Web_Proxy_Endpoint";
        private const string TARIFF_DOWNLOAD_SERVICE_WITH_HTTP_BINDING_BUFFERED_AND_DO_NOT_USE_DEFAULT_WEB_PROXY_ENDPOINT = "tariff_Download_Service_With_Http_Binding_Buffered_And_Do_Not_Use_Default_Web_Proxy_Endpoint";
        private readonly List<IErrorDetail> m_ErrorDetails = new List<IErrorDetail>();
        /// <summary>
        /// Client endpoint names whose binding is switched to the new binding name in the server's
        /// client config.
        /// </summary>
        private readonly List<string> m_SequoiaUpdatesServiceEndpoints = new List<string>();
        private readonly List<string> m_TariffDownloadServiceEndpoints = new List<string>();
        private readonly BindingDataFileImpl m_BindingDataFileImpl;
        private readonly HttpBindingConfigsImpl m_HttpBindingConfigsImpl;
        private readonly IHttpProxyVersionSetupTaskView m_View;
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private string m_ServerInstallationDirectory = string.Empty;

        public HttpProxyVersionSetupTaskPresenter(IHttpProxyVersionSetupTaskView view,
            IEnvironmentWrapper environmentWrapper, IFileSystemFactory fileSystemFactory,
            IXmlSerialization xmlSerialization)
        {
            m_View = view;
            // Gives the view a way back to this presenter, so its button can call
            // UpdateProxySettings.
            m_View.Presenter = this;
            m_SequoiaUpdatesServiceEndpoints.AddRange(new List<string>
            {
                "uploadServiceClientEndpoint",
                "standingDataDownloadEndpointName",
                "tariffDownloadEndpointName",
                "customerLicenceDownloadServiceEndPoint",
                "Default_IEventLoggingServiceClient_Endpoint"
            });
            m_TariffDownloadServiceEndpoints.AddRange(new List<string>
            {
                TARIFF_DOWNLOAD_SERVICE__WITH_HTTP_BINDING_CONFIGURATION_ENDPOINT,
                TARIFF_DOWNLOAD_SERVICE_WITH_HTTP_BINDING_BUFFERED_AND_USE_DEFAULT_WEB_PROXY_ENDPOINT,
                TARIFF_DOWNLOAD_SERVICE_WITH_HTTP_BINDING_BUFFERED_AND_DO_NOT_USE_DEFAULT_WEB_PROXY_ENDPOINT
            });
            // Maps each tariff endpoint name onto one binding role: configuration binding,
            // buffered with default web proxy, and buffered without it.
            m_BindingDataFileImpl = new BindingDataFileImpl(environmentWrapper, fileSystemFactory, xmlSerialization)
            {
                HttpBindingConfigurationEndpoint =
                    TARIFF_DOWNLOAD_SERVICE__WITH_HTTP_BINDING_CONFIGURATION_ENDPOINT,
                HttpBindingBufferedEndpoint =
                    TARIFF_DOWNLOAD_SERVICE_WITH_HTTP_BINDING_BUFFERED_AND_USE_DEFAULT_WEB_PROXY_ENDPOINT,
                HttpBindingBufferedWithoutDefaultWebProxyEndpoint =
                    TARIFF_DOWNLOAD_SERVICE_WITH_HTTP_BINDING_BUFFERED_AND_DO_NOT_USE_DEFAULT_WEB_PROXY_ENDPOINT
            };
            m_HttpBindingConfigsImpl = new HttpBindingConfigsImpl(fileSystemFactory, environmentWrapper);
        }

        public object View { get { return m_View; } }
        public string DisplayName { get { return "Update Http Proxy Settings"; } }
        public string Description { get { return "Update Http Proxy Settings."; } }
        public ImageEnum DisplayImage { get { return ImageEnum.DataAction; } }
        public string UniqueIdentifier { get { return "HttpProxyVersionSetupTaskPresenter"; } }
        public int DisplayOrder { get { return 9000; } }

        public InstallStateEnum State
        {
            get { return m_State; }
            private set
            {
                m_State = value;
                OnPropertyChanged(Utilities.GetMemberName<HttpProxyVersionSetupTaskPresenter>(x => x.State));
            }
        }

        /// <summary>
        /// Returns a new empty list on each read, so this task has no prerequisites and changes to
        /// the list are not kept.
        /// </summary>
        public List<string> Dependencies { get { return new List<string>(); } }
        public event PropertyChangedEventHandler PropertyChanged;
        public List<IErrorDetail> ErrorDetails { get { return m_ErrorDetails; } }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            // The standard IDictionary indexer throws KeyNotFoundException when "ServerDirectory"
            // is missing, and the cast fails if the value is not a string.
            m_ServerInstallationDirectory = (string)setupStateBag["ServerDirectory"];
        }

        public void Execute()
        {
            State = InstallStateEnum.Executing;
            // Clears details from any earlier run, such as one started from the button, so only
            // this run decides the state.
            m_ErrorDetails.Clear();
            RunUpdateProcess();
            // At most one general warning is added per run, because the list was cleared above.
            if (m_ErrorDetails.Any()) AddDefaultWarningToErrorMessageList();
            State = m_ErrorDetails.Any() ? InstallStateEnum.Warn : InstallStateEnum.OK;
        }

        public void UpdateProxySettings()
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            // The first delegate runs the whole Execute chain and the second only logs once it
            // finishes. Results show up only through State, its PropertyChanged event and
            // ErrorDetails.
            var bgWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, arg) => { Execute(); }
                , (sender, args) => { Logger.Info("Finished running update proxy settings"); });

            bgWorker.RunWorkerAsync();
        }

        private void RunUpdateProcess()
        {
            string xmlBindingPath = m_BindingDataFileImpl.GetEndPoint();

            // The three tariff endpoint names are checked against the binding file found above.
            // The Endpoint of the response is used only when IsValidEndpoint is true.
            var validEndpointResponse =
                m_HttpBindingConfigsImpl.GetValidEndpointObject(xmlBindingPath, m_TariffDownloadServiceEndpoints);

            if (!validEndpointResponse.IsValidEndpoint)
            {
                // Every step failure joins that step's error strings with newlines into a single
                // Warn detail, then returns so later steps never see bad input.
                m_ErrorDetails.AddRange(new List<IErrorDetail>
                {
                    new ErrorDetail(InstallStateEnum.Warn,
                        string.Join(Environment.NewLine, validEndpointResponse.Errors))
                });

                return;
            }

            // Unlike the other steps, this response has no success flag, so any entry in Errors
            // counts as failure.
            var appConfigResponse = new AppConfigImpl().GetAppConfigObject(validEndpointResponse.Endpoint);

            if (appConfigResponse.Errors.Any())
            {
                m_ErrorDetails.AddRange(new List<IErrorDetail>
                {
                    new ErrorDetail(InstallStateEnum.Warn, string.Join(Environment.NewLine, appConfigResponse.Errors))
                });

                return;
            }

            var saveBindingDataResponse = m_BindingDataFileImpl.SaveBindingData(appConfigResponse.BindingXmlString);

            if (!saveBindingDataResponse.IsSaveOk)
            {
                m_ErrorDetails.AddRange(new List<IErrorDetail>
                {
                    new ErrorDetail(InstallStateEnum.Warn,
                        string.Join(Environment.NewLine, saveBindingDataResponse.Errors))
                });

                return;
            }

            // Applies the binding name read from the app config to the five update endpoints in
            // the config under the server directory.
            var wcfClientConfigResponse = m_HttpBindingConfigsImpl.UpdateWcfServiceClientConfig(
                appConfigResponse.BindingName,
                m_ServerInstallationDirectory,
                m_SequoiaUpdatesServiceEndpoints);

            if (!wcfClientConfigResponse.IsUpdateOk)
            {
                m_ErrorDetails.AddRange(new List<IErrorDetail>
                {
                    new ErrorDetail(InstallStateEnum.Warn,
                        string.Join(Environment.NewLine, wcfClientConfigResponse.Errors))
                });

                return;
            }

            var copyConfigFileResponse = m_HttpBindingConfigsImpl.CopyConfigFile(m_ServerInstallationDirectory);

            // This is the last step, so a failed copy adds its detail without needing a return.
            if (!copyConfigFileResponse.IsCopyOk)
            {
                m_ErrorDetails.AddRange(new List<IErrorDetail>
                {
                    new ErrorDetail(InstallStateEnum.Warn,
                        string.Join(Environment.NewLine, copyConfigFileResponse.Errors))
                });
            }
        }

        private void AddDefaultWarningToErrorMessageList()
        {
            string defaultBinariesCheckErrorMessage =
                "Unable to verify a connection to http://updates.example. Although Sequoia will function, this problem should be resolved otherwise your system will not be able to receive live data updates, current exchange rates or the Sequoia License.";
            // Inserts at index 0 so the general message comes before the step-specific ones in
            // ErrorDetails.
            m_ErrorDetails.Insert(0, new ErrorDetail(InstallStateEnum.Warn, defaultBinariesCheckErrorMessage));
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
