/*
 * Passes environment queries and process exit through IEnvironmentWrapper. Each member calls
 * straight into System.Environment and holds no state of its own.
 */
using System;

namespace CYRETIX.Common.FileSystem
{
    public class EnvironmentWrapper : IEnvironmentWrapper
    {
        public string CurrentDirectory { get { return Environment.CurrentDirectory; } }
        public string ExpandEnvironmentVariables(string name)
        {
            return Environment.ExpandEnvironmentVariables(name);
        }

        public string GetCommonApplicationDataDirectoryName()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        public string GetMyDocumentsDefaultFolderPath()
        {
            // SpecialFolder.Personal is the user's documents folder.
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public string GetEnvironmentVariable(string variable)
        {
            return Environment.GetEnvironmentVariable(variable);
        }

        public void Exit(int exitCode)
        {
            // Ends the process at once with the given exit code; code after the call does not run.
            Environment.Exit(exitCode);
        }
    }
}
