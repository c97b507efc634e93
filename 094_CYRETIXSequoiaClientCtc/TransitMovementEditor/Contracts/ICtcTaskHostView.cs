/*
 * Thread-marshalling task host view that is given one untyped control to host.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using System.ComponentModel;

    public interface ICtcTaskHostView : ISynchronizeInvoke
    {
        void SetHostedControl(object controlToShow);
    }
}
