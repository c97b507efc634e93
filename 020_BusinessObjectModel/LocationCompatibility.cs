/*
 * Treats two locations as compatible for declaration when they are equal by == or when one has
 * IATA port code LHR and the other LGW; every other pair is incompatible.
 */
using CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public class LocationCompatibility : ILocationCompatibility
	{
		public bool CheckCompatibilityForDeclaration(UnLocation location, UnLocation locationToCompare)
		{
			if (location == locationToCompare)
			{
				return true;
			}

			switch (location.IataPortCode)
			{
				case "LHR":
					return (locationToCompare.IataPortCode == "LGW");
				case "LGW":
					return (locationToCompare.IataPortCode == "LHR");
				default:
					return false;
			}
		}
	}
}
