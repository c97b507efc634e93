/*
 * Summary view paired with ITextMessageSummaryPresenter, with a settable bindable list and an
 * adjustable Height.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    public interface ITextMessageSummaryView
    {
        ITextMessageSummaryPresenter Presenter { get; set; }
        IBindingList DataSource { get;  set; }
        int Height { get; set; }
    }
}
