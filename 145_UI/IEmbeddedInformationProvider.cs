using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer
{
    /// <summary>
    /// Represents embedded resource informtion provider.
    /// </summary>
    public interface IEmbeddedInformationProvider
    {
        /// <summary>
        /// Gets embedded services information.
        /// </summary>
        List<IEmbeddedServiceInformation> GetServiceInformation();

        /// <summary>
        /// Gets other processes that should be terminated before installation commences.
        /// It's just a safety measure so that no files are accidentally left open by other processes when being overridden by the installer.
        /// </summary>
        List<string> GetNonServiceProcessesToClose();
    }
}
