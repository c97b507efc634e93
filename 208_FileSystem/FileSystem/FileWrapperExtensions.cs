/*
 * Checks whether a file can be opened exclusively by polling in a background task until an
 * exclusive open succeeds or a caller-given timeout expires. The exclusive handle is closed right
 * away, so success means only that no other handle blocked the open at that moment. On timeout the
 * polling is cancelled and an IOException is thrown.
 */
namespace CYRETIX.Core.FileSystem
{
    using CYRETIX.Common.FileSystem;
    using CYRETIX.Common.Logging;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    public static class FileWrapperExtensions
    {
        /// <summary>
        /// The logger is keyed to the declaring type, which resolves to this class when the static
        /// field is initialised.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Determines whether [can open exclusive] [the specified file].</summary>
        /// <param name="file">The file.</param>
        /// <param name="timeout">The timeout.</param>
        /// <exception cref="System.IO.IOException"></exception>
        public static void CanOpenExclusive(this IFileWrapper file, TimeSpan timeout)
        {
            Logger.Debug(x => x.Message(
                "Attempting to open {0} with an exclusive lock. Timeout set for {1}ms",
                file.FileName, timeout.TotalMilliseconds));
            // The polling loop checks this token, and it is cancelled only when the timeout is
            // reached.
            var cts = new CancellationTokenSource();
            var task = Task.Factory.StartNew(
                () =>
                    {
                        while (!cts.IsCancellationRequested)
                        {
                            try
                            {
                                Logger.Debug("Attempting to get a lock on the file...");
                                // FileShare.None fails while any other handle is open, and
                                // disposing at once releases the lock before the method returns.
                                using (
                                    file.Open(
                                        FileMode.Open,
                                        FileAccess.Read,
                                        FileShare.None))
                                {
                                    Logger.Debug(
                                        "Got a lock on the file! Now releasing the lock...");
                                }
                                break;
                            }
                            catch (Exception)
                            {
                                // Any exception counts as "still locked", so with a 200ms timeout
                                // the open is tried about four times, 50ms apart.
                                Logger.Debug(
                                    "Waiting for exclusive lock on file for 50ms");
                                Thread.Sleep(50);
                            }
                        }
                    });
            // WaitAll returns false when the timeout passes before the task finishes.
            if (!Task.WaitAll(new[] { task }, timeout))
            {
                // The loop sees cancellation only at its next check, after any attempt or sleep
                // already under way has finished.
                cts.Cancel();
                throw new IOException(string.Format(
                    "Unable to open the file {0} after {1}ms",
                    file.FileName, timeout.TotalMilliseconds));
            }
        }
    }
}
