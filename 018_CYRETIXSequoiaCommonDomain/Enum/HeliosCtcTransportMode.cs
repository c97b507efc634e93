/*
 * Maps CTC transport modes to explicit codes 1 to 9; the members are listed out of numeric order.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum HeliosCtcTransportMode
	{
		AirTransport = 4,
		FixedTransportInstallations = 7,
		InlandWaterwayTransport = 8,
		OwnPropulsion = 9,
		PostalConsignment = 5,
		RailTransport = 2,
		RoadTransport = 3,
		OceanTransport = 1,
		RoRo = 6,
	}
}
