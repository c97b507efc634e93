/*
 * Holds the program's fixed values as statics: folder paths, component file names, role and pipe
 * names, registry locations and service identity. Folder paths are built by nesting: the
 * machine-wide application data root feeds the Data, InstallPackages and Logs folders, and Logs
 * feeds Upload. Each nested class computes its static readonly paths once, on first use. The const
 * strings are compiled into their callers.
 */
using System;
using System.IO;
using System.Security.Principal;

namespace CYRETIX.Common;

public static class CyretixConstants
{
    public static class AppData
    {
        /// <summary>
        /// Every folder below is built from this root. It comes from the machine-wide application
        /// data folder rather than a per-user one, so all users resolve the same path.
        /// </summary>
        public static readonly string Directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obsafen", "CYRETIX");

        public static class Data
        {
            /// <summary>
            /// Inside this class, Directory means this field, not System.IO.Directory, so
            /// DatabasePath below combines with the Data folder. That works because static
            /// initializers run in textual order, which sets this field before DatabasePath.
            /// </summary>
            public static readonly string Directory   = Path.Combine(AppData.Directory, "Data");
            public static readonly string DatabasePath = Path.Combine(Directory, "CYRETIX.db");
        }

        public static class InstallPackages
        {
            public static readonly string Directory = Path.Combine(AppData.Directory, "InstallPackages");
        }

        public static class Logs
        {
            public static readonly string Directory = Path.Combine(AppData.Directory, "Logs");
            /// <summary>
            /// The literal {PREFIX} token is kept in the template for LogFilePath to replace;
            /// Serilog's rolling file sink later adds a period stamp before the .json extension.
            /// </summary>
            public static readonly string LogFilePathTemplate = Path.Combine(Directory, "{PREFIX}logs_.json");

            public static string LogFilePath(string filePrefix)
            {
                // A null, empty or whitespace prefix becomes nothing. Prefix "svc_" gives
                // ...\Logs\svc_logs_.json and null gives ...\Logs\logs_.json. The prefix is used
                // as given, so it must include any separator it needs.
                return CyretixConstants.AppData.Logs.LogFilePathTemplate.Replace("{PREFIX}", String.IsNullOrWhiteSpace(filePrefix) ? String.Empty : filePrefix);
            }

            public static class Upload
            {
                public static readonly string Directory = Path.Combine(AppData.Logs.Directory, "Upload");
            }
        }
    }

    public static class Component
    {
        public static readonly string UtilityPath = ".install";

        public static readonly string ServiceName = "Obsafen Software Management Service.exe";

        public static readonly string UserInterfaceName = "Obsafen Software Manager.exe";

        public static readonly string ServiceStarterName = "CYRETIX Service Starter.exe";

        public static readonly string UpdateMonitorName = "CYRETIX Update Monitor.exe";

        public static readonly string InstallAgentName = "CYRETIX Install Agent.exe";
    }

    public static class AuthRole
    {
        public const string CyretixChild = "CyretixChild";

        public const string CyretixUserInterface = "CyretixUserInterface";

        public const string ObsafenApplication = "ObsafenApplication";
    }

    public static class Pipe
    {
        public const string Installation = "CyretixInstallationIpc";

        public const string Shutdown     = "CyretixShutdownIpc";

        public const string Arguments    = "CyretixArgumentsIpc";
    }

    public static class Registry
    {
        /// <summary>
        /// F:\SOFTWARE\Obsafen\CYRETIX
        /// </summary>
        public const string Key = @"SOFTWARE\Obsafen\CYRETIX";

        /// <summary>
        /// F:\SOFTWARE\Obsafen\CYRETIX
        /// </summary>
        public static class SubKey
        {
            public const string InstallPath = "InstallPath";
        }

        
        public static class Data
        {
            /// <summary>
            /// F:\SOFTWARE\Obsafen\CYRETIX\Data
            /// </summary>
            public const string Key = @"SOFTWARE\Obsafen\CYRETIX\Data";

            public static class SubKey
            {
                public const string Hostname = "CyretixHostname";

                public const string TcpPort  = "TcpPortNumber";
            }
        }
    }

    public static class Service
    {
        public const string Name        = "ObsafenSoftwareManagementService";

        public const string DisplayName = "Obsafen Software Management Service";

        public static class Hosting
        {
            public const string DefaultHostname = "127.0.0.1";

            public const ushort DefaultTcpPort = 62110;
        }
    }
}
