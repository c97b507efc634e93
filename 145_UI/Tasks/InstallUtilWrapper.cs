/*
 * Registers or unregisters an assembly by running the .NET Framework InstallUtil tool as a hidden
 * child process. Register and Unregister build the command line, GetInstallUtilPath picks the tool
 * for the CLR version, and ExecuteInstallUtil runs it, logs its output and maps exit code 0 to
 * true.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using CYRETIX.Common.Logging;

    /// <summary>
    /// The <see cref="IInstallUtilWrapper"/> implementation
    /// </summary>
    public class InstallUtilWrapper : IInstallUtilWrapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public bool Register(string path, ClrVersion version)
        {
            Logger.Debug(x => x.Message("Attempting to register service..."));

            // The target path is wrapped in quotes so that a path containing spaces stays a single
            // argument.
            return ExecuteInstallUtil(string.Format("/LogFile=\"\" \"{0}\"", path), version);
        }

        public bool Unregister(string path, ClrVersion version)
        {
            Logger.Debug(x => x.Message("Attempting to unregister service..."));

            // The /u switch makes InstallUtil uninstall; everything else matches Register.
            return ExecuteInstallUtil(string.Format("/u /LogFile=\"\" \"{0}\"", path), version);
        }

        private string GetInstallUtilPath(ClrVersion version)
        {
            switch (version)
            {
                case ClrVersion.Version2:
                    Logger.Debug(x => x.Message("using .NET 2.0 (InstallUtil)"));
                    return Path.Combine(Environment.SystemDirectory, @"..\Microsoft.NET\Framework\v2.0.50727\installUtil.exe");
                case ClrVersion.Version4:
                    Logger.Debug(x => x.Message("using .NET 4.0 (InstallUtil)"));
                    return Path.Combine(Environment.SystemDirectory, @"..\Microsoft.NET\Framework\v4.0.30319\installUtil.exe");
                default:
                    // ExecuteInstallUtil calls this before its try block, so this exception
                    // reaches the caller instead of becoming a false result.
                    throw new ArgumentOutOfRangeException("version");
            }
        }

        private bool ExecuteInstallUtil(string commandLine, ClrVersion version)
        {
            var installUtilPath = GetInstallUtilPath(version);
            Logger.Debug(x => x.Message("Executing: {0} {1}", installUtilPath, commandLine));

            try
            {
                var output = string.Empty;
                var process = new Process();

                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.FileName = installUtilPath;
                process.StartInfo.Arguments = commandLine;

                // set the consol window to be hidden so no requests for permission/dialogs are displayed
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.Verb = @"runas";

                process.Start();

                // Reading all output before waiting avoids a deadlock where the child blocks on a
                // full output pipe while this process waits for it to exit.
                output = process.StandardOutput.ReadToEnd();

                // Waits at most 10 seconds. If the tool is still running, reading ExitCode throws,
                // and the catch below returns false.
                process.WaitForExit(10000);

                Logger.Debug(x => x.Message("InstallUtil output: {0}", output));

                if (process.ExitCode == 0)
                {
                    Logger.Debug("InstallUtil command executed successfully");
                    return true;
                }

                Logger.Debug("InstallUtil command failed with exit code: " + process.ExitCode);
                return false;
            }
            catch (Exception exception)
            {
                // Failures such as a missing tool or a timeout are logged and reported as false
                // rather than thrown.
                Logger.Debug("Exception: {0}", exception);
                return false;
            }
        }
    }
}
