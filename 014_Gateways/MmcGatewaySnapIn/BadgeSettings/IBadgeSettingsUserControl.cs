namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.BadgeSettings {
  using CYRETIX.Sequoia.MmcFramework;

  /// <summary>
  /// Interface for Badge Settings user control.
  /// </summary>
  public interface IBadgeSettingsUserControl : IPropertiesUserControl {
    /// <summary>
    /// Sets a password.
    /// </summary>
    void SetPasswordVerification(string password);

    /// <summary>
    /// Sets whether badge fields are enabled.
    /// </summary>
    void SetBadgeFieldsEnabled(bool enabled);
  }
}
