/*
 * Presenter for editing external job reference types. It exposes save, delete and new commands,
 * opens an existing type or creates a new one, and can cancel its host's closing through the ref
 * flag.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType
{
    public interface IExternalJobReferenceEditorPresenter
    {
        ICommand SaveCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand NewCommand { get; }

        void CreateNewExternalJobReferenceType();

        void Open(IExternalJobReferenceType externalJobReferenceType);

        void HostClosing(ref bool cancel);

        void HostClosed();

        object View { get; }

    }
}
