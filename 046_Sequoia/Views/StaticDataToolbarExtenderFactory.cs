/*
 * Resolves an optional toolbar extender for an entity type from the Unity container. The lookup
 * uses the entity type's simple name as the registration name.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.Views
{
    public class StaticDataToolbarExtenderFactory<TEntity> : IStaticDataToolbarExtenderFactory<TEntity> where TEntity:Entity
    {
        private readonly IUnityContainer m_Container;

        public StaticDataToolbarExtenderFactory(IUnityContainer container)
        {
            m_Container = container;
        }

        public IStaticDataToolbarExtender<TEntity> GetToolbarExtender()
        {
            // Returns null when nothing is registered under that name, so callers have to handle a
            // missing extender.
            if(m_Container.IsRegistered<IStaticDataToolbarExtender<TEntity>>(typeof(TEntity).Name))
            {
                return m_Container.Resolve<IStaticDataToolbarExtender<TEntity>>(typeof (TEntity).Name);
            }
            else
            {
                return null;
            }
        }
    }
}
