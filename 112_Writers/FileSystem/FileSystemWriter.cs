/*
 * Writes a payload to a file by first streaming it into a fixed folder under the system temp path,
 * then moving it into the configured output directory. Configure supplies the XML settings that
 * IsAsync and the move step read, so it has to run first. WriteOutput wraps DoWriteOutput in a
 * retry loop. DoWriteOutput picks a file name and an optional formatter from the attached
 * IFileSystemWriterBehaviour entries, calls WriteOutDocumentToTempDirectory, then moves the temp
 * file, using IncrementFileName when the target already exists. WaitUntilFileWrittenOut polls
 * until the written file is visible, and GetStream binary-serialises the payload when no formatter
 * is attached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Email;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EP.Common.Configuration.StandardWriter.FileSystem;
using CYRETIX.Sequoia.EP.Common.Interface;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.FileSystem;

namespace CYRETIX.Sequoia.EP.StandardOutputWriters.FileSystem
{
    public class FileSystemWriter : IOutputWriter
    {
        /// <summary>
        /// WriteOutput tests this with a strict greater-than, so a payload that keeps failing is
        /// attempted four times: failures on iterations 1 to 3 retry, and a failure on the fourth
        /// logs an error and gives up.
        /// </summary>
        const int NumberOfFailedAttemptsBeforeAbandoning = 3;

        readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Null until Configure runs; IsAsync and DoWriteOutput read it without a check.
        /// </summary>
        FileSystemWriterCfg m_Configuration;

        public FileSystemWriter(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
            // Starts empty and is filled by callers; DoWriteOutput only uses entries that
            // implement IFileSystemWriterBehaviour.
            Behaviours = new List<IOutputWriterBehaviour>();
        }

        public void Configure(string writerConfiguration)
        {
            m_Configuration = writerConfiguration.DeserializeFromXml<FileSystemWriterCfg>();
        }

        public IList<IOutputWriterBehaviour> Behaviours { get; private set; }

        public bool IsAsync
        {
            get { return m_Configuration.IsAsync; }
        }

        public string Identifier
        {
            get { return @"writer:\\fileSystem"; }
        }

        public void WriteOutput(object outputPayload)
        {
            // Exceptions from DoWriteOutput are caught here and never reach the caller; after the
            // last failed attempt the method logs and returns normally, so callers cannot tell
            // success from abandonment. Attempts follow one another with no delay.
            var iteration = 0;

            while (true)
            {
                iteration += 1;
                m_Logger.Debug(x => x.Message("Attempt to write out file #{0}/{1}", iteration, NumberOfFailedAttemptsBeforeAbandoning));
                
                try
                {
                    DoWriteOutput(outputPayload);
                }
                catch (Exception ex)
                {
                    if (iteration > NumberOfFailedAttemptsBeforeAbandoning)
                    {
                        m_Logger.Error(x => x.Message("An unexpected exception occured and no further retries will occur.")
                            .Exception(ex));
                        return;
                    }
                    m_Logger.Info(x => x.Message("An unexpected exception occured, but the operation will be re-tried")
                        .Exception(ex));

                    continue;
                }
                
                // Reached when DoWriteOutput returned without throwing, including its early
                // returns for an empty name or a null stream.
                break;
            }
        }

        void DoWriteOutput(object outputPayload)
        {
            m_Logger.Debug("About to write out file");
            var writeBehaviours = Behaviours.OfType<IFileSystemWriterBehaviour>().ToList();

            // Only the first behaviour that can name the file is used; any others are ignored.
            var nameBehaviour = writeBehaviours.FirstOrDefault(x => x.CanProvideFileName);

            // Without a naming behaviour the name is a GuidComb string with no extension.
            var fileName = nameBehaviour == null
                               ? GuidComb.NewComb().ToString()
                               : nameBehaviour.ProvideFileName(outputPayload);

            // A null or empty name from the behaviour skips output entirely; this counts as
            // success, so WriteOutput does not retry.
            if (string.IsNullOrEmpty(fileName))
            {
                m_Logger.Debug("No filename specified...assuming no output required");
                return;
            }

            m_Logger.Debug(x => x.Message("New file name is {0}", fileName));

            var daBehaviour = writeBehaviours.FirstOrDefault(x => x.CanFormatOutput);

            IFileWrapper tempFileWrapper;

            // Returns false only when no stream was produced; write failures throw instead, which
            // sends control back to the retry loop in WriteOutput.
            if (!WriteOutDocumentToTempDirectory(outputPayload, daBehaviour, fileName, out tempFileWrapper)) return;

            // The name may carry subfolders, so the target directory comes from OutputPath
            // combined with the name: OutputPath D:\out and name reports\a.pdf give
            // D:\out\reports, which is created when missing.
            var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.GetDirectoryName(PathWrapper.Combine(m_Configuration.OutputPath, fileName)));

            if (!directoryWrapper.Exists) directoryWrapper.Create();

            // Only the temp file's own name is reused, because its folder part is already in
            // directoryWrapper.
            var newFilePath = PathWrapper.Combine(directoryWrapper.FullName, tempFileWrapper.FileName);

            var newFileWrapper = m_FileSystemFactory.GetFileWrapper(newFilePath);

            if (!newFileWrapper.Exists)
            {
                m_Logger.Debug(x => x.Message("Moving file {0} to {1}", tempFileWrapper.FullName, m_Configuration.OutputPath));
                tempFileWrapper.MoveTo(newFileWrapper.FullName, new MoveToOptions { InheritSecurityPermissionsFromSourceFolder = true });            
            }
            else
            {
                // An existing file is never overwritten; the payload is placed beside it under a
                // numbered name.
                newFilePath = IncrementFileName(newFilePath);
                
                m_Logger.Warn(x => x.Message("{0} already exists in {1}, Renaming file to: {2}", tempFileWrapper.FileName, m_Configuration.OutputPath, newFilePath));           

                tempFileWrapper.MoveTo(newFilePath, new MoveToOptions { InheritSecurityPermissionsFromSourceFolder = true });
            }

        }

        /// <summary>
        /// Each pass inserts the counter into the unchanged original path, so numbers don't stack:
        /// D:\out\a.pdf tries D:\out\a(1).pdf, then D:\out\a(2).pdf, and returns the first free
        /// one. The loop has no upper bound.
        /// </summary>
        string IncrementFileName(string filePath)
        {
            var fileNameIncrement = 1;

            while (true)
            {
                var dotIndex = filePath.LastIndexOf(".", StringComparison.Ordinal);
                // A dot before the last path separator belongs to a folder name, so the counter
                // goes at the end instead: D:\v1.0\data becomes D:\v1.0\data(1).
                if (dotIndex < 0 || dotIndex < filePath.LastIndexOfAny(new[] { '\\', '/' }))
                    dotIndex = filePath.Length;
                var stringBuilder = new System.Text.StringBuilder(filePath);
                stringBuilder.Insert(dotIndex, string.Format("({0})", fileNameIncrement));

                var incrementedFileName = stringBuilder.ToString();

                var fileWrapper = m_FileSystemFactory.GetFileWrapper(string.Format("{0}", incrementedFileName));

                if (fileWrapper.Exists == false) return fileWrapper.FullName;

                fileNameIncrement++;
            }
        }


        bool WriteOutDocumentToTempDirectory(object outputPayload, IFileSystemWriterBehaviour formatter, string fileName,
            out IFileWrapper tempFileWrapper)
        {
            tempFileWrapper = null;

            var tempFilePath = PathWrapper.GetTempPath();

            // All temp files share this one folder, with the final name, including any subfolders,
            // appended to it.
            var comboTempFolderName = @"CyretixSequoiaTempDocumentStore";

            var comboTempFolderPath = PathWrapper.Combine(tempFilePath, comboTempFolderName);

            var tempCompletePath = PathWrapper.Combine(comboTempFolderPath, fileName);

            var fileWrapper = m_FileSystemFactory.GetFileWrapper(tempCompletePath);

            try
            {
                // A formatting behaviour supplies the stream when present; otherwise the payload
                // is binary-serialised. A null stream ends the write with false and no file.
                var stream = formatter == null ? GetStream(outputPayload) : formatter.FormatOutput(outputPayload);

                if (stream == null) return false;

                using (stream)
                {
                    long fileLength;
                    int bytesWrittenOut;

                    var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.GetDirectoryName(fileWrapper.FullName));

                    if (!directoryWrapper.Exists)
                        directoryWrapper.Create();

                    // A file left from an earlier failed attempt with the same name is removed
                    // before writing.
                    if (fileWrapper.Exists)
                    {
                        m_Logger.Debug(x => x.Message("File {0} already exists in temp folder {1} , deleting...", fileWrapper.FileName, fileWrapper.FullName));
                        fileWrapper.Delete();                        
                    }

                    m_Logger.Debug(x => x.Message("Writing out file with exclusive access to {0}", fileWrapper.FullName));
                    bytesWrittenOut = fileWrapper.WriteStreamExclusive(stream);

                    // Length is then read from the wrapper the wait returns, a new one for the
                    // same path.
                    fileWrapper = WaitUntilFileWrittenOut(fileWrapper);
                    fileLength = fileWrapper.Length;
                    m_Logger.Debug(x => x.Message("Written out to temp directory [{0}/{1}] bytes. (Length on disk / stream length)", fileLength, bytesWrittenOut));

                    // An empty file counts as a failure: throwing here runs the cleanup below and,
                    // through the rethrow, a retry.
                    if (fileLength == 0)
                    {
                        throw new InvalidDataException("The zip file has been streamed to disk but is invalid.");
                    }

                    tempFileWrapper = fileWrapper;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x
                    .Message("An unexpected exception occured when writing out a file")
                    .Exception(ex));

                // Deletion is best effort: a failure to delete is logged and swallowed so that the
                // original exception is the one rethrown.
                if (fileWrapper != null)
                {
                    try
                    {
                        if (fileWrapper.Exists)
                        {
                            m_Logger.Info(
                                x =>
                                x.Message("A file (containing {0} bytes) was created and will be removed",
                                          fileWrapper.Length));
                            fileWrapper.Delete();
                            m_Logger.Debug(x => x.Message("The file [{0}] was deleted.", tempCompletePath));
                        }
                    }
                    catch (Exception deletionException)
                    {
                        m_Logger.Error(x => x
                                                .Message(
                                                    "An unexpected exception occured when deleting [{0}]",
                                                    tempCompletePath)
                                                .Exception(deletionException));
                    }
                }

                // Rethrown so WriteOutput can log it and retry.
                throw;
            }
            return true;
        }

        /// <summary>
        /// Polls every 200 ms, building a new wrapper for the path on each pass, until the file
        /// exists. After more than two seconds it logs a warning and returns the wrapper even if
        /// the file is still missing, leaving the caller's Length read to decide what happens next.
        /// </summary>
        IFileWrapper WaitUntilFileWrittenOut(IFileWrapper file)
        {
            var startTime = DateTime.Now;
            while (true)
            {
                var fileWrapper = m_FileSystemFactory.GetFileWrapper(file.FullName);

                var timeSpan = DateTime.Now-startTime;
                if (timeSpan.TotalSeconds > 2)
                {
                    m_Logger.Warn("File wasn't written out after 2 seconds!");
                    return fileWrapper;
                }
                try
                {

                    m_Logger.Debug("Looking for file...");
                    if (fileWrapper.Exists)
                    {
                        m_Logger.Debug("File found...");
                        return fileWrapper;
                    }
                    System.Threading.Thread.Sleep(200);
                }
                catch (Exception)
                {
                    // An exception while checking is tolerated and polling continues; it is
                    // rethrown only once more than five seconds have passed.
                    timeSpan = DateTime.Now-startTime;
                    if (timeSpan.TotalSeconds>5)
                    {
                        m_Logger.Warn("File wasn't written out after 2 seconds!");
                        throw;
                    }
                    m_Logger.Debug("File not found yet.");
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        Stream GetStream(object outputPayload)
        {
            // The serialised bytes are copied into a new MemoryStream, which the caller disposes
            // through its using block.
            var stream = new MemoryStream();
            var x = Utilities.BinarySerializeObject(outputPayload);
            stream.Write(x, 0, x.Length);
            return stream;
        }
    }
}
