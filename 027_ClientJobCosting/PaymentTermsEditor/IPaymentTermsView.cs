namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// Interface for any class that wants to act as a view for the Payment Terms editor.
    /// </summary>
    public interface IPaymentTermsView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Connects the view <b>[display]</b> to the presenter <b>[controller]</b>.
        /// </summary>
        /// <param name="presenter">The presenter associated with this view</param>
        void SetPresenter(IPaymentTermsPresenter presenter);

        /// <summary>
        /// Binds the view controls to the given data source.
        /// </summary>
        /// <param name="viewObject">The payment term view object.</param>
        void SetBindingSource(PaymentTermsViewObject viewObject);

        /// <summary>
        /// Validates that the view is in a valid state
        /// </summary>
        /// <returns>True if no outstanding validation, otherwise false</returns>
        bool Validate();

        /// <summary>
        /// Alters the view to reflect whether it is in "new" or "edit" mode
        /// </summary>
        /// <param name="editMode">The edit mode</param>
        void SetEditMode(EditMode editMode);
    }
}
