/*
 * Loads the organisation's declaration configuration through its persistence manager, gives the
 * stored CFSP start date to the view, and on save writes a new date back. The constructor loads at
 * once, so the view's controls must already exist when the presenter is built. SaveChanges reuses
 * the entity loaded here rather than reloading it.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.CfspStartDateConfiguration
{
    [Serializable]
    public class CfspStartDateConfigurationPresenter
    {
        private readonly CfspStartDateConfigurationUserControl m_View;
        private readonly PersistenceManager m_PersistenceManager;
        /// <summary>
        /// Kept from SetupView so that SaveChanges updates the same instance whose date was shown.
        /// </summary>
        private DeclarationConfiguration m_DeclarationConfiguration;

        public CfspStartDateConfigurationPresenter(CfspStartDateConfigurationUserControl cfspStartDateConfigurationUserControl, CYRETIX.Sequoia.SecurityObjectModel.Organisation organisation)
        {
            m_View = cfspStartDateConfigurationUserControl;
            m_PersistenceManager = organisation.PersistenceManager;
            SetupView();
        }

        private void SetupView()
        {
            m_DeclarationConfiguration = DeclarationConfiguration.GetDeclarationConfiguration(m_PersistenceManager);
            m_View.SetupView(m_DeclarationConfiguration.CfspStartDate);
        }

        internal bool SaveChanges(DateTime cfspStartDateTime)
        {
            m_DeclarationConfiguration.CfspStartDate = cfspStartDateTime;
            // The entity is queued alone and saved through DatabaseCommands.
            var saveQueue = new EntityList<Entity> { ShouldRemoveDeletedEntities = false };
            saveQueue.Add(m_DeclarationConfiguration);
            saveQueue.ShouldRemoveDeletedEntities = false;
            var saveResult = DatabaseCommands.SaveChangesEntityList(saveQueue, m_PersistenceManager);
            // On false the view shows its failure message. The result is returned so that the
            // caller can decide whether to lock the inputs.
            if (!saveResult)
            {
                m_View.ShowSaveFailed();
            }
            return saveResult;
        }
    }
}
