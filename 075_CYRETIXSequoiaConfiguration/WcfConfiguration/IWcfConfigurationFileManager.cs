/*
 * Internal contract that toggles WCF diagnostics, saves with a success flag, and raises change
 * notifications.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
    internal interface IWcfConfigurationFileManager : INotifyPropertyChanged
    {
        bool IsDiagnosticsEnabled { get; set; }

        bool Save();
    }
}
