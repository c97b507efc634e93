/*
 * Polls one FTP mailbox per badge configuration and posts each downloaded file's text to an MSMQ
 * response queue as a CargoMessage. It lists the remote .ctl control files, downloads each
 * matching .dat file, posts its content, and then deletes both files from the server.
 * CheckForMessages drives the pass and first validates the configuration and builds FtpService,
 * which every later step uses. Steps report outcomes mostly by setting the shared Status property,
 * which also raises StatusChanged. Callers branch on Status after each step rather than on return
 * values. An exception during listing or processing is caught and turned into the ErrorOccured
 * status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.FtpFunctions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
using Constants = CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Class encapsulating the functions required to check the mailbox. 
    /// 
    /// Based on Chief Role configuration.
    /// </summary>
    internal class MailboxChecker
    {
        #region Fields - Static

        /// <summary>
        /// One logger is shared by all instances. Debug lines trace each status step, and errors
        /// carry the exception when there is one.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(MailboxChecker));

        #endregion

        #region Events

        /// <summary>
        /// Status changed
        /// </summary>
        public event Action<Constants.DrabenixGatewayStatus> StatusChanged;

        #endregion

        #region Properties - Internal

        /// <summary>
        /// Holds the last status set by SetStatus. It is both the reported state and the control
        /// signal between steps: ProcessFileList and the validation methods read it to decide
        /// whether to go on.
        /// </summary>
        internal Constants.DrabenixGatewayStatus Status { get; private set; }

        #endregion

        #region Properties - Protected

        protected IGatewaySettings GatewayConfiguration { get; private set; }

        /// <summary>
        /// Null until SetupFtpServiceCredentials runs. It is rebuilt on every CheckForMessages call
        /// with that badge's URI and credentials.
        /// </summary>
        protected FtpCommunication FtpService { get; private set; }
        #endregion

        #region Constructor

        public MailboxChecker(IGatewaySettings configuration)
        {
            GatewayConfiguration = configuration;

            // explicitly setting the security protocall to TLS1.1/TLS1.2 -> .NET default is TLS1.0
            // restrict Transport Layer Security to 1.1/1.2
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method that determines whether there are any messages to be delivered from Drabenix.
        /// </summary>
        /// <param name="badgeConfiguration">BadgeConfiguration detatils from Drabenix.Config</param>
        public void CheckForMessages(BadgeConfiguration badgeConfiguration)
        {
            // Validation also creates FtpService, so it must run first. When it fails, Status
            // already holds the error and the method returns without contacting the server.
            if (!ValidateConfigurationAndSetupFtpService(badgeConfiguration))
            {
                return;
            }

            try
            {
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.RequestingDirectoryListing,
                    "Requesting messages from Drabenix");
                // Keeps only names whose extension is exactly ".ctl", compared case-sensitively;
                // each one stands for a .dat file to fetch.
                var controlFileListFromDrabenix = FtpService.GetParsedDirectoryList().Where(fileName => Path.GetExtension(fileName) == ".ctl").ToArray();
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.RequestingDirectoryListingSucceded,
                    "Request complete");

                if (controlFileListFromDrabenix.Length < 1)
                {
                    Logger.Debug("Nothing to download.");
                    return;
                }

                ProcessFileList(badgeConfiguration, controlFileListFromDrabenix);
            }
            catch (Exception ex)
            {
                // Catches failures from listing, download, posting and deletion alike. An
                // exception on one file stops the loop, so the remaining files wait for the next
                // call.
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ErrorOccured,
                    "An exception occured. See event log for details.", ex);
            }
            finally
            {
                // Runs on every path through the try block, including the early return for an
                // empty listing. It does not run after a failed validation, which returns before
                // the try.
                Logger.DebugFormat("Finished checking mailbox for {0}", badgeConfiguration.ChiefRole);
            }
        }

        /// <summary>
        /// Handles files in listing order, one at a time, and decides each step from the Status the
        /// previous step left.
        /// </summary>
        private void ProcessFileList(BadgeConfiguration badgeConfiguration, IEnumerable<String> controlFileList)
        {
            // Go through each control file, download the corresponding data file and then delete it(and its control file).
            foreach (var controlFileName in controlFileList)
            {
                var downLoadedFileDataContent = DownloadFile(controlFileName, badgeConfiguration);

                // DownloadFile sets DownloadingEmptyFile for a missing or empty .dat file. Such a
                // file is neither posted nor deleted, so its control file stays and is listed
                // again on the next pass.
                if (Status != Constants.DrabenixGatewayStatus.DownloadingEmptyFile)
                {
                    PostResponseBackOnResponseQueue(downLoadedFileDataContent, badgeConfiguration, controlFileName);
                    // Deletion happens only after the send has set
                    // ReturningMessageOnQueueSucceded. A faulted queue leaves both files on the
                    // server, so they are picked up again on the next pass.
                    if (Status == Constants.DrabenixGatewayStatus.ReturningMessageOnQueueSucceded)
                    {
                        DeleteFiles(controlFileName, badgeConfiguration);
                    }
                }
            }
        }

        // calls Drabenix via ftp to download relevant file
        private string DownloadFile(string controlFileName, BadgeConfiguration badgeConfiguration)
        {
            string downLoadedFileDataContent = null;
            // NB Remove the existing file extension before adding the one we are looking for!

            var dataFileName = PathWrapper.ChangeExtension(controlFileName, ".dat");

            // Example: if the changed name is "in/A1.dat", everything up to the last '/' is
            // dropped, leaving "A1.dat". GetFile is then called with the bare file name.
            if (dataFileName.Contains("/"))
            {
                dataFileName = dataFileName.Substring(dataFileName.LastIndexOf("/", StringComparison.CurrentCulture) + 1);
            }

            // Setting DownloadingFile here also replaces any earlier status, so the empty-file
            // check in ProcessFileList sees only this file's result.
            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.DownloadingFile,
                $"Downloading file {dataFileName}");

            var stream = FtpService.GetFile(dataFileName);
            if (stream != null)
            {
                // Rewinds a non-empty stream so ReadToEnd starts at the beginning. Disposing the
                // StreamReader also disposes the stream.
                if (stream.Length > 0)
                {
                    stream.Position = 0;
                }

                using (var streamReader = new StreamReader(stream))
                {
                    downLoadedFileDataContent = streamReader.ReadToEnd();
                }
            }

            // A null stream leaves the content null, and a zero-length stream reads as an empty
            // string. Both count as an empty file and are returned as they are.
            if (String.IsNullOrEmpty(downLoadedFileDataContent))
            {
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.DownloadingEmptyFile,
                    $"Empty file {dataFileName} for badge {badgeConfiguration.BadgeCode} downloaded");
            }

            return downLoadedFileDataContent;
        }

        /// <summary>
        /// Deletes the control file first, and the data file only if that succeeded. If the .dat
        /// delete then fails, the .ctl is gone, so later listings no longer include that data file.
        /// </summary>
        private bool DeleteFiles(String controlFile, BadgeConfiguration badgeConfiguration)
        {
            if (controlFile.Contains("/"))
            {
                controlFile = controlFile.Substring(controlFile.LastIndexOf("/", StringComparison.CurrentCulture) + 1);
            }

            // NB Remove the existing file extension before adding the one we are looking for!

            string dataFileName = PathWrapper.ChangeExtension(controlFile, ".ctl");

            Logger.InfoFormat("About to delete file {0} from ftp server", dataFileName);
            bool success = FtpService.DeleteFile(dataFileName);

            if (success)
            {
                dataFileName = PathWrapper.ChangeExtension(controlFile, ".dat");
                Logger.InfoFormat("About to delete file {0} from ftp server", dataFileName);
                success = FtpService.DeleteFile(dataFileName);
            }

            // dataFileName still names whichever delete failed, .ctl or .dat, so the message
            // points at the right file.
            if (!success)
            {
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.DeleteFileError,
                    $"Error deleting file {dataFileName} for badge {badgeConfiguration.BadgeCode}");
            }

            return success;
        }

        // Posts the response back onto msmq to be delivered to orchestration engine
        private void PostResponseBackOnResponseQueue(string response, BadgeConfiguration badgeConfiguration, string fileName)
        {
            var messageQueueReplyTo = CreatePostingQueue(badgeConfiguration);
            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.PreparingMessageForOrchestrationBroker,
                    string.Format("Preparing to send response message for file {0} via MSMQ", fileName));

            // On a faulted queue, the error status replaces PreparingMessageForOrchestrationBroker
            // and nothing is sent. That status is what keeps ProcessFileList from deleting the
            // files.
            if (messageQueueReplyTo.Status == MessageQueueStatusEnum.Faulted)
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.QueueToReturnMessageInFaultedStateError,
                    "The queue to send the received message back on is in a faulted state.");
                return;
            }

            // ReceiveTime is the local time of posting, and the message text is the full .dat
            // content.
            messageQueueReplyTo.Send(new CargoMessage() { Message = response, Badge = badgeConfiguration.BadgeCode, ReceiveTime = DateTime.Now, Gateway = "Drabenix" });
            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.ReturningMessageOnQueueSucceded,
                string.Format("Response message for file {0} sent via MSMQ", fileName));
        }

        internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
        {
            return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
        }
        #endregion

        #region Methods - Validation

        private bool ValidateConfigurationAndSetupFtpService(BadgeConfiguration badgeConfiguration)
        {
            // Setting this status first also clears an error left by an earlier pass. The checks
            // below compare against it, so without this reset a stale ConfigurationError would
            // skip checks and cause a false failure.
            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.PreparingMessageToCheckMailbox,
                "Preparing to check mailbox for chief role " + badgeConfiguration.ChiefRole);

            // Any missing setting leaves ConfigurationError in Status. The comparison below
            // catches it, because anything other than PreparingMessageToCheckMailbox counts as
            // failure.
            ValidateConfiguredRoleDetails(badgeConfiguration);

            if (Status != Constants.DrabenixGatewayStatus.PreparingMessageToCheckMailbox)
            {
                return false;
            }

            // Proxy checks run inside this call, so a proxy error also shows up in the second
            // Status check. FtpService is still assigned in that case, but the false return stops
            // it from being used.
            SetupFtpServiceCredentials(badgeConfiguration);

            if (Status != Constants.DrabenixGatewayStatus.PreparingMessageToCheckMailbox)
            {
                return false;
            }

            return true;
        }
        private void ValidateConfiguredRoleDetails(BadgeConfiguration badgeConfiguration)
        {
            // Checks stop at the first missing value: each later check runs only while Status is
            // not yet ConfigurationError, so one error is logged per pass.
            if (String.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("Login name for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(badgeConfiguration.Password))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("Password for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("No queue name specified for response message for Chief Role {0}", badgeConfiguration.ChiefRole));
            }
        }

        private void SetupFtpServiceCredentials(BadgeConfiguration badgeConfiguration)
        {
            ICredentials ftpServiceCredentials = new
                NetworkCredential(badgeConfiguration.LoginName, badgeConfiguration.Password);

            var ftpServiceProxy = SetupFtpServiceProxy();

            // new Uri throws on a null or malformed inbound URI. That exception leaves
            // CheckForMessages uncaught, because validation runs before its try block.
            FtpService = new FtpCommunication(new Uri(badgeConfiguration.InboundFtpServiceUriName),
                                                        ftpServiceCredentials,
                                                        ftpServiceProxy,
                                                        GatewayConfiguration.FtpPassiveMode);
        }
        private IWebProxy SetupFtpServiceProxy()
        {
            // Returns null when UseProxy is off, and the proxy settings below are then not
            // checked.
            if (!GatewayConfiguration.UseProxy)
            {
                return null;
            }

            if (String.IsNullOrEmpty(GatewayConfiguration.ProxyServer))
            {
                // A missing server sets ConfigurationError but is logged at debug level through
                // the trace helper, unlike the other proxy errors.
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("Proxy server is not specified in configuration file."));
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError)
            {
                // Ports from 0 to 65535 pass; for example, -1 or 70000 sets ConfigurationError.
                if (GatewayConfiguration.ProxyPort < 0 || GatewayConfiguration.ProxyPort > 65535)
                {
                    SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                            "Invalid Proxy port number specified in configuration file.");
                }
            }

            // Proxy login name and password must be both present or both absent; either one
            // without the other sets ConfigurationError.
            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(GatewayConfiguration.ProxyLoginName)
                && !String.IsNullOrEmpty(GatewayConfiguration.ProxyPassword))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        "Proxy login name specified without password in configuration file.");
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(GatewayConfiguration.ProxyPassword)
                && !String.IsNullOrEmpty(GatewayConfiguration.ProxyLoginName))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        "Proxy password specified without login name in configuration file.");
            }

            // Returns null on any proxy configuration error; the Status left here is what makes
            // the caller give up.
            if (Status == Constants.DrabenixGatewayStatus.ConfigurationError)
            {
                return null;
            }

            var webProxy = new WebProxy(GatewayConfiguration.ProxyServer, GatewayConfiguration.ProxyPort);
            if (!String.IsNullOrEmpty(GatewayConfiguration.ProxyLoginName) && !String.IsNullOrEmpty(GatewayConfiguration.ProxyPassword))
            {
                webProxy.Credentials = new NetworkCredential(GatewayConfiguration.ProxyLoginName,
                    GatewayConfiguration.ProxyPassword);
            }

            return webProxy;
        }

        #endregion

        #region Methods - Status

        private void SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus statusToSet, string traceInformation)
        {
            SetStatus(statusToSet);

            Logger.Debug(traceInformation);
        }

        private void SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus statusToSet, string traceInformation, Exception ex = null)
        {
            SetStatus(statusToSet);

            if (ex == null)
            {
                Logger.Error(traceInformation);
            }
            else
            {
                Logger.Error(traceInformation, ex);
            }
        }

        private void SetStatus(Constants.DrabenixGatewayStatus statusToSet)
        {
            Status = statusToSet;
            // Handlers run synchronously on the calling thread before the triggering step goes on.
            // Status is already updated when they receive the new value.
            if (StatusChanged != null)
            {
                StatusChanged(statusToSet);
            }
        }

        #endregion
    }
}
