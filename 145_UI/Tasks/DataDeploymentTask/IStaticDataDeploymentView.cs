/*
 * View for static data deployment: it receives its presenter, lists package details, and toggles
 * the deploy button and its controls.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask
{
	public interface IStaticDataDeploymentView
	{
		IDataDeploymentPresenter Presenter { set; }
        void SetTableNames(List<PackageDetail> tableNames);
		void ToggleDeployButton(bool isVisible);
		void DisableControls(bool isDisabled);
	}
}
