using System.Windows.Forms;

namespace CYRETIX.Sequoia.Common.Configuration.PrintService
{
    /// <summary>
    /// Display for the printer configuration.
    /// </summary>
    public interface IPrintServiceConfigurationView
    {
        /// <summary>
        /// Sets up the appropriate data bindings for the view.
        /// </summary>
        /// <param name="viewBindingSource">Binding source for the view.</param>
        void SetupBindings(BindingSource viewBindingSource);

        /// <summary>
        /// Sets the presenter that will be used with this view.
        /// </summary>
        /// <param name="presenter">Presenter to set.</param>
        void SetPresenter(IPrintServiceConfigurationPresenter presenter);

        /// <summary>
        /// Sets the default printer settings.
        /// </summary>
        /// <param name="defaultPrinter">Default printer settings.</param>
        void SetSequoiaDefaultPrinter(PrinterSetting defaultPrinter);

        /// <summary>
        /// Validates the view values and returns whether or not the view is
        /// valid.
        /// </summary>
        /// <returns>True if the view is valid.</returns>
        bool Validate();

        /// <summary>
        /// Creates a tab and adds the supplied view as a subordinate view.
        /// </summary>
        /// <param name="view">View to host.</param>
        /// <param name="displayName">Display name for the tab.</param>
        /// <param name="description">Tooltip text for the tab.</param>
        void HostSubordinateView(Control view, string displayName, string description);
    }
}
