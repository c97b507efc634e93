namespace CYRETIX.Sequoia.Gateways.Drabenix.Mmc.MmcGatewaySnapIn.ApplicationSettings {
  using System.Collections.ObjectModel;
  using System.Windows.Forms;
  using CYRETIX.Common.Winforms.WindowsServiceControl;
  using CYRETIX.Sequoia.Configuration.PanelHost;
  using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
  using CYRETIX.Sequoia.Common.Validation;
  using CYRETIX.Sequoia.Gateways.Drabenix.Common.Properties;

  /// <summary>
  /// Presenter class for the application setting and WindowsGatewayState task pad view.
  /// </summary>
  public class ApplicationSettingsPresenter : IApplicationSettingsPresenter {
    private const string DrabenixGatewayNameIdentifier = "asmdrabenixgw";

    /// <summary>
    /// Provides access to the View instance for this Presenter. 
    /// </summary>
    public object View { get { return this.ApplicationSettingsUserControl; } }

    /// <summary>
    /// The View control associated with this Presenter.
    /// </summary>
    public IApplicationSettingsUserControl ApplicationSettingsUserControl { get; private set; }

    /// <summary>
    /// Return the ApplicationSettings associated with this Presenter.  These settings are stored on
    /// a node within a datasource in the console.msc file.  The object is initialized the first time this
    /// propertiy is read.
    /// </summary>
    public DrabenixGatewaySettings DrabenixGatewaySettings { get; private set; }
    /// <summary>
    /// Get the binding source.
    /// </summary>
    public BindingSource BindingSource { get; private set; }
    /// <summary>
    /// The presenter for the windows service management object.
    /// </summary>
    protected IWindowsServiceRunnerPresenter WindowsServiceRunnerPresenter { get; private set; }

    /// <summary>
    /// Initial loading of the user control.
    /// </summary>
    /// <param name="drabenixGatewaySettings">The node that contains all application settings to be edited.</param>
    public ApplicationSettingsPresenter(DrabenixGatewaySettings drabenixGatewaySettings) {
      DrabenixGatewaySettings = drabenixGatewaySettings;
      ApplicationSettingsUserControl = new ApplicationSettingsUserControl(this);
      SetupBindingSource();
      SetGatewayManagementControl();
      ((Control)View).Text = Resources.ApplicationSettingsTabName;
      ApplicationSettingsUserControl.DefaultControls(null);
    }
    /// <summary>
    /// Sets the service management control for this user.
    /// </summary>
    private void SetGatewayManagementControl() {
      WindowsServiceRunnerPresenter = new WindowsServiceRunnerPresenter(DrabenixGatewayNameIdentifier, Resources.ApplicationSettingsPresenterDrabenixGatewayFriendlyName);
      ApplicationSettingsUserControl.SetGatewayServiceManagementControl(WindowsServiceRunnerPresenter.View);
    }
    /// <summary>
    /// Set up the binding source.
    /// </summary>
    private void SetupBindingSource() {
      BindingSource = new BindingSource {DataSource = DrabenixGatewaySettings};
      ApplicationSettingsUserControl.SetPasswordVerification(DrabenixGatewaySettings.ProxyPassword);
    }
    /// <summary>
    /// Save all changes within the DrabenixGatewaySettings object, and make the changes readable to any other process
    /// that may be interested.
    /// </summary>
    public bool Save() {
      BindingSource.EndEdit();
      DrabenixGatewaySettings.SaveChanges();
      DrabenixGatewaySettings.ReadSettings();
      BindingSource.DataSource = DrabenixGatewaySettings;
      return true;
    }
    /// <summary>
    /// Build and return a list of error messages.
    /// </summary>
    public Collection<string> GetErrorList() {
      var errorList = new Collection<string>();
      BindingSource.EndEdit();
      foreach (var iFailedValidationResult in DrabenixGatewaySettings.ValidateApplicationSettings()) {
        errorList.Add(iFailedValidationResult.ErrorMessage);
      }
      return errorList;
    }
  }
}
