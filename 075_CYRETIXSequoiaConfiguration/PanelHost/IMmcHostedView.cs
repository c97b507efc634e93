/*
 * Contract for a hosted view that exposes the presenter behind it.
 */
namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    public interface IMmcHostedView
    {
        IMmcHostedPresenter Presenter { get;}
    }
}
