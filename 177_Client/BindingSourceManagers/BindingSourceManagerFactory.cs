/*
 * Builds live-list binding source managers by resolving a pub-sub manager from the Unity
 * container, binding it to the shell view as its UI thread provider and naming its update event
 * after the item interface.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.BindingSourceManagers
{
    public class BindingSourceManagerFactory : IBindingSourceManagerFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public BindingSourceManagerFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public ILiveListBindingSourceManager<TListItemInterface, TConcreteType>
            GetNewManager<TListItemInterface, TConcreteType>(object uiThreadProvider)
            where TListItemInterface : class, IRecordIdentifier
            where TConcreteType : class, TListItemInterface, IRecordIdentifier, new()
        {
            // Resolving through the container lets Unity inject the manager's own dependencies.
            var manager = m_UnityContainer.Resolve<PubSubBindingSourceManager<TListItemInterface, TConcreteType>>();
            // The cast throws InvalidCastException if the resolved shell view is not a Windows
            // Forms Control.
            manager.UiThreadProvider = (Control) m_UnityContainer.Resolve<IShellView>();
            // Drops the interface name's first character, so an interface named ICustomer gives
            // "Customer_Updated".
            manager.UpdateEventName = string.Format("{0}_Updated", typeof (TListItemInterface).Name.Substring(1));

            return manager;
        }
    }
}
