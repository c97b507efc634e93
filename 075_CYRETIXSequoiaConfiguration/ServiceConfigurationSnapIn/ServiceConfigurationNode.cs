/*
 * Scope node added under the extended parent node, with a fixed display name and image index 0 for
 * both the normal and selected states.
 */
#region Using Directives

using Microsoft.ManagementConsole;

#endregion
	
namespace CYRETIX.Sequoia.Configuration.ServiceConfigurationSnapIn
{
	[System.Serializable]
	[NodeTypeAttribute("{1C30264A-4D0A-4D6A-AFBB-06D5CDB9B98B}")]
	public class ServiceConfigurationNode : ScopeNode
	{
		public ServiceConfigurationNode()
		{
			DisplayName = "Sequoia Service Configuration";

			ImageIndex = SelectedImageIndex = 0;
		}
	}
}
