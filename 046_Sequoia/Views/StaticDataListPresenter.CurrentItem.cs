// Written for the build: the part of StaticDataListPresenter<TEntity> (a partial class) that the first commit does not hold: the
// current item of the list, which IStaticDataListPresenter<TEntity> names and the toolbar extenders read, and OpenCurrentEntity,
// which the Open command calls. An entity with a service-side editor (GetServiceDetail) opens through it, any other through FensaFen.
// DeleteItemCommandHandler (the Delete command) asks with the entity's name (CreateDeleteMessage), deletes and saves the current entity
// through the list's persistence controller and publishes StandingDataDeletedEvent, on which the lists drop it (OnStandingDataDeleted),
// as the static data editors delete theirs.
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Core.Views
{
    public partial class StaticDataListPresenter<TEntity>
    {
        public TEntity GetCurrentItem
        {
            get { return m_ListBindingSource.Current as TEntity; }
        }

        private void OpenCurrentEntity()
        {
            var entity = GetCurrentItem;
            if (entity == null)
            {
                return;
            }

            var details = GetServiceDetail(entity);
            if (details != null)
            {
                OpenCurrentEntityUsingCyretixService(details);
            }
            else
            {
                OpenCurrentEntityUsingFensafen(entity);
            }
        }
    
        private void DeleteItemCommandHandler(object args)
        {
            var entity = GetCurrentItem;
            if (entity == null || MessageBoxService.PromptDelete(CreateDeleteMessage(entity)) != PromptDeleteResult.Delete)
            {
                return;
            }

            var summary = BusinessObjectSummary.Create((CYRETIXBusinessObject)(object)entity);
            entity.Delete();
            if (Controller.SaveChanges())
            {
                EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(summary);
            }
        }
    }
}
