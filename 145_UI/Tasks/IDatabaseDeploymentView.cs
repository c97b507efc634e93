/*
 * One view contract for all three databases: SetupBindings takes a DatabaseViewType that chooses
 * which part of the metadata to bind.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
	public interface IDatabaseDeploymentView
	{
		IDatabaseDeploymentPresenter Presenter { set; }
		bool IsBusy { get; set; }
		void SetupBindings(IInstallationMetaData installationMetaData, DatabaseViewType databaseViewType);
		void DisplayMessage(string message);
		void ToggleDeployButton(bool isEnabled);
		/// <summary>
		/// The flags point opposite ways: ToggleEditability(true) allows edits, while
		/// DisableView(true) blocks the view.
		/// </summary>
		void ToggleEditability(bool isEditable);
		void ShowValidationErrors(IEnumerable<string> errors, string caption);
		void DisableView(bool isDisabled);
	}
}
