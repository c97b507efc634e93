/*
 * Reports whether the operating system is 32-bit or 64-bit, through a replaceable interface.
 */
using System.Security;

namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    public interface IWindowsArchitectureWrapper
    {
        WindowsArchitectureEnum GetWindowsArchitecture();
    }

    public enum WindowsArchitectureEnum
    {
        Os32Bit,
        Os64Bit
    }
}
