/*
 * Declares the movement creation dialog view. It has a read-write presenter, validation, bindings,
 * and account presenters configured from a Unity container and persistence controller, and it can
 * hide the declaration option.
 */
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation
{
    public interface ITransitMovementCreationView : INotifyWindowClosed
    {
        ITransitMovementCreationPresenter Presenter { get; set; }
        
        bool Validate();
        
        void SetupBindings(BindingSource bindingSource);
		
        void ConfigureAccountPresenters(IUnityContainer unityContainer, IPersistenceController persistenceController);

        void HideDeclarationOption();
    }
}
