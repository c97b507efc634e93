namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    public enum InstallType
    {
		/// <summary>
		/// Brand new installation
		/// </summary>
		Fresh,

		/// <summary>
		/// Upgrade to existing version(s) of software
		/// </summary>
		Upgrade,

		/// <summary>
		/// Not known (no installation type in the state bag)
		/// </summary>
		None,
    }
}
