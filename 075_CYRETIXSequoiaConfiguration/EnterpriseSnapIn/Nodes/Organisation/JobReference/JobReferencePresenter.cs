/*
 * Mediates between JobReferenceUserControl and the organisation's job reference format entity. The
 * constructor fetches the entity through the organisation node's persistence manager and binds the
 * view to it at once. SaveChanges later validates that same bound entity and saves it only when no
 * rule fails. It reports validation errors or a failed save back to the view.
 */
using System.Linq;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.SecurityObjectModel;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.JobReference
{
    public class JobReferencePresenter
    {
        #region [ Fields ]

        private readonly JobReferenceUserControl m_View;
        private readonly PersistenceManager m_Manager;

        private SecurityObjectModel.JobReferenceFormat m_JobReferenceFormat;

        #endregion [ Fields ]

        #region [ Constructors ]

        public JobReferencePresenter(JobReferenceUserControl jobReferenceUserControl, OrganisationNode organisationNode)
        {
            m_View = jobReferenceUserControl;
            m_Manager = organisationNode.Manager;

            SetupView();
        }

        #endregion [ Constructors ]

        #region [ Private Setup Methods ]

        private void SetupView()
        {
            m_JobReferenceFormat = SecurityObjectModel.JobReferenceFormat.GetJobReferenceFormat(m_Manager);
            m_View.SetBindingSource(m_JobReferenceFormat);
        }

        #endregion [ Private Setup Methods ]

        #region [ Public Methods ]

        internal void SaveChanges()
        {
            // Materialised once so the same set of errors is both tested and shown.
            var validationErrors = m_JobReferenceFormat.ValidateThis().ToArray();

            if (validationErrors.Any())
            {
                m_View.ShowValidationErrors(validationErrors);
                // Nothing is saved while any rule fails, and the edits stay on the bound entity
                // for the user to correct.
                return;
            }

            var entitiesToSave = new EntityList<FensaFen.Persistence.Entity> { ShouldRemoveDeletedEntities = false };
            entitiesToSave.Add(m_JobReferenceFormat);

            if (!DatabaseCommands.SaveChangesEntityList(entitiesToSave, m_Manager))
            {
                m_View.ShowSaveFailed();
            }
        }

        #endregion [ Public Methods ]
    }
}
