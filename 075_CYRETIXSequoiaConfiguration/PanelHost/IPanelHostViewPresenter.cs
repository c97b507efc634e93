/*
 * Contract that decides whether the host may leave a view, and saves.
 */
namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    public interface IPanelHostViewPresenter
    {
        bool AllowPageChange(IMmcHostedView view);
        void Save();
    }
}
