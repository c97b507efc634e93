namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataDeploymentTask
{
	/// <summary>
	/// Status indicator for Static Data Setup Task.	
	/// </summary>
	/// <remarks>
	/// Status of Task Installation dependent on multiple factors:
	///		DataPackNotLocated	- indicates data deployment was not completed during a previous installation,
	///		DataDeployCompleted - indicates data deployment was successfully completed during a previous installation,
	///		DataDeployCompletedWithErrors	- indicates data deployment was partially completed with some errors during a previous installation.
	///		null/blank - <see cref="InstallStateEnum.NotExecuted"/>.
	/// </remarks>
	public enum StaticDataSetupStatus
	{
		DataPackNotLocated,
		DataDeployCompleted,
		DataDeployCompletedWithErrors
	}
}
