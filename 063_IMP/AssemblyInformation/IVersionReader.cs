/*
 * Exposes the version number of the executing assembly as text.
 */
namespace CYRETIX.Common.AssemblyInformation
{
    public interface IVersionReader
    {
        string ExecutingAssemblyVersionNumber { get; }
    }
}
