namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.ApplicationSettings {
  using System.Windows.Forms;
  using CYRETIX.Sequoia.Configuration.PanelHost;
  using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;

  /// <summary>
  /// Interface for application settings.
  /// </summary>
  public interface IApplicationSettingsPresenter : IMmcHostedPresenter {
    /// <summary>
    /// Gets the application settings user control instance.
    /// </summary>
    IApplicationSettingsUserControl ApplicationSettingsUserControl { get; }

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
  }
}
