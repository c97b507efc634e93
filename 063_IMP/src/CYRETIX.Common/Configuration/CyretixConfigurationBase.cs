/*
 * Supplies shared constants for configuration classes: a product id, an app data folder under
 * BraretecAppDataDir with a Logs folder, its Upload subfolder and a log file path, plus executable
 * paths resolved in the folder of the running assembly. Derived classes must implement
 * ValidateConfigValues and hand an IConfiguration to the base constructor. These static paths are
 * computed once when the type is first used.
 */
using System.Reflection;
using ADM.Common.Configuration;
using Microsoft.Extensions.Configuration;

namespace CYRETIX.Common.Configuration;

public abstract class CyretixConfigurationBase : ConfigurationBase
{
    public const int CyretixProductId = 1;
    public static readonly string CyretixAppDataDir = Path.Combine(BraretecAppDataDir, "CYRETIX");
    public static readonly string LogsDir = Path.Combine(CyretixAppDataDir, "Logs");
    public static readonly string LogsUploadDir = Path.Combine(LogsDir, "Upload");
    public static readonly string LogFilePath = Path.Combine(LogsDir, "logs_.json");
    /// <summary>
    /// Every executable path below is combined with this folder, so those files are expected beside
    /// this assembly.
    /// </summary>
    public static readonly string AssemblyBasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
    public static readonly string CyretixServiceFilePath = Path.Combine(AssemblyBasePath, "Obsafen Software Management Service.exe");
    public static readonly string CyretixInterfaceFilePath = Path.Combine(AssemblyBasePath, "Obsafen Software Manager.exe");
    public static readonly string CyretixInstallerFilePath = Path.Combine(AssemblyBasePath, "Obsafen Software Installer.exe");
    /// <summary>
    /// A second file name for the installer in the same folder as the path above.
    /// </summary>
    public static readonly string CyretixInstallerFilePath_Original = Path.Combine(AssemblyBasePath, "CYRETIX.Installer.exe");
    public static readonly string CyretixServiceStarterFilePath = Path.Combine(AssemblyBasePath, "CYRETIX Service Starter.exe");
    public static readonly string CyretixUpdateMonitorFilePath = Path.Combine(AssemblyBasePath, "CYRETIX Update Monitor.exe");
    public static readonly string CyretixUpdateMonitorFilePath_Original = Path.Combine(AssemblyBasePath, "CYRETIX.Update.Monitor.exe");
    /// <summary>
    /// Re-declared abstract, so each concrete configuration must supply its own validation.
    /// </summary>
    protected abstract override bool ValidateConfigValues();
    protected CyretixConfigurationBase(IConfiguration configSource) : base(configSource)
    {
    }
}
