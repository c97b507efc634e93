/*
 * Wraps one FileInfo and adds reading, writing, copying, moving and version lookup for that file.
 * Most operations call the static File methods on the wrapped full path. MoveTo replaces the
 * wrapped FileInfo with one for the destination, so later calls follow the moved file. Move and
 * delete reset the file's attributes to Normal beforehand, and copy resets the copy's attributes
 * afterwards, which clears read-only and other flags. Several members throw
 * InvalidOperationException when no file is set; the others use the field directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Text;
using CYRETIX.Common.Properties;

namespace CYRETIX.Common.FileSystem
{
    public class FileWrapper : IFileWrapper
    {
        /// <summary>
        /// Reassigned by MoveTo, so it cannot be readonly.
        /// </summary>
        private FileInfo m_WrappedFile;
        /// <summary>
        /// FileInfo caches Length, Exists and the times after its first read, and nothing here
        /// calls Refresh. These values can therefore lag behind changes made to the file after that
        /// read.
        /// </summary>
        public long Length { get { return m_WrappedFile.Length; } }
        public bool Exists { get { return m_WrappedFile.Exists; } }
        public string FileName { get { return m_WrappedFile.Name; } }
        public string Extension { get { return m_WrappedFile.Extension; } }
        public DateTime CreatedDateTime { get { return m_WrappedFile.CreationTime; } }

        public bool IsReadOnly
        {
            get { return m_WrappedFile.IsReadOnly; }
            set { m_WrappedFile.IsReadOnly = value; }
        }

        public FileWrapper(string fileName)
        {
            m_WrappedFile = new FileInfo(fileName);
        }

        /// <summary>
        /// Lets code in the same assembly wrap an existing FileInfo. A null argument leaves the
        /// field null, which the FileNotSet guards report.
        /// </summary>
        internal FileWrapper(FileInfo fileInfoToWrap)
        {
            m_WrappedFile = fileInfoToWrap;
        }

        public void MoveTo(string destFileName)
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            // Attributes are reset to Normal before the move, so the file arrives without
            // read-only, hidden or other flags.
            SetAttributes(FileAttributes.Normal);
            m_WrappedFile.MoveTo(destFileName);
            // A fresh FileInfo for the destination makes FullName and the other members refer to
            // the moved file.
            m_WrappedFile = new FileInfo(destFileName);
        }

        public void MoveTo(string destFileName, MoveToOptions options)
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);

            }

            // This runs before the move and applies the destination folder's access rules to the
            // file while it is still at its source path.
            if (options.InheritSecurityPermissionsFromSourceFolder)
            {
                SetFileAccessFromDestinationFolder(destFileName);
            }

            SetAttributes(FileAttributes.Normal);
            m_WrappedFile.MoveTo(destFileName);
            m_WrappedFile = new FileInfo(destFileName);
        }

        public void Delete()
        {
            // File.Delete refuses read-only files, so attributes are cleared first.
            SetAttributes(FileAttributes.Normal);
            m_WrappedFile.Delete();
        }

        public string FullName { get { return m_WrappedFile.FullName; } }

        public Stream OpenRead()
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return m_WrappedFile.OpenRead();
        }

        public Stream OpenWrite()
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return m_WrappedFile.OpenWrite();
        }

        public byte[] ReadAllBytes()
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return File.ReadAllBytes(FullName);
        }

        public string[] ReadAllLines()
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return File.ReadAllLines(FullName);
        }

        public void WriteAllBytes(byte[] contentsToWrite)
        {
            using (var outputFileStream = m_WrappedFile.OpenWrite())
            {
                // OpenWrite does not truncate, so SetLength(0) clears the old content. Without it,
                // writing 3 bytes over a 10-byte file would leave the last 7 old bytes in place.
                outputFileStream.SetLength(0);
                outputFileStream.Write(contentsToWrite, 0, contentsToWrite.Length);
                outputFileStream.Flush();
            }
        }

        public int WriteStream(Stream streamToWrite)
        {
            // The source is rewound to 0 and copied through one buffer sized to its full length,
            // which is also the value returned. The stream must be seekable, since Length and
            // Position are used.
            int fileLength = (int)streamToWrite.Length;
            using (var outputFileStream = m_WrappedFile.OpenWrite())
            {
                outputFileStream.SetLength(0);
                streamToWrite.Position = 0;
                var buffer = new byte[fileLength];
                streamToWrite.Read(buffer, 0, fileLength);
                outputFileStream.Write(buffer, 0, buffer.Length);
                outputFileStream.Flush();
            }

            return fileLength;
        }

        public int WriteStreamExclusive(Stream streamToWrite)
        {
            int writtenLength = (int)streamToWrite.Length;

            // FileMode.Create creates or truncates the file, so no SetLength is needed here.
            // FileShare.None stops other handles from opening the file until this block ends.
            using (var outputFileStream = new FileStream(m_WrappedFile.FullName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                streamToWrite.Position = 0;
                var buffer = new byte[writtenLength];
                streamToWrite.Read(buffer, 0, writtenLength);
                outputFileStream.Write(buffer, 0, buffer.Length);
                outputFileStream.Flush();
            }

            return writtenLength;
        }

        public void WriteString(string[] contentsToWrite, bool append)
        {
            // Appending writes each string as given with no line breaks, while the other branch
            // writes each string as a line. For ["a","b"], append adds "ab", but overwrite writes
            // "a" and "b" on separate lines.
            if (append)
            {
                foreach (var contentString in contentsToWrite)
                {
                    File.AppendAllText(FullName, contentString);
                }
            }
            else
            {
                File.WriteAllLines(FullName, contentsToWrite);
            }
        }

        public Stream Open(FileMode mode)
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return m_WrappedFile.Open(mode);
        }

        public Stream Open(FileMode mode, FileAccess access)
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return m_WrappedFile.Open(mode, access);
        }

        public Stream Open(FileMode mode, FileAccess access, FileShare share)
        {
            if (m_WrappedFile == null)
            {
                throw new InvalidOperationException(Resources.FileNotSet);
            }

            return m_WrappedFile.Open(mode, access, share);
        }

        public void Copy(string destFileName)
        {
            // Without overwrite, File.Copy throws IOException if the destination exists. The next
            // line resets the copy's attributes to Normal, so a read-only source does not give a
            // read-only copy.
            File.Copy(m_WrappedFile.FullName, destFileName);
            File.SetAttributes(destFileName, FileAttributes.Normal);
        }

        public void Copy(string destFileName, bool overwrite)
        {
            File.Copy(m_WrappedFile.FullName, destFileName, overwrite);
            File.SetAttributes(destFileName, FileAttributes.Normal);
        }

        public void WriteAllText(string contents)
        {
            File.WriteAllText(m_WrappedFile.FullName, contents);
        }

        public void WriteAllText(string contents, Encoding encoding)
        {
            File.WriteAllText(m_WrappedFile.FullName, contents, encoding);
        }

        public void WriteAllLines(string[] contents)
        {
            File.WriteAllLines(m_WrappedFile.FullName, contents);
        }

        public Version GetFileVersion()
        {
            // Any failure comes back as null rather than an exception, including a missing file, a
            // file with no version resource or a version string that does not parse.
            try
            {
                var info = FileVersionInfo.GetVersionInfo(m_WrappedFile.FullName);
                return VersionParse(info.FileVersion);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private Version VersionParse(string version)
        {
            var splitVersion = version.Split('.');

            if (splitVersion.Length == 2)
                return new Version(Int32.Parse(splitVersion[0]), Int32.Parse(splitVersion[1]));
            if (splitVersion.Length == 3)
                return new Version(Int32.Parse(splitVersion[0]), Int32.Parse(splitVersion[1]), Int32.Parse(splitVersion[2]));
            if (splitVersion.Length == 4)
                return new Version(Int32.Parse(splitVersion[0]), Int32.Parse(splitVersion[1]), Int32.Parse(splitVersion[2]), Int32.Parse(splitVersion[3]));

            return null;
        }

        public string ReadAllText()
        {
            return File.ReadAllText(m_WrappedFile.FullName);
        }

        public string ReadAllText(Encoding encoding)
        {
            return File.ReadAllText(m_WrappedFile.FullName, encoding);
        }

        public void SetAttributes(FileAttributes fileAttributes)
        {
            File.SetAttributes(m_WrappedFile.FullName, fileAttributes);
        }

        private void SetFileAccessFromDestinationFolder(string destFileName)
        {
            // Directory is null only for a path with no parent, such as a root; in that case
            // nothing is changed.
            var destinationDirectory = new FileInfo(destFileName).Directory;

            if (destinationDirectory != null)
            {
                // The destination folder's security is read and its inheritance protection turned
                // off, so inherited rules also apply, before it is set on the file.
                var accessControl = File.GetAccessControl(destinationDirectory.FullName);
                accessControl.SetAccessRuleProtection(false, false);
                File.SetAccessControl(m_WrappedFile.FullName, accessControl);
            }
        }
    }
}
