/*
 * Checks the SequoiaDB fields of InstallationMetaData before deployment and supplies this page's
 * name, description, identifier and order value 20 to the shared base presenter. DoValidate
 * gathers every problem into one list, shows the whole list through the view and returns false, or
 * returns true when the list is empty.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Server.Installer.Properties;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SequoiaDbTask
{
    public class SequoiaDatabaseDeploymentPresenter : DatabaseDeploymentPresenterBase
    {
        public override DatabaseViewType DatabaseViewType
        {
            get { return DatabaseViewType.SequoiaDb; }
        }


        public override string DisplayName
        {
            get { return "Deploy SequoiaDB"; }
        }

        public override string Description
        {
            get { return "Installs / upgrades SequoiaDB."; }
        }

        public override string UniqueIdentifier
        {
            get { return "SequoiaDatabaseDeploymentPresenter"; }
        }

        public override int DisplayOrder
        {
            get { return 20; }
        }


        public SequoiaDatabaseDeploymentPresenter(IDatabaseDeploymentView view,
                                  IInstallTaskFactory taskFactory,
                                  IEventAggregator eventAggregator, 
                                  IConnectionStringValidator connectionStringValidator)
            : base(view, taskFactory, eventAggregator, connectionStringValidator)
        {
        }

        protected override bool DoValidate()
        {
            IList<string> errors = new List<string>();

            if (!(string.IsNullOrEmpty(InstallationMetaData.SequoiaDbConfigurationConnectionString)))
            {
                // A file location is needed only when CheckDatabaseExists reports the database
                // missing; an existing database passes with the location left empty.
                if (!(CheckDatabaseExists(InstallationMetaData.SequoiaDbConfigurationConnectionString)))
                    if (string.IsNullOrEmpty(InstallationMetaData.SequoiaDbConfigurationFileLocation))
                        errors.Add("Database location is required to create the database");
            }
            else
            {
                errors.Add("A Connection string is required");
            }

            // The backup location is checked only when SequoiaDbConfigurationBackup is set; with
            // backup off, an empty location is accepted.
            if ((InstallationMetaData.SequoiaDbConfigurationBackup) && (string.IsNullOrEmpty(InstallationMetaData.SequoiaDbConfigurationBackupFileLocation)))
            {
                errors.Add("Backup directory is required");
            }

            // Example: an empty connection string with backup on and no backup location gives two
            // messages, shown together under the title Validation Failed, and the deploy button is
            // toggled with true.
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
