/*
 * Contract for the message-log view: it receives its presenter, a WinForms BindingSource for its
 * rows, and fetched and total counts for paging.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    public interface IMessageReprocessMessageLogPageView
    {
        #region Methods

        void SetMessageLogPresenter(IMessageReprocessMessageLogPagePresenter messageLogPagePresenter);
        void SetBindingSource(BindingSource bindingSource);

        void SetPaging(int fetched, int total);

        #endregion
    }
}
