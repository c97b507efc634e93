/*
 * File operations on one path behind an interface: existence, names, size, creation time,
 * attributes, opening, reading or writing bytes, text and lines, copying, moving, deletion and
 * file version.
 */
using System;
using System.IO;
using System.Text;

namespace CYRETIX.Common.FileSystem
{
    public interface IFileWrapper
    {
        bool Exists { get; }
        string FullName { get; }

        void Delete();
        
        Stream OpenRead();
        Stream OpenWrite();
        byte[] ReadAllBytes();
        void WriteAllBytes(byte[] contentsToWrite);
        string FileName { get; }
        bool IsReadOnly { get; set; }
        DateTime CreatedDateTime { get; }    
        long Length { get; }
        /// <summary>
        /// The Open overloads take the same FileMode, FileAccess and FileShare values as File.Open.
        /// </summary>
        Stream Open(FileMode mode);
        Stream Open(FileMode mode, FileAccess access);
        Stream Open(FileMode mode, FileAccess access, FileShare share);
        void Copy(string destFileName);
        void Copy(string destFileName, bool overwrite);
        void WriteString(string[] contentsToWrite, bool append);
        void WriteAllText(string contents);
        void WriteAllText(string contents, Encoding encoding);
        void MoveTo(string destFileName);
        void MoveTo(string destFileName, MoveToOptions inheriteDestinationFolderSecuritySettings);
        string ReadAllText();
        string ReadAllText(Encoding encoding);
        void SetAttributes(FileAttributes fileAttributes);
        string[] ReadAllLines();
        void WriteAllLines(string[] contents);
        Version GetFileVersion();
        int WriteStreamExclusive(Stream streamToWrite);
    }
}
