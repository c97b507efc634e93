/*
 * Runs SqlPackage.exe to publish a .dacpac to a target database and reports the outcome through
 * DeployFailed and ErrorText rather than by throwing. Deploy clears both, asks FindSqlPackage for
 * the tool's path, builds the command line from the payload, runs the tool with its output
 * captured, and calls Fail when the tool cannot be found or exits non-zero. The two properties
 * belong to the instance and are reset on every call, so read them after each Deploy.
 */
namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Server.Installer.Properties;

    /// <summary>
    /// Publishes a database's .dacpac with SQL Server's SqlPackage.exe (DAC\bin of the newest SQL Server version under the
    /// program files folder of the machine's architecture).
    /// </summary>
    public class SqlServerPackageDeploy : ISqlServerPackageDeploy
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Decides which program files folder FindSqlPackage searches.
        /// </summary>
        private readonly IWindowsArchitectureWrapper m_WindowsArchitectureWrapper;

        public SqlServerPackageDeploy(IWindowsArchitectureWrapper windowsArchitectureWrapper)
        {
            m_WindowsArchitectureWrapper = windowsArchitectureWrapper;
        }

        public bool DeployFailed { get; private set; }

        public string ErrorText { get; private set; }

        public void Deploy(SqlServerPackageDeployPayload payload)
        {
            // Clearing both first makes the properties describe only this call, not an earlier
            // failed one.
            DeployFailed = false;
            ErrorText = null;

            var sqlPackage = FindSqlPackage();
            if (sqlPackage == null)
            {
                Fail(Resources.FailureToLocateSqlPackageExecutableErrorMessage);
                return;
            }

            // Unless the payload opts out, trailing semicolons are trimmed and the option
            // appended, so "Server=x;Database=y;" becomes
            // "Server=x;Database=y;TrustServerCertificate=True".
            var connectionString = payload.DoNotTrustServerCertificate ? payload.ConnectionString : payload.ConnectionString.TrimEnd(';') + ";TrustServerCertificate=True";
            var arguments = string.Format("/Action:Publish /SourceFile:\"{0}\" /TargetConnectionString:\"{1}\" /TargetDatabaseName:\"{2}\"",
                payload.DacPacFileName, connectionString, payload.TargetDatabase);
            if (!string.IsNullOrEmpty(payload.DataPath))
            {
                // Trailing backslashes are trimmed and two are added, so D:\Data\ becomes
                // D:\Data\\; under Windows argument parsing a lone backslash before the closing
                // quote would escape it. Data and log files share this path.
                arguments += string.Format(" /v:DefaultDataPath=\"{0}\" /v:DefaultLogPath=\"{0}\"", payload.DataPath.TrimEnd('\\') + "\\\\");
            }

            using (var process = Process.Start(new ProcessStartInfo(sqlPackage, arguments) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // Standard error is read asynchronously while standard output is read to its end,
                // so neither pipe can fill and stall the child, as reading both synchronously
                // could.
                var errors = process.StandardError.ReadToEndAsync();
                Logger.Info(process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    // The captured standard error text follows the resource message.
                    Fail(string.Format("{0} {1}", Resources.SqlPackageExecutableFailedErrorMessage, errors.Result));
                }
            }
        }

        private string FindSqlPackage()
        {
            // A 64-bit OS selects ProgramFilesX86, any other selects ProgramFiles.
            var programFiles = Environment.GetFolderPath(m_WindowsArchitectureWrapper.GetWindowsArchitecture() == WindowsArchitectureEnum.Os64Bit
                ? Environment.SpecialFolder.ProgramFilesX86 : Environment.SpecialFolder.ProgramFiles);
            var sqlServer = Path.Combine(programFiles, "Microsoft SQL Server");
            if (!Directory.Exists(sqlServer))
            {
                return null;
            }

            // Each subfolder is tried for DAC\bin\SqlPackage.exe, and the highest numeric folder
            // name wins: with 130 and 150 both present, 150 is chosen, while non-numeric names
            // rank as 0. Null results when no such file exists.
            return Directory.GetDirectories(sqlServer)
                .Select(x => Path.Combine(x, "DAC", "bin", "SqlPackage.exe"))
                .Where(File.Exists)
                .OrderByDescending(x => int.TryParse(Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(x)))), out var version) ? version : 0)
                .FirstOrDefault();
        }

        /// <summary>
        /// Logs the text and stores it; a later failure in the same call would overwrite ErrorText.
        /// </summary>
        private void Fail(string errorText)
        {
            Logger.Error(errorText);
            DeployFailed = true;
            ErrorText = errorText;
        }
    }
}
