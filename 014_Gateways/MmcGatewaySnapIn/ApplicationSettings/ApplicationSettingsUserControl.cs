namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.ApplicationSettings {
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Configuration.PanelHost;

  /// <summary>
  /// View class for the application setting and WindowsGatewayState task pad view.
  /// </summary>
  public partial class ApplicationSettingsUserControl : UserControl, IApplicationSettingsUserControl, IMmcHostedView {
  }
}
