/*
 * Keeps keyed registrations of plain and grid lookup behaviours for the stock item record view
 * object and builds them on demand. Register and RegisterGrid map a key to a concrete type, and
 * Resolve and ResolveGrid build an instance for that key. A key must therefore be registered
 * before it is resolved.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
	public class StockItemRecordLookupBehaviourFactory : ILookupBehaviourFactory<StockItemRecordEditorViewObject>
	{
		private readonly IUnityContainer m_ChildUnityContainer;

		public StockItemRecordLookupBehaviourFactory(IUnityContainer unityContainer)
		{
			// A private child container keeps these keyed mappings out of the parent, while the
			// behaviours' dependencies still resolve through it.
			m_ChildUnityContainer = unityContainer.CreateChildContainer();
		}

		public ILookupBehaviour<StockItemRecordEditorViewObject> Resolve(string key)
		{
			// No lifetime manager is given at registration, so each call builds a new behaviour
			// with its own view object.
			return m_ChildUnityContainer.Resolve<ILookupBehaviour<StockItemRecordEditorViewObject>>(key);
		}

		public void Register<TLookupBehaviour>(string key)
			where TLookupBehaviour : ILookupBehaviour<StockItemRecordEditorViewObject>
		{
			m_ChildUnityContainer.RegisterType<ILookupBehaviour<StockItemRecordEditorViewObject>, TLookupBehaviour>(key);
		}

		public IGridLookupBehaviour<StockItemRecordEditorViewObject> ResolveGrid(string key)
			
		{
			return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<StockItemRecordEditorViewObject>>(key);
		}

		public void RegisterGrid<TGridLookupBehaviour>(string key)
			where TGridLookupBehaviour : IGridLookupBehaviour<StockItemRecordEditorViewObject>
			
		{
			m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<StockItemRecordEditorViewObject>, TGridLookupBehaviour>(key);
		}
	}
}
