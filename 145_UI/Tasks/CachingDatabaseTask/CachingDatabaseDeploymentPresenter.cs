/*
 * Supplies the installer step that deploys the Sequoia caching database. It fixes the step's view
 * type, display texts, identifier and an order value of 10, and hands its collaborators to the
 * shared deployment presenter base. Its own logic is DoValidate, which checks the caching
 * connection string and file location in InstallationMetaData before deployment goes ahead.
 */
using Microsoft.Practices.Composite.Events;

using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.CachingDatabaseTask
{
    public class CachingDatabaseDeploymentPresenter : DatabaseDeploymentPresenterBase
    {
        public override DatabaseViewType DatabaseViewType { get { return DatabaseViewType.SequoiaCaching; } }

        public override string DisplayName { get { return "Deploy Caching DB"; } }

        public override string Description { get { return "Installs the Sequoia caching database."; } }

        public override string UniqueIdentifier { get { return "CachingDatabaseUpdatePresenter"; } }

        public override int DisplayOrder { get { return 10; } }

        public CachingDatabaseDeploymentPresenter(IDatabaseDeploymentView view, IInstallTaskFactory taskFactory, IEventAggregator eventAggregator, IConnectionStringValidator connectionStringValidator) :
            base(view, taskFactory, eventAggregator, connectionStringValidator)
        {
        }

        /// <summary>
        /// All problems are collected before any are reported, so the user sees every error at
        /// once. A connection string is always required. A file location is demanded only when
        /// CheckDatabaseExists reports that the database is absent, since it is needed to create
        /// it.
        /// </summary>
        protected override bool DoValidate()
        {
            IList<string> errors = new List<string>();

            if (!string.IsNullOrEmpty(InstallationMetaData.SequoiaCachingConnectionString))
            {
                if (!CheckDatabaseExists(InstallationMetaData.SequoiaCachingConnectionString)
                    && string.IsNullOrEmpty(InstallationMetaData.SequoiaCachingFileLocation))
                {
                    errors.Add("Database location is required to create the database");
                }
            }
            else
            {
                errors.Add("A Connection string is required");
            }

            // On failure the errors are shown and the deploy button is switched back on, so the
            // user can correct the input and try again.
            if (errors.Any())
            {
                DatabaseDeploymentView.ShowValidationErrors(errors, "Validation Failed");
                DatabaseDeploymentView.ToggleDeployButton(true);

                return false;
            }

            return true;
        }
    }
}
