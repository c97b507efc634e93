using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.VehicleRegistration
{
    /// <summary>
    /// Vehicle Registration view interface 
    /// </summary>
    public interface IVehicleRegistrationView: ISequoiaView,INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider
    {
        void SetPresenter(IVehicleRegistrationPresenter presenter);

        /// <summary>
        /// This method will set presenter bindings.
        /// </summary>
        /// <param name="dataSource">An object which will provide the form with data.</param>
        void SetBindingSource(object dataSource);

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        bool Validate();


    }
}
