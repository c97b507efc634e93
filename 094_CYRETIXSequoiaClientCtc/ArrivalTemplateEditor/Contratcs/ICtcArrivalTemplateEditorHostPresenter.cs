namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Presenter's interface for editing an arrival template.
    /// </summary>
    public interface ICtcArrivalTemplateEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Gets command for saving entities through the template editor.
        /// </summary>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets command for saving entities through the template editor.
        /// </summary>
        ICommand SaveAsCommand { get; }

        /// <summary>
        /// Gets or sets delete command.
        /// </summary>
        ICommand DeleteCommand { get; set; }

        /// <summary>
        /// Gets host's view.
        /// </summary>
        ICtcArrivalTemplateEditorHostView View { get; }

        /// <summary>
        /// Opens new template.
        /// </summary>
        void Create();

        /// <summary>
        /// Opens existing template.
        /// </summary>
        /// <param name="templateName">
        /// Template's name.
        /// </param>
        void Open(string templateName);

        /// <summary>
        /// Opens existing template
        /// </summary>
        /// <param name="arrivalTemplate">Instance of existing template</param>
        void Open(ICtcArrivalTemplate arrivalTemplate);

        /// <summary>
        /// Performs any necessary operations after view is closed .
        /// </summary>
        void HostClosed();
        
        /// <summary>
        /// This method is called when process of closing of view has started.
        /// </summary>
        /// <param name="cancel">
        /// If set on true this operation should abort.
        /// </param>
        void HostClosing(ref bool cancel);
    }
}
