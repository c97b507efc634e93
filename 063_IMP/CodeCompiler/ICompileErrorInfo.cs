/*
 * Describes one compiler diagnostic: its text, number, source file, position, and whether it is a
 * warning.
 */
namespace CYRETIX.Common.CodeCompiler
{
    public interface ICompileErrorInfo
    {
        string ErrorText { get; }
        string FileName { get; }
        string ErrorNumber { get; }
        int Column { get; }
        int LineNumber { get; }
        bool IsWarning { get; }
    }
}
