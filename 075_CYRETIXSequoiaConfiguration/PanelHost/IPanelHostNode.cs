/*
 * Contract for a panel-hosting node, exposing the list of presenters it hosts.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    public interface IPanelHostNode
    {
        List<CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedPresenter> HostedPresenters { get; }
    }
}
