namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Views;

    /// <summary>
    /// Contract for the view of a static data maintenance form.
    /// </summary>
    public interface IVatCodeView : ISequoiaView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        /// <summary>
        /// Connects the view to the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        void SetPresenter(IVatCodeEditorPresenter presenter);

        /// <summary>
        /// Validates that there are no dirty controls
        /// </summary>
        /// <returns>True if no dirty controls, otherwise false</returns>
        bool Validate();

        /// <summary>
        /// Sets up the UI bindings. This method should be used to bind a view to a view object.
        /// </summary>
        /// <param name="viewObject">The item to bind.</param>
        void SetBindingSource(VatCodeViewObject viewObject);

        /// <summary>
        /// Hosts the VAT rate grid control. 
        /// </summary>
        /// <param name="controlToDisplay">The grid control to host.</param>
        void HostVatRates(Control controlToDisplay);

        /// <summary>
        /// Sets if new button is enabled or not
        /// </summary>
        /// <param name="editMode">The edit mode</param>
        void SetEditMode(EditMode editMode);
    }
}
