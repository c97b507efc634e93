/*
 * An environment wrapper that points the common application data folder, the documents folder and
 * the current directory at one random folder under the temp path. It returns variable text
 * unexpanded, reports every variable as unset and refuses Exit.
 */
using System;
using System.IO;
using CYRETIX.Common.FileSystem;

namespace Backend.Tests
{
    // An environment whose program data, documents and current folder are one new temporary path
    internal sealed class TempFolderEnvironment : IEnvironmentWrapper
    {
        /// <summary>
        /// The name is drawn once per instance, and nothing here creates the directory.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public string CurrentDirectory => Folder;
        public string ExpandEnvironmentVariables(string name) => name;
        public string GetCommonApplicationDataDirectoryName() => Folder;
        public string GetEnvironmentVariable(string variable) => null;
        public string GetMyDocumentsDefaultFolderPath() => Folder;
        public void Exit(int exitCode) => throw new NotSupportedException();
    }
}
