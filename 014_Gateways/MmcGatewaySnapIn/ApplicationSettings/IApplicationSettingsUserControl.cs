namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.ApplicationSettings {
  using System.Windows.Forms;
  using CYRETIX.Sequoia.MmcFramework;

  /// <summary>
  /// Interface for Application Settings user control.
  /// </summary>
  public interface IApplicationSettingsUserControl : IPropertiesUserControl {
    /// <summary>
    /// Puts the parms of the windows gateway state within the form.
    /// </summary>
    /// <param name="control">control containing service management parms</param>
    void SetGatewayServiceManagementControl(Control control);
    /// <summary>
    /// Sets a password.
    /// </summary>
    void SetPasswordVerification(string password);
  }
}
