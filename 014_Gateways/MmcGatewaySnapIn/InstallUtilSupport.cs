namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn
{
    using System.ComponentModel;
    using Microsoft.ManagementConsole;

    /// <summary>
    /// This class extends the SnapInInstaller class for the InstallUtil utility.
    /// </summary>
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
    }
}
