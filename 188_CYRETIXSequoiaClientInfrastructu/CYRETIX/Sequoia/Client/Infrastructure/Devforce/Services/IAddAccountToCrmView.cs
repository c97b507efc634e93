/*
 * Declares the view of the add-account dialog. It binds through a BindingSource, takes custom
 * bindings from a persistence controller, and holds a settable reference to its presenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services
{
    public interface IAddAccountToCrmView : IViewInfoProvider
    {
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        IAddAccountToCrmPresenter Presenter { get; set; }

        void SetCustomBindings(IPersistenceController persistenceController );
    }
}
