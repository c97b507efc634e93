/*
 * File location view: binds to installation metadata, shows messages and validation errors with a
 * caption, and toggles its setup button and controls.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.FileLocationSetupTask
{
	public interface IFileLocationSetupView
	{
		IFileLocationSetupPresenter Presenter { set; }
		bool IsBusy { get; set; }
		void SetupBindings(IInstallationMetaData installationMetaData);
		void DisplayMessage(string message);
		void ToggleSetupButton(bool isEnabled);
		void ShowValidationErrors(IEnumerable<string> errors, string caption);
		void DisableControls(bool isDisabled);
	}
}
