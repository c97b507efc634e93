/*
 * Summary presenter that owns its view and an IBindingList data source, and is told when its host
 * closes.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    public interface ITextMessageSummaryPresenter
    {
        ITextMessageSummaryView View { get; }
        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
