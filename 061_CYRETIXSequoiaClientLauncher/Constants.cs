/*
 * Shared values for the launcher: delays in milliseconds, used by the status callback and by
 * sleeps, plus the names of the mutex, service endpoints and client executable, and the
 * UpdateAction result that tells callers whether to stop.
 */
namespace CYRETIX.Sequoia.Client.Launcher
{
    public static class Constants
    {
        /// <summary>
        /// 5 * 1000 = 5000 ms; a nonzero delay makes MainWindow's status callback log an error and
        /// pause.
        /// </summary>
        internal const int ErrorDelay = 5 * 1000;
        internal const int LaunchApplicationDelay = 3 * 1000;
        public const string ApplicationMutex = @"Local\{{8BB89A46-CB4D-4894-BF38-9DCA00FB36F6}}";
        public const string LauncherUpdateClientEndpointName = "endPointUpdateLauncherServiceNetTcp";
        public const string ClientDownloadServiceEndpointName = "endPointClientDownloadServiceNetTcp";

        public const string ClientExeName = "CYRETIX.Sequoia.Client.WinFormsClient.exe";

        public const string WcfProxyServiceClients = "WcfProxyServiceClients";
        public const string XSocketsServiceClients = "XSocketsServiceClients";

        public const string CyretixCertificateSerialNumber = "9bec484e3a477fbc40aba2efc577e245";
    }

    public enum UpdateAction
    {
        Close,
        NoAction
    }
}
