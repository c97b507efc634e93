/*
 * Base contract for panel-hosted presenters, with an untyped view, Save reporting success, and
 * error messages.
 */
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    public interface IMmcHostedPresenter
    {
        object View { get; }

        bool Save();

        Collection<string> GetErrorList();
    }
}
