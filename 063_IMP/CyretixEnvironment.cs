/*
 * Exposes install and hosting settings read from the registry as static properties, each computed
 * once on first access through Lazy<T> and then cached for the life of the process. Component
 * paths join the install directory with constant file names, and Utility paths join a utility
 * subfolder of that same directory. Because Lazy<T> with a factory caches exceptions, a missing
 * install path makes InstallDir and every path built from it throw the same exception on each
 * access.
 */
using System;
using System.IO;
namespace CYRETIX.Common;

public static class CyretixEnvironment
{
    public static bool IsCyretixInstalled => _isCyretixInstalled.Value;

    /// <summary>
    /// Cached after the first read, so a later install or uninstall is not seen by this process.
    /// </summary>
    private static readonly Lazy<bool> _isCyretixInstalled = new(CyretixRegistry.IsCyretixInstalled);

    public static class Hosting
    {
        public static string Hostname => _hostname.Value;
        /// <summary>
        /// Yields 62110 when the registry value is absent or cannot be converted to a ushort.
        /// </summary>
        public static ushort TcpPort => _tcpPort.Value;

        private static readonly Lazy<string> _hostname = new(CyretixRegistry.GetHostname);
        private static readonly Lazy<ushort> _tcpPort = new(CyretixRegistry.GetTcpPort);
    }

    public static class Component
    {
        public static string InstallDir => _installDir.Value;
        public static string Service => _service.Value;
        public static string UserInterface => _userInterface.Value;
        public static string ServiceStarter => _serviceStarter.Value;
        public static string InstallAgent => _installAgent.Value;

        /// <summary>
        /// GetInstallDir throws InvalidRegistryException when the value is missing or blank, and
        /// the dependent Lazy paths below rethrow it.
        /// </summary>
        private static readonly Lazy<string> _installDir = new(CyretixRegistry.GetInstallDir);
        private static readonly Lazy<string> _service = new(() => Path.Combine(InstallDir, CyretixConstants.Component.ServiceName));
        private static readonly Lazy<string> _userInterface = new(() => Path.Combine(InstallDir, CyretixConstants.Component.UserInterfaceName));
        private static readonly Lazy<string> _serviceStarter = new(() => Path.Combine(InstallDir, CyretixConstants.Component.ServiceStarterName));
        private static readonly Lazy<string> _installAgent = new(() => Path.Combine(InstallDir, CyretixConstants.Component.InstallAgentName));

        public static class Utility
        {
            public static string UtilityDir => _utilityDir.Value;
            public static string UpdateMonitor => _updateMonitor.Value;
            public static string InstallAgent => _installAgent.Value;

            private static readonly Lazy<string> _utilityDir = new(() => Path.Combine(Component.InstallDir, CyretixConstants.Component.UtilityPath));
            private static readonly Lazy<string> _updateMonitor = new(() => Path.Combine(UtilityDir, CyretixConstants.Component.UpdateMonitorName));
            /// <summary>
            /// Shares its file name with Component.InstallAgent but resolves inside the utility
            /// folder instead of the install directory.
            /// </summary>
            private static readonly Lazy<string> _installAgent = new(() => Path.Combine(UtilityDir, CyretixConstants.Component.InstallAgentName));
        }
    }
}
