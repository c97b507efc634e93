namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.BadgeSettings {
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Configuration.PanelHost;
  using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;

  /// <summary>
  /// Interface for badge settings.
  /// </summary>
  public interface IBadgeSettingsPresenter : IMmcHostedPresenter {
    /// <summary>
    /// Gets the badge settings user control instance.
    /// </summary>
    IBadgeSettingsUserControl BadgeSettingsUserControl { get; }

    /// <summary>
    /// Return the ApplicationSettings associated with this Presenter.  These settings are stored on
    /// a node within a datasource in the console.msc file.  The object is initialized the first time this
    /// propertiy is read.
    /// </summary>
    DrabenixGatewaySettings DrabenixGatewaySettings { get; }

    /// <summary>
    /// Get the binding source.
    /// </summary>
    BindingSource BindingSource { get; }

    /// <summary>
    /// Add a new chief emplyee role.
    /// </summary>
    void AddNewChiefRole();
    /// <summary>
    /// Removes the current chief emplyee role.
    /// </summary>
    void RemoveCurrentChiefRole();
  }
}
