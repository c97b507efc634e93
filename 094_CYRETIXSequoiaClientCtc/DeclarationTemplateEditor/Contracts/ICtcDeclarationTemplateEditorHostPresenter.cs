/*
 * Presenter contract for the template editor host. Create and two Open overloads, one taking a
 * template name and one an ICtcDeclarationTemplate, are its entry points; it also exposes its view
 * and save, save-as and delete commands.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcDeclarationTemplateEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        void Create();

        void Open(string name);

        void Open(ICtcDeclarationTemplate declarationTemplate);

        ICtcDeclarationTemplateEditorHostView View { get; }

        ICommand SaveCommand { get; }

        ICommand SaveAsCommand { get; }

        ICommand DeleteCommand { get; }

        /// <summary>
        /// cancel is passed by ref, so a value can be written back to the caller.
        /// </summary>
        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
