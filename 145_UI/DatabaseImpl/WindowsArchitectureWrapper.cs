/*
 * Reports whether Windows is 32- or 64-bit by reading the processors' AddressWidth through WMI.
 */
using System;
using System.Management;

namespace CYRETIX.Sequoia.Server.Installer.DatabaseImpl
{
    public class WindowsArchitectureWrapper : IWindowsArchitectureWrapper
    {
        public WindowsArchitectureEnum GetWindowsArchitecture()
        {
            string arch = null;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            // Every processor is visited, and the inner break only leaves the property loop, so
            // the last processor read wins. An exception while reading stops the scan and keeps
            // any value already found.
            foreach (ManagementBaseObject oReturn in searcher.Get())
            {
                try
                {
                    foreach (PropertyData pc in oReturn.Properties)
                    {
                        if (pc.Name.Equals("AddressWidth", StringComparison.InvariantCultureIgnoreCase))
                        {
                            arch = pc.Value.ToString();
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    break;
                }
            }

            // Only a value ending in "64" gives 64-bit. A missing or one-character value, or for
            // example "32", gives 32-bit.
            if (string.IsNullOrEmpty(arch) || arch.Length < 2 || arch.Trim().Substring(arch.Length - 2) != "64")
            {
                return WindowsArchitectureEnum.Os32Bit;
            }

            return WindowsArchitectureEnum.Os64Bit;
        }
    }
}
