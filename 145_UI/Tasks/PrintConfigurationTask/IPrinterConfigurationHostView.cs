/*
 * Host view tied to the concrete PrinterConfigurationHostPresenter; it displays a subordinate
 * object passed in untyped.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    public interface IPrinterConfigurationHostView
    {
        void SetPresenter(PrinterConfigurationHostPresenter presenter);

        void HostSubordinateView(object controlToDisplay);
    }
}
