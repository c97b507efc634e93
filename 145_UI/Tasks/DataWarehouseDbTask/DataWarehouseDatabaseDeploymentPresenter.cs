/*
 * Sets up the shared database deployment presenter for the data warehouse database and adds its
 * own pre-deployment validation.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbTask
{
	public class DataWarehouseDatabaseDeploymentPresenter : DatabaseDeploymentPresenterBase
	{
	    public override DatabaseViewType DatabaseViewType => DatabaseViewType.SequoiaDataWarehouse;

	    public override string DisplayName => "Deploy Data Warehouse DB";

	    public override string Description => "Installs the Sequoia Data Warehouse database.";

	    public override string UniqueIdentifier => "DataWarehouseDatabaseDeploymentPresenter";

	    /// <summary>
	    /// This is the same value that PopulateBorderTransportModeForDeclarationSearchSubTask gives
	    /// as its ParentDisplayOrder.
	    /// </summary>
	    public override int DisplayOrder => 30;

		public DataWarehouseDatabaseDeploymentPresenter(IDatabaseDeploymentView view, IInstallTaskFactory taskFactory, IEventAggregator eventAggregator, IConnectionStringValidator connectionStringValidator)
			: base(view, taskFactory, eventAggregator, connectionStringValidator)
		{
		}

		/// <summary>
		/// Validation passes when a connection string is set and either the database already exists
		/// or a file location is given for creating it. An empty connection string fails whatever
		/// the location is. A missing database with no location also fails. On failure the errors
		/// are shown, the deploy button is toggled with true, and false is returned.
		/// </summary>
		protected override bool DoValidate()
		{
			IList<string> errors = new List<string>();

			if (!string.IsNullOrEmpty(InstallationMetaData.SequoiaWarehouseDbConfigurationConnectionString))
			{
			    if (!CheckDatabaseExists(InstallationMetaData.SequoiaWarehouseDbConfigurationConnectionString))
				{
					if (string.IsNullOrEmpty(InstallationMetaData.SequoiaWarehouseDbConfigurationFileLocation))
					{
						errors.Add("Database location is required to create the database");
					}
				}
			}
			else
			{
				errors.Add("A Connection string is required");
			}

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
