/*
 * Checks that the drive holding the server directory has enough free space for an install or an
 * upgrade. The server directory is the parent of the current working directory. A directory judged
 * to be a fresh install needs more than 5 GB free. Otherwise the requirement is 2.5 times the size
 * of all files under its subdirectories, leaving out subdirectories whose names parse as versions.
 * Failed results carry a problem and a suggested fix built by SetErrorInfo.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.IO;
    using System.Linq;

    using CYRETIX.Common.FileSystem;

    [DiagnosticTest(Description = "Available Disk Space", ExecutionOrder = 1300f, TestType = TestType.All)]
    public class CheckForAvailableDiskSpace : IDiagnosticTest
    {
        public ITestResult PerformTest()
        {
            IFileSystemFactory fileSystemFactory = new FileSystemFactory();
            IEnvironmentWrapper environmentWrapper = new EnvironmentWrapper();
            // The server directory is taken as the parent of the working directory, so the test
            // must run from a folder one level below it.
            IDirectoryWrapper sequoiaServerDirectory = fileSystemFactory.GetDirectoryWrapper(environmentWrapper.CurrentDirectory).Parent;

            // Despite its name, this holds the free space on the root of that directory's drive,
            // in gigabytes.
            double minimumFreeDiskSpace = ConvertBytesToGigabytes(new DriveInfoWrapper(PathWrapper.GetPathRoot(sequoiaServerDirectory.FullName)).TotalFreeSpace);
            if (IsFreshInstall(sequoiaServerDirectory))
            {
                const int amountOfFreeDiskSpace = 5;
                // Free space must be strictly greater than 5 GB, so exactly 5.0 GB fails; the
                // message rounds the available space to whole gigabytes.
                return minimumFreeDiskSpace > amountOfFreeDiskSpace ? new TestResult { ResultType = TestResultType.Passed, Comments = "OK" } : new TestResult { ResultType = TestResultType.Failed, Comments = string.Format("{0}GB required, {1}GB available", amountOfFreeDiskSpace, Math.Round(minimumFreeDiskSpace, 0)), ErrorInfo = SetErrorInfo("installation") };
            }

            // Only files inside top-level subdirectories are summed, recursively; files directly
            // in the server directory and folders with version-like names are not counted.
            double currentSequoiaServerFolderSizeBytes = ConvertBytesToGigabytes(sequoiaServerDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Where(directoryWrapper => !IsSequoiaServionDirectory(directoryWrapper)).ToList().SelectMany(x => x.GetFiles("*", SearchOption.AllDirectories)).Sum(file => file.Length));

            const double amountOfFreeDiskSpaceUpgradeRequired = 2.5;

            // Example: 4 GB of counted files requires more than 10 GB free.
            double requiredFreeSpace = currentSequoiaServerFolderSizeBytes * amountOfFreeDiskSpaceUpgradeRequired;
            return minimumFreeDiskSpace > requiredFreeSpace ? new TestResult { ResultType = TestResultType.Passed, Comments = "OK" } : new TestResult { ResultType = TestResultType.Failed, Comments = string.Format("{0}GB required, {1}GB available", Math.Round(requiredFreeSpace, 2), Math.Round(minimumFreeDiskSpace, 2)), ErrorInfo = SetErrorInfo("upgrade") };
        }

        private ITestErrorInfo SetErrorInfo(string installType)
        {
            const string DiskSpaceSolution = "Additional disk space can be recovered by emptying the Recycle Bin or deleting temporary files.";
            string problem = string.Format("Not enough free disk space available to continue the {0}.", installType);
            return new TestErrorInfo { Problem = problem, SuggestedFix = DiskSpaceSolution };
        }

        /// <summary>
        /// Divides by 1024 three times, so 5368709120 bytes gives 5.0; the float divisors make the
        /// division single precision before it widens to double.
        /// </summary>
        private static double ConvertBytesToGigabytes(long bytes)
        {
            return bytes / 1024f / 1024f / 1024f;
        }

        private bool IsFreshInstall(IDirectoryWrapper sequoiaServerDirectory)
        {
            int directoryCount = sequoiaServerDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly).Count;
            int filesCount = sequoiaServerDirectory.GetFiles("*", SearchOption.TopDirectoryOnly).Count;
            // Fresh means the directory is missing, or it has at most 10 subdirectories and at
            // most 14 files; for example, 10 folders and 14 files is fresh, while 11 folders is
            // not.
            return !sequoiaServerDirectory.Exists || (directoryCount <= 10 && !(filesCount > 14));
        }

        private bool IsSequoiaServionDirectory(IDirectoryWrapper directoryWrapper)
        {
            Version result;
            // Underscores become dots, so a folder named 1_2_3 parses as version 1.2.3 and is
            // excluded from the upgrade size.
            return Version.TryParse(directoryWrapper.Name.Replace("_", "."), out result);
        }
    }
}
