/*
 * Exposes the name of a business object's primary key through one read-only property.
 */
namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce
{
	public interface IAgentInventoryBusinessObject
	{
		string PrimaryKeyName { get; }
	}
}
