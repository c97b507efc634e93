/*
 * Summary presenter with an untyped view and binding source, a clear command, a replaceable lookup
 * command, and setters for read-only state and caption.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.PartySummary
{
    public interface IPartySummaryPresenter
    {
        object View { get; }

        ICommand ClearDetailsCommand { get; }

        ICommand LookupAccountCommand { get; set; }

        void SetBindingSource(object viewObject);

        void SetReadOnly(bool readOnly);

        void SetPartyType(string caption);
    }
}
