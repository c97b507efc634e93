namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using Composite.WinForms.Views;

    /// <summary>
    /// Interface for arrival template editor host view.
    /// </summary>
    public interface ICtcArrivalTemplateEditorHostView : ISynchronizeInvoke, ISequoiaView, IBaseAsynchronousDataView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        /// <summary>
        /// Set presenter.
        /// </summary>
        /// <param name="hostPresenter">Host presenter.</param>
        void SetPresenter(ICtcArrivalTemplateEditorHostPresenter hostPresenter);

        /// <summary>
        /// Sets the grid binding list
        /// </summary>
        /// <param name="viewObject">The input templte data object</param>
        void SetBindingSource(CtcArrivalTemplateViewObject viewObject);

        /// <summary>
        /// Validates view.
        /// </summary>
        /// <returns>
        /// True if valid.
        /// </returns>
        bool Validate();

        /// <summary>
        /// Set header page.
        /// </summary>
        /// <param name="controlToDisplay">Control to display.</param>
        void SetHeaderPage(object controlToDisplay);
    }
}
