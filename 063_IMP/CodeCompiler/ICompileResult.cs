/*
 * Result of a compilation: the path to the produced assembly and its diagnostics, read-only.
 */
using System.Collections.ObjectModel;

namespace CYRETIX.Common.CodeCompiler
{
    public interface ICompileResult
    {
        string PathToAssembly { get; }
        ReadOnlyCollection<ICompileErrorInfo> ErrorList { get; }
    }
}
