/*
 * Settings for a code compilation: compiler options, warning handling, debug information,
 * referenced assemblies, user token, output kind, extension handling and target framework.
 */
using System.Collections.Specialized;

namespace CYRETIX.Common.CodeCompiler
{
    /// <summary>
    /// Framework targets a compilation may be aimed at.
    /// </summary>
    public enum TargetFrameworkVersion
    {
        v3_5,
        v4,
        v4_5
    }

    public interface ICompilerSettings
    {
        string CompilerOptions { get; set; }
        bool TreatWarningsAsErrors { get; set; }
        bool IncludeDebugInformation { get; set; }
        StringCollection ReferencedAssmeblies { get; set; }
        System.IntPtr UserToken { get; set; }
        int WarningLevel { get; set; }
        bool GenerateExecutableAssembly { get; set; }
        bool GenerateDynamicLoadLibrary { get; set; }
        bool OverrideExtension { get; set; }
        TargetFrameworkVersion TargetFramework { get; set; }
    }
}
