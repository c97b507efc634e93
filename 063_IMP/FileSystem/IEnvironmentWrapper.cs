/*
 * Environment access: current directory, variable lookup and expansion, the common application
 * data and My Documents paths, and process exit.
 */
namespace CYRETIX.Common.FileSystem
{
    public interface IEnvironmentWrapper
    {
        string CurrentDirectory { get; }

        string ExpandEnvironmentVariables(string name);
        string GetCommonApplicationDataDirectoryName();
        string GetEnvironmentVariable(string variable);
        string GetMyDocumentsDefaultFolderPath();
        void Exit(int exitCode);

    }
}
