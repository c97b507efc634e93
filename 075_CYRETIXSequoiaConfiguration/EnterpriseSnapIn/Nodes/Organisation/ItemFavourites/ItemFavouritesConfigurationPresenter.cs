/*
 * Loads every item-favourites configuration entity and the declaration configuration through the
 * organisation's persistence manager. It wraps each entity in a view object and hands them, with
 * the current favourites flag, to the user control. On save the control passes back its checkbox
 * state. The presenter copies that flag, and each view object's check state, onto the bound
 * entities and saves them all in one entity list, telling the view if the save fails.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ItemFavourites
{
    [Serializable]
    public class ItemFavouritesConfigurationPresenter
    {
        private readonly ItemFavouritesConfigurationUserControl m_View;
        /// <summary>
        /// SaveChanges reads check states from these same objects that were handed to the view.
        /// </summary>
        private ItemFavouritesViewObject[] m_ViewObjects;
        private readonly PersistenceManager m_PersistenceManager;
        private DeclarationConfiguration m_DeclarationConfiguration;

        public ItemFavouritesConfigurationPresenter(ItemFavouritesConfigurationUserControl itemFavouritesConfigurationUserControl, SecurityObjectModel.Organisation organisation)
        {
            m_View = itemFavouritesConfigurationUserControl;
            m_PersistenceManager = organisation.PersistenceManager;
            // Runs during construction, so the view must already be able to receive display items.
            SetupView();
        }

        private void SetupView()
        {
            var itemFavouritesConfigurations = m_PersistenceManager.GetEntities<ItemFavouritesConfiguration>();
            m_DeclarationConfiguration = DeclarationConfiguration.GetDeclarationConfiguration(m_PersistenceManager);
            m_ViewObjects = itemFavouritesConfigurations.Select(configuration => new ItemFavouritesViewObject(configuration)).ToArray();
            
            m_View.AddDisplayItems(m_ViewObjects);
            m_View.ToggleStoreFavourites(m_DeclarationConfiguration.UseItemFavourites);
        }

        internal void SaveChanges(bool storeFavourites)
        {
            m_DeclarationConfiguration.UseItemFavourites = storeFavourites;

            var entitiesToSave = new EntityList<FensaFen.Persistence.Entity> { ShouldRemoveDeletedEntities = false };
            entitiesToSave.Add(m_DeclarationConfiguration);

            foreach (var displayItem in m_ViewObjects)
            {
                // Every item is written back, checked or not. With three items of which two are
                // checked, two get IsStored true and one false, and four entities are saved once
                // the declaration configuration is counted.
                displayItem.BoundEntity.IsStored = displayItem.CheckState == System.Windows.Forms.CheckState.Checked;
                entitiesToSave.Add(displayItem.BoundEntity);
            }
            
            entitiesToSave.ShouldRemoveDeletedEntities = false;

            if (!DatabaseCommands.SaveChangesEntityList(entitiesToSave, m_PersistenceManager))
            {
                m_View.ShowSaveFailed();
            }
        }
    }
}
