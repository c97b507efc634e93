/*
 * Declares the template editor host presenter. It creates a template or opens one from an entity
 * or a name, and exposes save, save-as and delete commands.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.TemplateEditor
{
    /// <summary>
    /// Provides the functional contract for the <see cref="IcsDeclarationTemplateEditorHostPresenter"/>.
    /// </summary>
    public interface IIcsDeclarationTemplateEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Create();

        void Open(IIcsDeclarationTemplate declarationTemplate);

        void Open(string templateName);

        IIcsDeclarationTemplateEditorHostView View { get; }

        ICommand SaveCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand SaveAsCommand { get; }

        /// <summary>
        /// cancel is passed by ref, so a value set here is seen by the caller that is closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
